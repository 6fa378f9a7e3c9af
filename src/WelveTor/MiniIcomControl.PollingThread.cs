/*
 * Polls an Icom transceiver through IcomBackEnd on a background thread and copies each reply into
 * the form's fields and controls. RadioPollingThread first reads the starting VFO, mode, filter
 * and passband state once, choosing the steps by model. It then repeats a fixed sequence of
 * single-setting queries until continuePolling is cleared. One loop body serves the IC-9700 and
 * another serves every other model, gated by model and mode. Each reply goes to a matching Update
 * method, or the string "FAILED" adds to the shared IcomBackEnd.networkError counter. Unhandled
 * exceptions are appended to a log file, and after 21 logged ones polling stops and the form
 * closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.Media;
using ZeroMQ;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;               


namespace WelveTor
{
    public partial class MiniIcomControl : Form, ControlRadio
    {

        #region Polling Functions

        /// <summary>
        /// Runs the whole session: a one-time priming phase, then a loop that lasts until
        /// continuePolling is false. The loop blocks between passes only for its 5 ms pauses, so
        /// calling this on the UI thread would stall the form. The method touches muteCB only
        /// through BeginInvoke. It returns only when continuePolling goes false, or when an
        /// exception escapes the priming code or the first Update9700VFOs call of a pass, which
        /// sits outside the try.
        /// </summary>
        public void RadioPollingThread()
        {
            // The loop treats "0" in both pending-command fields as "nothing pending", so both
            // start cleared before the first pass reads them.
            k3WriteCommand = "0";
            k3WriteModeCommand = "0";
            // Split is assumed off at start. These resets come before updateButtonColors, so any
            // of them that call reads is already in its starting state.
            splitStatus = "OFF";

            updateButtonColors();

            // The three-element array is a placeholder. Every later use replaces it with the array
            // returned by Get_Mode_Filter, and only element 0 is inspected, for the "FAILED"
            // marker.
            String[] filterData = new string[3];

            // The stored startup macro runs once, before any state is read from the radio. A null
            // or empty setting skips it.
            if (!string.IsNullOrEmpty(Properties.Settings.Default.StartupMacro))
                sendMacro(Properties.Settings.Default.StartupMacro);

            // The IC-9700 takes the else path, which primes satellite-mode state instead of
            // per-VFO filter state. Every other model string, including an unrecognised one, takes
            // this path.
            if (icomModel != "IC-9700")
            {
                // These five models switch VFOs with Set_Active_VFO("A") rather than Select_VFO_A.
                // This branch also doesn't call UpdateVFOSelection, unlike the branch for the
                // other models.
                if (icomModel == "IC-7600" || icomModel == "IC-7610" || icomModel == "IC-7850" || icomModel == "IC-7851" || icomModel == "IC-7800")
                {
                    activeVFO = "A";

                    IcomBackEnd.Set_Active_VFO("A");


                    // The mode and filter are read for whichever VFO activeVFO now names, here
                    // "A". A "FAILED" first element just skips the display update. Priming never
                    // counts failures toward networkError.
                    filterData = IcomBackEnd.Get_Mode_Filter(activeVFO);
                    if (filterData[0] != "FAILED")
                    {
                        UpdateModeFilter(filterData);
                    }

                    // The test reads the shared mode field as it stands after UpdateModeFilter has
                    // run. Passband and IF width are read for every mode except FM, DV and WFM, so
                    // AM is included.
                    if (mode != "FM" && mode != "DV" && mode != "WFM")  //Not need for AM and FM
                    {

                        // Each priming read is independent: a "FAILED" reply skips only its own
                        // Update call, and the next read still runs.
                        String value = IcomBackEnd.Get_PT_Inner();
                        if (value != "FAILED")
                        {
                            UpdatePTInner(value);
                        }

                        value = IcomBackEnd.Get_PT_Outer();
                        if (value != "FAILED")
                        {
                            UpdatePTOuter(value);
                        }

                        // The IF filter width read runs after both passband reads in this VFO A
                        // priming. The VFO B priming below reads the width first and outside the
                        // mode test.
                        value = IcomBackEnd.Get_IF_Filter_Width();
                        if (value != "FAILED")
                        {
                            UpdateIFFilterWidth(value);
                        }
                    }

                    //Doesn't hurt to do
                    else
                    {
                        // For FM, DV and WFM the passband and IF width reads are skipped.
                        // updateFM_Filter("") is called instead, so the filter display still gets
                        // refreshed.
                        updateFM_Filter("");
                    }

                }
                else
                {
                    // This path covers every non-9700 model outside the five-model list above. VFO
                    // A is selected with Select_VFO_A and the selection is shown at once through
                    // UpdateVFOSelection.
                    activeVFO = "A";

                    IcomBackEnd.Select_VFO_A();

                    UpdateVFOSelection("A");

                    // Same priming sequence as the five-model branch: mode and filter first, then
                    // passband and IF width unless the mode is FM, DV or WFM.
                    filterData = IcomBackEnd.Get_Mode_Filter(activeVFO);
                    if (filterData[0] != "FAILED")
                    {
                        UpdateModeFilter(filterData);
                    }

                    if (mode != "FM" && mode != "DV" && mode != "WFM")  //Not need for AM and FM
                    {
                        String value = IcomBackEnd.Get_PT_Inner();
                        if (value != "FAILED")
                        {
                            UpdatePTInner(value);
                        }

                        value = IcomBackEnd.Get_PT_Outer();
                        if (value != "FAILED")
                        {
                            UpdatePTOuter(value);
                        }

                        value = IcomBackEnd.Get_IF_Filter_Width();
                        if (value != "FAILED")
                        {
                            UpdateIFFilterWidth(value);
                        }
                    }
                    //Doesn't hurt to do
                    else
                    {
                        updateFM_Filter("");
                    }


                    // The IC-705 and IC-7100 also have VFO B primed right here. This switches the
                    // backend to VFO B, so activeVFO and the radio both point at B until the final
                    // reset to A further down.
                    if (icomModel == "IC-705" || icomModel == "IC-7100")
                    {
                        activeVFO = "B";

                        IcomBackEnd.Set_Active_VFO("B");

                        // The mode-filter read for VFO B can change the shared mode field. The
                        // mode test below therefore reflects VFO B's mode, not VFO A's.
                        filterData = IcomBackEnd.Get_Mode_Filter(activeVFO);
                        if (filterData[0] != "FAILED")
                        {
                            UpdateModeFilter(filterData);
                        }

                        // Unlike the VFO A priming, the IF width here is read before and outside
                        // the mode test, so it is queried even when VFO B is in FM, DV or WFM.
                        String value = IcomBackEnd.Get_IF_Filter_Width();
                        if (value != "FAILED")
                        {
                            UpdateIFFilterWidth(value);
                        }

                        if (mode != "FM" && mode != "DV" && mode != "WFM")  //Not need for AM and FM
                        {
                            value = IcomBackEnd.Get_PT_Inner();
                            if (value != "FAILED")
                            {
                                UpdatePTInner(value);
                            }

                            value = IcomBackEnd.Get_PT_Outer();
                            if (value != "FAILED")
                            {
                                UpdatePTOuter(value);
                            }
                        }
                        //Doesn't hurt to do
                        else
                        {
                            updateFM_Filter("");
                        }
                    }

                }

                // When the backend reports dual receive, VFO B is primed in the same way. An
                // IC-705 or IC-7100 with dual_receive true therefore has VFO B primed twice during
                // startup.
                if (IcomBackEnd.dual_receive == true)
                {
                    activeVFO = "B";

                    IcomBackEnd.Set_Active_VFO("B");

                    filterData = IcomBackEnd.Get_Mode_Filter(activeVFO);
                    if (filterData[0] != "FAILED")
                    {
                        UpdateModeFilter(filterData);
                    }

                    // As in the IC-705/IC-7100 VFO B priming, the IF width is read whatever the
                    // mode, before the passband reads.
                    String value = IcomBackEnd.Get_IF_Filter_Width();
                    if (value != "FAILED")
                    {
                        UpdateIFFilterWidth(value);
                    }

                    if (mode != "FM" && mode != "DV" && mode != "WFM")  //Not need for AM and FM
                    {
                        value = IcomBackEnd.Get_PT_Inner();
                        if (value != "FAILED")
                        {
                            UpdatePTInner(value);
                        }

                        value = IcomBackEnd.Get_PT_Outer();
                        if (value != "FAILED")
                        {
                            UpdatePTOuter(value);
                        }
                    }
                    //Doesn't hurt to do
                    else
                    {
                        updateFM_Filter("");
                    }
                }



                // Whatever VFO B priming ran, the VFO A button is marked selected and both
                // activeVFO and the backend are switched back to A. The first polling pass
                // therefore starts on VFO A.
                vfoABTN.ForeColor = selectedButtonColor;
                vfoABTN.FlatStyle = FlatStyle.Standard;

                activeVFO = "A";

                IcomBackEnd.Set_Active_VFO("A");

                // The reply is stored without a "FAILED" check. A failed read leaves that string
                // in vfoAFrequency until the loop's first successful VFO A read overwrites it.
                vfoAFrequency = IcomBackEnd.GetVfoFrequency("A");
                // Clearing firstFrequency marks that an initial VFO A frequency has been taken,
                // for code elsewhere in the class that tests the flag.
                firstFrequency = false;
            }
            else
            {
                // The IC-9700 path shows VFO A as selected in the same way. It reads the frequency
                // with GetBasicVfoFrequency instead of GetVfoFrequency("A").
                vfoABTN.ForeColor = selectedButtonColor;
                vfoABTN.FlatStyle = FlatStyle.Standard;

                activeVFO = "A";

                IcomBackEnd.Select_VFO_A();

                vfoAFrequency = IcomBackEnd.GetBasicVfoFrequency();

                // setBandFrequency runs after vfoAFrequency is set, so it sees this startup
                // frequency rather than an older value.
                setBandFrequency();

                firstFrequency = false;



                String result;

                // Satellite mode is switched off first and that reply is discarded. The status
                // read that follows is what decides the timer.
                result = IcomBackEnd.Set_Satellite_Mode("OFF");
                result = IcomBackEnd.Get_Satellite_Mode_Status();

                // The satellite timer runs only when the radio reports "ON" and autoVFOBCB is
                // checked. Any other status, including "FAILED", stops it. The interval is set on
                // every path, so a later Start elsewhere uses vfoBUpdateSpeedValue.
                if (result == "ON")
                {
                    if (autoVFOBCB.Checked)
                    {
                        satellite_update_timer.Interval = vfoBUpdateSpeedValue;
                        satellite_update_timer.Start();
                    }
                    else
                    {
                        satellite_update_timer.Interval = vfoBUpdateSpeedValue;
                        satellite_update_timer.Stop();
                    }
                }
                else
                {
                    satellite_update_timer.Interval = vfoBUpdateSpeedValue;
                    satellite_update_timer.Stop();
                }

            }

            // errorCtr is local to this call and is never reset. It accumulates logged exceptions
            // across all passes, and both catch blocks share it.
            int errorCtr = 0;

            //Main loop
            while (continuePolling)
            {
                // Each pass starts by creating a controller for any aux CAT serial port that has
                // become connected. The running flags are set here and never cleared in this
                // method, so each of the six slots is created at most once during this call.
                if ((AuxCatSerialPorts.auxPort1Connected == true) && (auxControlThreadRunning == false))
                {
                    // The order matters: port first, then the saved echo setting, then
                    // InitializeAuxCat_1 with the model and CI-V address, and only then the
                    // running flag.
                    aux1 = new Mini_Icom_AUX_CAT_Control();
                    aux1.Set_Com_Port(AuxCatSerialPorts.auxPort1);

                    aux1.Set_Echo(Properties.Settings.Default.AuxCat1Echo);

                    // Every slot is initialised with Properties.Settings.Default.IcomModel, the
                    // saved setting, not the icomModel or modelOfIcom fields used for the polling
                    // decisions.
                    aux1.InitializeAuxCat_1(Properties.Settings.Default.IcomModel, civAddress);

                    auxControlThreadRunning = true;
                }


                // Slot 2 follows the slot 1 pattern with its own port and echo setting. It also
                // calls InitializeAuxCat_1.
                if ((AuxCatSerialPorts.auxPort2Connected == true) && (aux2ControlThreadRunning == false))
                {
                    aux2 = new Mini_Icom_AUX_CAT_Control();
                    aux2.Set_Com_Port(AuxCatSerialPorts.auxPort2);

                    aux2.Set_Echo(Properties.Settings.Default.AuxCat2Echo);

                    aux2.InitializeAuxCat_1(Properties.Settings.Default.IcomModel, civAddress);

                    aux2ControlThreadRunning = true;

                }

                // Slot 3: same creation sequence, keyed on auxPort3Connected and
                // aux3ControlThreadRunning.
                if ((AuxCatSerialPorts.auxPort3Connected == true) && (aux3ControlThreadRunning == false))
                {
                    aux3 = new Mini_Icom_AUX_CAT_Control();
                    aux3.Set_Com_Port(AuxCatSerialPorts.auxPort3);

                    aux3.Set_Echo(Properties.Settings.Default.AuxCat3Echo);

                    aux3.InitializeAuxCat_1(Properties.Settings.Default.IcomModel, civAddress);

                    aux3ControlThreadRunning = true;
                }


                // Slots 4 to 6 repeat the same creation sequence with their own port, echo setting
                // and running flag.
                if (AuxCatSerialPorts.auxPort4Connected == true && aux4ControlThreadRunning == false)
                {
                    aux4 = new Mini_Icom_AUX_CAT_Control();
                    aux4.Set_Com_Port(AuxCatSerialPorts.auxPort4);

                    aux4.Set_Echo(Properties.Settings.Default.AuxCat4Echo);

                    aux4.InitializeAuxCat_1(Properties.Settings.Default.IcomModel, civAddress);

                    aux4ControlThreadRunning = true;
                }

                if (AuxCatSerialPorts.auxPort5Connected == true && aux5ControlThreadRunning == false)
                {
                    aux5 = new Mini_Icom_AUX_CAT_Control();
                    aux5.Set_Com_Port(AuxCatSerialPorts.auxPort5);

                    aux5.Set_Echo(Properties.Settings.Default.AuxCat5Echo);

                    aux5.InitializeAuxCat_1(Properties.Settings.Default.IcomModel, civAddress);

                    aux5ControlThreadRunning = true;
                }

                if (AuxCatSerialPorts.auxPort6Connected == true && aux6ControlThreadRunning == false)
                {
                    aux6 = new Mini_Icom_AUX_CAT_Control();
                    aux6.Set_Com_Port(AuxCatSerialPorts.auxPort6);

                    aux6.Set_Echo(Properties.Settings.Default.AuxCat6Echo);

                    aux6.InitializeAuxCat_1(Properties.Settings.Default.IcomModel, civAddress);

                    aux6ControlThreadRunning = true;
                }


                // On every pass, each running aux controller gets its echo flag from _P3Class.
                // This overrides the saved setting applied at creation, so a change made through
                // _P3Class takes effect within one pass.
                if (auxControlThreadRunning == true)
                {
                    aux1.Set_Echo(_P3Class.auxEcho);
                }

                if (aux2ControlThreadRunning == true)
                {
                    aux2.Set_Echo(_P3Class.aux2Echo);
                }

                if (aux3ControlThreadRunning == true)
                {
                    aux3.Set_Echo(_P3Class.aux3Echo);
                }

                if (aux4ControlThreadRunning == true)
                {
                    aux4.Set_Echo(_P3Class.aux4Echo);
                }

                if (aux5ControlThreadRunning == true)
                {
                    aux5.Set_Echo(_P3Class.aux5Echo);
                }

                if (aux6ControlThreadRunning == true)
                {
                    aux6.Set_Echo(_P3Class.aux6Echo);
                }


                // Clears each pending command field once it holds anything other than "0".
                // runValue is left holding the mode-command value, because the second read
                // overwrites the first. runValue is used only in the debug and error log lines.
                String runValue = k3WriteCommand;

                if (runValue != "0")
                {
                    k3WriteCommand = "0";
                }

                // runValue is overwritten here, so the log lines show the k3WriteModeCommand
                // value, not k3WriteCommand's.
                runValue = k3WriteModeCommand;

                if (runValue != "0")
                {
                    k3WriteModeCommand = "0";
                }

                // The loop branches on modelOfIcom, while priming and the checks inside this
                // branch test icomModel. The else branch handles "IC-9700"; any other modelOfIcom
                // value runs this body.
                if (modelOfIcom != "IC-9700")
                {

                    // One try covers the whole pass. An exception abandons the rest of the pass,
                    // and the next pass begins again at the aux-port checks.
                    try
                    {
                        String result;
                        // Transmit/receive status is read first and then several more times in the
                        // pass. transceiverStatus stays current for the "TX" meter checks further
                        // down, which read the field that UpdateTransceiverStatus feeds.
                        result = IcomBackEnd.Get_Transceiver_Status();

                        // Most requests are followed by a 5 ms pause before the reply is examined.
                        // This spaces the commands sent to the radio; a few reads in the pass have
                        // no pause.
                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateTransceiverStatus(result);
                        }
                        else
                        {
                            // The failure rule used throughout: every "FAILED" reply adds one to
                            // the shared IcomBackEnd.networkError. Once the count is above 8, each
                            // further failure calls NetworkErrorDisplay(""). Example: the ninth
                            // failure makes it 9, and 9 > 8 shows the error. The count is reset
                            // only at the end of a completed pass.
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // This first VFO A read only stores the frequency in both fields and
                        // doesn't update the display. Later reads in the pass call UpdateVFOA.
                        result = IcomBackEnd.GetVfoFrequency("A");

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            frequencyVFO_A = result;
                            vfoAFrequency = result;
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // VFO B is displayed and stored in both VFO B fields. Later in the pass
                        // VFO B is read again for display only.
                        result = IcomBackEnd.GetVfoFrequency("B");

                        Thread.Sleep(5);
                        
                        if (result != "FAILED")
                        {                            
                            UpdateVFOB(result);
                            frequencyVFO_B = result;
                            vfoBFrequency = result;
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // The S-meter is read many times per pass, between slower queries. The
                        // meter display therefore refreshes several times per pass instead of
                        // once.
                        result = IcomBackEnd.GetSMeter("A");

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateSMeter(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }                       

                        // The transmit frequency is only cached in transmitFrequency; nothing is
                        // displayed from it here.
                        result = IcomBackEnd.Get_Transmit_Frequency();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            transmitFrequency = result;
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // Volume is read for VFO A with index 0. The same reply is used both to
                        // refresh the volume display and to detect that the user raised the volume
                        // while muted.
                        result = IcomBackEnd.Get_VFO_Volume("A", 0);

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            // While muted, any reply other than "0" means the radio's volume has
                            // been raised. The mute flag, the checkbox and the AudioMute setting
                            // are all cleared. A "0" reply while muted changes nothing and leaves
                            // the volume display as it was.
                            if (muteAudio == true)
                            {
                                if (result != "0")
                                {
                                    muteAudio = false;
                                    // The checkbox is changed through BeginInvoke, so the UI
                                    // thread applies it later and this thread doesn't wait. The
                                    // AudioMute setting is changed in memory only; nothing here
                                    // calls Save.
                                    muteCB.BeginInvoke((MethodInvoker)(() => muteCB.Checked = false));
                                    Properties.Settings.Default.AudioMute = false;
                                }
                            }
                            else
                            {
                                // The volume display is refreshed only when not muted, so a muted
                                // radio's "0" volume is never pushed to the display from here.
                                UpdateVolume(result);
                            }
                            
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }


                        // The mode and filter are read for whichever VFO activeVFO names at this
                        // moment, not for a fixed VFO. The local array is reused later for the
                        // antenna reply.
                        String[] data = IcomBackEnd.Get_Mode_Filter(activeVFO);

                        Thread.Sleep(5);

                        if (data[0] != "FAILED")
                        {
                            UpdateModeFilter(data);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // The IF filter width is read for every mode except FM, DV and WFM. Its
                        // failures aren't counted toward networkError, and the same holds for the
                        // filter type below.
                        if (mode != "FM" && mode != "DV" && mode != "WFM")  //Not need for AM and FM
                        {
                            result = IcomBackEnd.Get_IF_Filter_Width();

                            Thread.Sleep(5);

                            if (result != "FAILED")
                            {
                                UpdateIFFilterWidth(result);
                            }

                            // The filter type is skipped for AM, RTTY and RTTY-R as well. It is
                            // read only for the modes outside all six of FM, DV, WFM, AM, RTTY and
                            // RTTY-R.
                            if (mode != "AM" && mode != "RTTY" && mode != "RTTY-R")  //Not for AM and RTTY
                            {
                                result = IcomBackEnd.Get_IF_Filter_Type();

                                Thread.Sleep(5);

                                if (result != "FAILED")
                                {
                                    UpdateIFFilterType(result);
                                }
                            }
                        }
                        else if (mode == "FM")
                        {
                            updateFM_Filter("");
                        }
                        else if (mode == "DV")
                        {
                            updateFM_Filter("");
                        }
                        else if (mode == "WFM")
                        {
                            updateFM_Filter("");
                        }



                        // This S-meter read has no pause after it. A failure counts toward
                        // networkError only when IcomBackEnd.networkIO is true, unlike the other
                        // S-meter reads, which always count.
                        result = IcomBackEnd.GetSMeter("A");

                        if (result != "FAILED")
                        {
                            UpdateSMeter(result);
                        }
                        else
                        {
                            if (IcomBackEnd.networkIO == true)
                            {
                                IcomBackEnd.networkError++;

                                if (IcomBackEnd.networkError > 8)
                                {
                                    NetworkErrorDisplay("");
                                }
                            }

                        }


                        // Only the meter named by activeMeter is read on each pass. Any value
                        // other than po, alc, swr, comp, vdd or id reads no meter, and none of
                        // these cases pauses afterward.
                        switch (activeMeter)
                        {
                            case "po":
                                // Power-output meter reading, shown through UpdatePOMeter.
                                result = IcomBackEnd.Get_PO_Meter_Reading();

                                if (result != "FAILED")
                                {
                                    UpdatePOMeter(result);
                                }
                                else
                                {
                                    IcomBackEnd.networkError++;

                                    if (IcomBackEnd.networkError > 8)
                                    {
                                        NetworkErrorDisplay("");
                                    }
                                }

                                break;

                            case "alc":
                                // ALC meter reading, shown through UpdateALCMeter.
                                result = IcomBackEnd.Get_ALC_Meter_Reading();

                                if (result != "FAILED")
                                {
                                    UpdateALCMeter(result);
                                }
                                else
                                {
                                    IcomBackEnd.networkError++;

                                    if (IcomBackEnd.networkError > 8)
                                    {
                                        NetworkErrorDisplay("");
                                    }
                                }


                                break;

                            case "swr":
                                // SWR meter reading, shown through UpdateSWRMeter.
                                result = IcomBackEnd.Get_SWR_Meter_Reading();

                                if (result != "FAILED")
                                {
                                    UpdateSWRMeter(result);
                                }
                                else
                                {
                                    IcomBackEnd.networkError++;

                                    if (IcomBackEnd.networkError > 8)
                                    {
                                        NetworkErrorDisplay("");
                                    }
                                }


                                break;

                            case "comp":
                                // Compression meter reading, shown through UpdateCOMPMeter.
                                result = IcomBackEnd.Get_Comp_Meter_Reading();

                                if (result != "FAILED")
                                {
                                    UpdateCOMPMeter(result);
                                }
                                else
                                {
                                    IcomBackEnd.networkError++;

                                    if (IcomBackEnd.networkError > 8)
                                    {
                                        NetworkErrorDisplay("");
                                    }
                                }
                                break;

                            case "vdd":
                                result = IcomBackEnd.Get_VDD_Meter_Reading();

                                if (result != "FAILED")
                                {
                                    UpdateVDDMeter(result);
                                    // The reply is also kept as an int. Convert.ToInt32 turns
                                    // "0042" into 42, but it throws FormatException on non-numeric
                                    // text. That exception ends the pass and reaches the general
                                    // catch below.
                                    vddMeter = System.Convert.ToInt32(result);
                                }
                                else
                                {
                                    IcomBackEnd.networkError++;

                                    if (IcomBackEnd.networkError > 8)
                                    {
                                        NetworkErrorDisplay("");
                                    }
                                }

                                break;

                            case "id":
                                result = IcomBackEnd.Get_ID_Meter_Reading();

                                if (result != "FAILED")
                                {
                                    UpdateIDMeter(result);
                                    // As with vddMeter, the drain reading is stored as an int, and
                                    // non-numeric text ends the pass through the general catch.
                                    idMeter = System.Convert.ToInt32(result);
                                }
                                else
                                {
                                    IcomBackEnd.networkError++;

                                    if (IcomBackEnd.networkError > 8)
                                    {
                                        NetworkErrorDisplay("");
                                    }
                                }

                                break;
                        }

                        // While transmitting, GetActiveMainMeter is called at several points in
                        // the pass, so the transmit meter refreshes more often than the
                        // once-per-pass switch above.
                        if (transceiverStatus == "TX")
                        {
                            GetActiveMainMeter();
                        }

                        // Status is read again mid-pass, so the TX check later in the pass uses a
                        // fresher value.
                        result = IcomBackEnd.Get_Transceiver_Status();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateTransceiverStatus(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // This VFO A read updates the display as well as both frequency fields.
                        result = IcomBackEnd.GetVfoFrequency("A");                        

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateVFOA(result);
                            frequencyVFO_A = result;
                            vfoAFrequency = result;
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // The active VFO is read back for models outside this five-model list. A
                        // VFO change made on the radio then shows up in the UI.
                        if (icomModel != "IC-7300" && icomModel != "IC-7700" && icomModel != "IC-7100" && icomModel != "IC-9700" && icomModel != "IC-705")
                        {
                            result = IcomBackEnd.Get_Active_VFO();

                            Thread.Sleep(5);

                            if (result != "FAILED")
                            {
                                UpdateVFOSelection(result);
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



                        // The IC-705 reads overflow status here and again later in the pass, so
                        // its overflow indicator updates twice per pass.
                        if (icomModel == "IC-705")
                        {
                            result = IcomBackEnd.Get_Overflow_Status();
                            if (result != "FAILED")
                            {
                                UpdateOverflowStatus(result);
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

                        // These six models get the extra receiver-side queries below: antenna,
                        // drive gain and, depending on mode, the APF settings.
                        if (icomModel == "IC-7610" || icomModel == "IC-7600" || icomModel == "IC-7850" || icomModel == "IC-7851" || icomModel == "IC-7700" || icomModel == "IC-7800")
                        {
                            // The inner test excludes five of the six models admitted by the outer
                            // test, so only the IC-7610 reads overflow status here.
                            if (icomModel != "IC-7850" && icomModel != "IC-7851" && icomModel != "IC-7600" && icomModel != "IC-7700" && icomModel != "IC-7800")
                            {
                                result = IcomBackEnd.Get_Overflow_Status();
                                if (result != "FAILED")
                                {
                                    UpdateOverflowStatus(result);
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

                            // The antenna reply is an array; only element 0 is checked for
                            // "FAILED" before the whole array is passed on.
                            data = IcomBackEnd.Get_Antenna();

                            Thread.Sleep(5);

                            if (data[0] != "FAILED")
                            {
                                UpdateAntenna(data);
                            }
                            else
                            {
                                IcomBackEnd.networkError++;

                                if (IcomBackEnd.networkError > 8)
                                {
                                    NetworkErrorDisplay("");
                                }
                            }

                            // Within this group only the IC-7700 skips these reads; the IC-705
                            // can't be in this group. The IC-7600, IC-7610, IC-7850, IC-7851 and
                            // IC-7800 therefore read the active VFO twice per pass: once above and
                            // once here.
                            if (icomModel != "IC-7700" && icomModel != "IC-705")
                            {
                                result = IcomBackEnd.Get_Active_VFO();

                                Thread.Sleep(5);

                                if (result != "FAILED")
                                {
                                    UpdateVFOSelection(result);
                                }
                                else
                                {
                                    IcomBackEnd.networkError++;

                                    if (IcomBackEnd.networkError > 8)
                                    {
                                        NetworkErrorDisplay("");
                                    }
                                }

                                // Dual-watch status is read right after the active VFO for the
                                // same models.
                                result = IcomBackEnd.Get_Dual_Watch();

                                Thread.Sleep(5);

                                if (result != "FAILED")
                                {
                                    UpdateDualWatch(result);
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

                            // An extra S-meter read for this model group, so their meter refreshes
                            // once more per pass than on other models.
                            result = IcomBackEnd.GetSMeter("A");

                            Thread.Sleep(5);

                            if (result != "FAILED")
                            {
                                UpdateSMeter(result);
                            }
                            else
                            {
                                IcomBackEnd.networkError++;

                                if (IcomBackEnd.networkError > 8)
                                {
                                    NetworkErrorDisplay("");
                                }
                            }

                            // Drive gain is read only for this six-model group.
                            result = IcomBackEnd.Get_Drive_Gain();

                            Thread.Sleep(5);

                            if (result != "FAILED")
                            {
                                UpdateDriveGain(result);
                            }
                            else
                            {
                                IcomBackEnd.networkError++;

                                if (IcomBackEnd.networkError > 8)
                                {
                                    NetworkErrorDisplay("");
                                }
                            }

                            // Of the group, this list leaves the IC-7610, IC-7850, IC-7851,
                            // IC-7700 and IC-7800 reading digital preselector state. A "FAILED"
                            // reply for these two reads only skips the update and isn't counted.
                            if (icomModel != "IC-7100" && icomModel != "IC-9700" && icomModel != "IC-7300" && icomModel != "IC-7600" && icomModel != "IC-705")
                            {
                                result = IcomBackEnd.Get_Digi_Sel();

                                Thread.Sleep(5);

                                if (result != "FAILED")
                                {
                                    UpdateDigiSel(result);
                                }

                                result = IcomBackEnd.Get_Digi_Sel_Level();

                                Thread.Sleep(5);

                                if (result != "FAILED")
                                {
                                    UpdateDigiSelLevel(result);
                                }
                            }

                            // The APF block is gated on modeVFO_A, VFO A's mode, rather than the
                            // shared mode field the other mode tests use.
                            if (modeVFO_A == "CW" || modeVFO_A == "CW-R")
                            {
                                result = IcomBackEnd.Get_APF_Status();

                                Thread.Sleep(5);

                                if (result != "FAILED")
                                {
                                    UpdateAPFStatus(result);
                                }
                                else
                                {
                                    IcomBackEnd.networkError++;

                                    if (IcomBackEnd.networkError > 8)
                                    {
                                        NetworkErrorDisplay("");
                                    }
                                }

                                result = IcomBackEnd.Get_APF_Type();

                                Thread.Sleep(5);

                                if (result != "FAILED")
                                {
                                    UpdateAPFType(result);
                                }
                                else
                                {
                                    IcomBackEnd.networkError++;

                                    if (IcomBackEnd.networkError > 8)
                                    {
                                        NetworkErrorDisplay("");
                                    }
                                }

                                // Status is re-read in the middle of the APF reads, which keeps TX
                                // detection fresh when this longer block runs.
                                result = IcomBackEnd.Get_Transceiver_Status();

                                Thread.Sleep(5);

                                if (result != "FAILED")
                                {
                                    UpdateTransceiverStatus(result);
                                }
                                else
                                {
                                    IcomBackEnd.networkError++;

                                    if (IcomBackEnd.networkError > 8)
                                    {
                                        NetworkErrorDisplay("");
                                    }
                                }

                                result = IcomBackEnd.Get_APF_Level();

                                Thread.Sleep(5);

                                if (result != "FAILED")
                                {
                                    UpdateAPFLevel(result);
                                }
                                else
                                {
                                    IcomBackEnd.networkError++;

                                    if (IcomBackEnd.networkError > 8)
                                    {
                                        NetworkErrorDisplay("");
                                    }
                                }

                                // APF position is read for every model in the group except the
                                // IC-7600 and IC-7700.
                                if (icomModel != "IC-7600" && icomModel != "IC-7700")
                                {
                                    result = IcomBackEnd.Get_APF_Position();

                                    Thread.Sleep(5);

                                    if (result != "FAILED")
                                    {
                                        UpdateAPFPosition(result);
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
                        }

                        // From here on the reads apply to every non-9700 model unless a test says
                        // otherwise.
                        result = IcomBackEnd.Get_Dial_Lock();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateDialLock(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_Preamp();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdatePreamp(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_RFGain();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateRFGain(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // Second IC-705 overflow read of the pass, with no pause after it.
                        if (icomModel == "IC-705")
                        {
                            result = IcomBackEnd.Get_Overflow_Status();
                            if (result != "FAILED")
                            {
                                UpdateOverflowStatus(result);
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

                        result = IcomBackEnd.Get_Squelch();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateSquelch(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // The AGC time constant is stored raw in agcTimeConstant, with no "FAILED"
                        // check. It is read only outside FM, DV and WFM, so in those modes the
                        // field keeps its last value.
                        if (mode != "FM" && mode != "DV" && mode != "WFM")
                        {
                            agcTimeConstant = IcomBackEnd.Get_AGC_TC();

                            Thread.Sleep(5);
                        }

                        // AGC is read for every mode, with no pause afterward.
                        result = IcomBackEnd.Get_AGC();

                        if (result != "FAILED")
                        {
                            UpdateAGC(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_Noise_Reduction();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateNR(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_Noise_Blanker();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateNB(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // Another S-meter refresh, placed between the receive-side reads and the
                        // transmit-side reads that follow.
                        result = IcomBackEnd.GetSMeter("A");

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateSMeter(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }


                        result = IcomBackEnd.Get_RF_Power();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateRFPower(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // In CW and CW-R the side-tone level is read instead of mic gain. Both go
                        // to UpdateMicGain, so the same control shows side-tone level in CW modes.
                        if (mode == "CW" || mode == "CW-R")
                        {
                            result = IcomBackEnd.Get_Side_Tone_Level();
                        }
                        else
                        {
                            result = IcomBackEnd.Get_Mic_Gain();
                        }

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateMicGain(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }



                        // Another status refresh before the monitor and compression reads.
                        result = IcomBackEnd.Get_Transceiver_Status();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateTransceiverStatus(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_Monitor_Level();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateMonitorLevel(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_Compression_Level();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateCompressionLevel(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }


                        // This VFO A read only stores the frequency in both fields, without
                        // updating the display.
                        result = IcomBackEnd.GetVfoFrequency("A");

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            frequencyVFO_A = result;
                            vfoAFrequency = result;
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }


                        result = IcomBackEnd.Get_VOX_Level();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateVOXLevel(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_Anti_VOX_Level();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateAntiVOXLevel(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // In this branch a failed VOX voice-delay read is ignored, not counted;
                        // the IC-9700 branch counts it.
                        result = IcomBackEnd.Get_VOX_Voice_Delay();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateVOXVoiceDelay(result);
                        }


                        result = IcomBackEnd.Get_VOX_Delay();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateVOXDelay(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }


                        // Status refresh just before the TX meter check below.
                        result = IcomBackEnd.Get_Transceiver_Status();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateTransceiverStatus(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }


                        result = IcomBackEnd.GetSMeter("A");

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateSMeter(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }



                        // Second transmit-meter refresh point of the pass.
                        if (transceiverStatus == "TX")
                        {
                            GetActiveMainMeter();
                        }


                        // CW speed is read in every mode, with no pause afterward.
                        result = IcomBackEnd.Get_CW_Speed();
                        if (result != "FAILED")
                        {
                            UpdateCWSpeed(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_CW_Pitch();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateCWPitch(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }



                        result = IcomBackEnd.Get_Break_In();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateBreakIn(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_Monitor_Status();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateMonitorStatus(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_Compression_Status();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateCompressionStatus(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_VOX_Status();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateVOXStatus(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_TX_BW();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateTXBW(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // The antenna tuner status is skipped for the IC-705, and its failures
                        // aren't counted on other models.
                        if (icomModel != "IC-705")
                        {
                            result = IcomBackEnd.Get_Tuner_Status();

                            Thread.Sleep(5);

                            if (result != "FAILED")
                            {
                                UpdateTunerStatus(result);
                            }
                        }

                        result = IcomBackEnd.Get_Transceiver_Status();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateTransceiverStatus(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // This VFO A read has no pause after it but does refresh the display.
                        result = IcomBackEnd.GetVfoFrequency("A");

                        if (result != "FAILED")
                        {
                            UpdateVFOA(result);
                            frequencyVFO_A = result;
                            vfoAFrequency = result;
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }



                        // This second VFO B read refreshes only the display. frequencyVFO_B and
                        // vfoBFrequency are set only by the earlier VFO B read in the pass.
                        result = IcomBackEnd.GetVfoFrequency("B");

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateVFOB(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }



                        result = IcomBackEnd.GetSMeter("A");

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateSMeter(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_Noise_Reduction_Level();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateNoiseReductionLevel(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_Noise_Blanker_Level();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateNoiseBlankerLevel(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }



                        // The width reply goes to UpdateNoiseBlankerWidth, and the depth reply
                        // below goes to UpdateNoiseBlankerDepth.
                        result = IcomBackEnd.Get_Noise_Width_Level();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateNoiseBlankerWidth(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_Noise_Depth_Level();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateNoiseBlankerDepth(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // The IP status is read only for models outside this list; among the names
                        // this method tests, that is the IC-7300 and IC-7610.
                        if (icomModel != "IC-7850" && icomModel != "IC-7851" && icomModel != "IC-7600" && icomModel != "IC-7100" && icomModel != "IC-7700" && icomModel != "IC-7800" && icomModel != "IC-705")
                        {
                            result = IcomBackEnd.Get_IP_Status();

                            Thread.Sleep(5);

                            if (result != "FAILED")
                            {
                                UpdateIPStatus(result);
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

                        result = IcomBackEnd.Get_Split();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateSplit(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // A failed auto-notch read isn't counted. In this branch the notch reads
                        // run in every mode, while the IC-9700 branch skips them in FM and DV.
                        result = IcomBackEnd.Get_Auto_Notch();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateAutoNotch(result);
                        }

                        // The test uses the autoNotch field, not the reply just read. If the
                        // auto-notch read failed, the decision rests on the previous value.
                        if (autoNotch == "OFF")
                        {
                            result = IcomBackEnd.Get_Manual_Notch();

                            // manualNotchStatus keeps the raw reply, so after a failed read it
                            // holds "FAILED".
                            manualNotchStatus = result;

                            if (result != "FAILED")
                            {
                                // Manual notch width and level are read only when manual notch
                                // reports "ON". Any other successful reply shows both notches as
                                // OFF.
                                if (result == "ON")
                                {
                                    result = IcomBackEnd.Get_Manual_Notch_Width();

                                    Thread.Sleep(5);

                                    if (result != "FAILED")
                                    {
                                        UpdateManualNotch(result);
                                    }

                                    result = IcomBackEnd.Get_Manual_Notch_Level();

                                    Thread.Sleep(5);

                                    if (result != "FAILED")
                                    {
                                        UpdateManualNotchLevel(result);
                                    }
                                }
                                else
                                {
                                    UpdateAutoNotch("OFF");
                                    UpdateManualNotch("OFF");
                                }
                            }
                            else
                            {
                                // Only the manual-notch read itself counts toward networkError.
                                // Its width and level reads don't.
                                IcomBackEnd.networkError++;

                                if (IcomBackEnd.networkError > 8)
                                {
                                    NetworkErrorDisplay("");
                                }
                            }
                        }


                        result = IcomBackEnd.Get_Attenuator();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateAttenuator(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }


                        // RIT status is read for every model in this branch; XIT below is limited
                        // by model.
                        result = IcomBackEnd.Get_RIT_Status();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateRITStatus(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }


                        // VFO A refresh with display update near the end of the pass.
                        result = IcomBackEnd.GetVfoFrequency("A");

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateVFOA(result);
                            frequencyVFO_A = result;
                            vfoAFrequency = result;
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.GetSMeter("A");

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateSMeter(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // Third transmit-meter refresh point of the pass.
                        if (transceiverStatus == "TX")
                        {
                            GetActiveMainMeter();
                        }

                        // The XIT test uses modelOfIcom, while nearby tests use icomModel. XIT is
                        // skipped for the IC-7100, IC-9700 and IC-705.
                        if (modelOfIcom != "IC-7100" && modelOfIcom != "IC-9700" && modelOfIcom != "IC-705")
                        {
                            result = IcomBackEnd.Get_XIT_Status();

                            Thread.Sleep(5);

                            if (result != "FAILED")
                            {
                                UpdateXITStatus(result);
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

                        // The RIT/XIT offset frequency is read for every model in this branch.
                        result = IcomBackEnd.Get_IT_Frequency();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateITFrequency(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }


                        // Keyer type is read only in this branch; the IC-9700 branch doesn't query
                        // it.
                        result = IcomBackEnd.Get_Keyer_Type();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateKeyerType(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // Duplex status is read for the IC-7100 and IC-705, and for the IC-9700
                        // only while satelliteModeActive is not true. A failed read is ignored
                        // here.
                        if (icomModel == "IC-7100" || (icomModel == "IC-9700" && satelliteModeActive != true) || icomModel == "IC-705")
                        {
                            result = IcomBackEnd.Get_Duplex_Status();

                            Thread.Sleep(5);

                            if (result != "FAILED")
                            {
                                UpdateDuplexStatus(result);
                            }
                        }

                        // In FM, at most one of tone, tone-squelch and DTCS is reported, whichever
                        // is found "ON" first in that order, and duplex is re-read each time one
                        // is found. This method never passes "OFF" to UpdateRepeaterToneStatus or
                        // UpdateTQSLStatus.
                        if (mode == "FM")
                        {
                            // The tone frequency is cached in repeaterToneFrequency without a
                            // pause, and a failure is neither counted nor shown.
                            result = IcomBackEnd.Get_Repeater_Tone_Frequency();

                            if (result != "FAILED")
                            {
                                repeaterToneFrequency = result;
                            }

                            result = IcomBackEnd.Get_Repeater_Tone_Status();

                            Thread.Sleep(5);

                            if (result != "FAILED")
                            {
                                // Only an "ON" reply is pushed to the display; any other reply
                                // moves on to the tone-squelch query.
                                if (result == "ON")
                                {
                                    UpdateRepeaterToneStatus(result);

                                    if (icomModel == "IC-7100" || (icomModel == "IC-9700" && satelliteModeActive != true) || icomModel == "IC-705")
                                    {
                                        result = IcomBackEnd.Get_Duplex_Status();

                                        Thread.Sleep(5);

                                        if (result != "FAILED")
                                        {
                                            UpdateDuplexStatus(result);
                                        }
                                    }
                                }
                                else
                                {
                                    // Tone-squelch status is checked only when repeater tone is
                                    // not on.
                                    result = IcomBackEnd.Get_TQSL_Status();

                                    Thread.Sleep(5);

                                    if (result != "FAILED")
                                    {
                                        if (result == "ON")
                                        {
                                            UpdateTQSLStatus(result);

                                            if (icomModel == "IC-7100" || (icomModel == "IC-9700" && satelliteModeActive != true) || icomModel == "IC-705")
                                            {
                                                result = IcomBackEnd.Get_Duplex_Status();

                                                Thread.Sleep(5);

                                                if (result != "FAILED")
                                                {
                                                    UpdateDuplexStatus(result);
                                                }
                                            }
                                        }
                                        else
                                        {

                                            // The DTCS query applies only to these three models.
                                            // On other models, with tone and tone-squelch both
                                            // off, nothing further is read.
                                            if (icomModel == "IC-7100" || icomModel == "IC-9700" || icomModel == "IC-705")
                                            {
                                                result = IcomBackEnd.Get_DTCS_Status();

                                                Thread.Sleep(5);

                                                if (result != "FAILED")
                                                {
                                                    UpdateDTCSStatus(result);
                                                }

                                                if (icomModel == "IC-7100" || (icomModel == "IC-9700" && satelliteModeActive != true) || icomModel == "IC-705")
                                                {
                                                    result = IcomBackEnd.Get_Duplex_Status();

                                                    Thread.Sleep(5);

                                                    if (result != "FAILED")
                                                    {
                                                        UpdateDuplexStatus(result);
                                                    }
                                                    else
                                                    {
                                                        // Only in this innermost case does a failed duplex
                                                        // read show duplex as "OFF". Elsewhere a failed
                                                        // duplex read leaves the display unchanged.
                                                        UpdateDuplexStatus("OFF");
                                                    }
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }



                        // The passband positions are read on every pass outside FM, DV and WFM. In
                        // those modes the FM filter display is refreshed instead.
                        if (mode != "FM" && mode != "DV" && mode != "WFM")  //Not need for AM and FM
                        {
                            String value = IcomBackEnd.Get_PT_Inner();
                            if (value != "FAILED")
                            {
                                UpdatePTInner(value);
                            }

                            value = IcomBackEnd.Get_PT_Outer();
                            if (value != "FAILED")
                            {
                                UpdatePTOuter(value);
                            }
                        }

                        else
                        {
                            updateFM_Filter("");
                        }




                        result = IcomBackEnd.GetSMeter("A");

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateSMeter(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // Twin-peak state is read only when VFO A is in RTTY or RTTY-R, and
                        // failures aren't counted.
                        if (modeVFO_A == "RTTY" || modeVFO_A == "RTTY-R")
                        {
                            result = IcomBackEnd.Get_Twin_Peak();

                            Thread.Sleep(5);

                            if (result != "FAILED")
                            {
                                UpdateTwinPeak(result);
                            }

                        }


                        // With capture enabled, each completed pass appends one timestamped line
                        // holding runValue to the debug log in the machine-wide application-data
                        // folder.
                        if (captureEnabled == true)
                        {
                            string commonPath;
                            commonPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                            // FileMode.Append creates the log file when it doesn't exist, and each
                            // write goes to the end of the file.
                            using (System.IO.FileStream fs = System.IO.File.Open(commonPath + "\\WelveTor-Debug.log", FileMode.Append))
                            {

                                // Closing the writer flushes the line and also closes fs; the
                                // using block then disposes the already-closed stream.
                                StreamWriter sw = new StreamWriter(fs);
                                sw.WriteLine(Convert.ToString(DateTime.Now)+" Radio data = " + runValue);
                                sw.Close();
                            }

                        }


                        // The title status is refreshed once per completed pass.
                        updateStatusInTitle("");

                        // End-of-pass check: a count above 8 shows the "OOPS" error and resets the
                        // counter to 0. A pass with fewer failures carries its count into the next
                        // pass.
                        if (IcomBackEnd.networkError > 8)
                        {
                            NetworkErrorDisplay("OOPS");
                            IcomBackEnd.networkError = 0;
                        }

                    }
                    catch (TimeoutException )
                    {

                    }
                    catch (ThreadAbortException )
                    {

                    }
                    catch (Exception e)
                    {
                        // Timeout and thread-abort exceptions are swallowed without logging or
                        // counting. Other exceptions are dropped too when their stack-trace text
                        // contains "time"; the check is case-sensitive.
                        if (e.StackTrace.Contains("time") == false)
                        {

                            // An exception is written to the log and counted only while polling is
                            // still meant to run.
                            if (continuePolling == true)
                            {

                                string commonPath;
                                commonPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                                using (System.IO.FileStream fs = System.IO.File.Open(commonPath + "\\WelveTor-Errors.log", FileMode.Append))
                                {

                                    StreamWriter sw = new StreamWriter(fs);
                                    // Each entry records the time, message, stack trace, runValue
                                    // and modelOfIcom, separated by CR LF pairs.
                                    sw.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Error: " + e.Message + "\r\n" + e.StackTrace + "\r\n returned data = " + runValue + "\r\nModel = " + modelOfIcom);
                                    sw.Close();
                                    errorCtr++;

                                }
                            }

                            // The test runs after every such exception. On the 21st logged one,
                            // debugMessage("1") runs, the loop flag is cleared and Close() is
                            // called from this thread.
                            if (errorCtr > 20)
                            {
                                debugMessage("1");
                                continuePolling = false;
                                Close();
                            }
                        }
                    }

                }
                else if (modelOfIcom == "IC-9700")
                {

                    // This first VFO refresh sits outside the try, so an exception from it is not
                    // caught here. Update9700VFOs is called again at several points in the pass.
                    Update9700VFOs();

                    try
                    {
                        String result;
                        result = IcomBackEnd.Get_Transceiver_Status();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateTransceiverStatus(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // VFO refreshes are spread through the pass, like the S-meter reads, so
                        // frequency display updates several times per pass.
                        Update9700VFOs();

                        // The IC-9700 branch reads dual watch on every pass, without a model test.
                        result = IcomBackEnd.Get_Dual_Watch();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateDualWatch(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // This first overflow read isn't paused after and isn't counted on
                        // failure. A second overflow read later in the pass counts its failures.
                        result = IcomBackEnd.Get_Overflow_Status();

                        if (result != "FAILED")
                        {
                            UpdateOverflowStatus(result);
                        }

                        result = IcomBackEnd.Get_Transmit_Frequency();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            transmitFrequency = result;
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }


                        // On the IC-9700 the volume reply always goes to UpdateVolume. The
                        // mute-release handling of the other branch isn't applied here.
                        result = IcomBackEnd.Get_VFO_Volume("A", 0);

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateVolume(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }


                        // Only FM and DV are excluded here, so WFM does read IF width. The AGC
                        // time constant is read inside this block too.
                        if (mode != "FM" && mode != "DV")  //Not need for AM and FM
                        {
                            result = IcomBackEnd.Get_IF_Filter_Width();

                            Thread.Sleep(5);

                            if (result != "FAILED")
                            {
                                UpdateIFFilterWidth(result);
                            }

                            if (mode != "AM" && mode != "RTTY" && mode != "RTTY-R")  //Not for AM and RTTY
                            {
                                result = IcomBackEnd.Get_IF_Filter_Type();

                                Thread.Sleep(5);

                                if (result != "FAILED")
                                {
                                    UpdateIFFilterType(result);
                                }
                            }

                            // The AGC time constant is stored raw, without a "FAILED" check, and
                            // only for the modes admitted above.
                            agcTimeConstant = IcomBackEnd.Get_AGC_TC();

                            Thread.Sleep(5);

                        }
                        else if (mode == "FM")
                        {
                            updateFM_Filter("");
                        }
                        else if (mode == "DV")
                        {
                            updateFM_Filter("");
                        }

                        // The first S-meter read counts a failure only when IcomBackEnd.networkIO
                        // is true, as in the other branch.
                        result = IcomBackEnd.GetSMeter("A");

                        if (result != "FAILED")
                        {
                            UpdateSMeter(result);
                        }
                        else
                        {
                            if (IcomBackEnd.networkIO == true)
                            {
                                IcomBackEnd.networkError++;

                                if (IcomBackEnd.networkError > 8)
                                {
                                    NetworkErrorDisplay("");
                                }
                            }

                        }



                        // Same one-meter-per-pass selection as the other branch: an unrecognised
                        // activeMeter reads nothing.
                        switch (activeMeter)
                        {
                            case "po":
                                result = IcomBackEnd.Get_PO_Meter_Reading();

                                if (result != "FAILED")
                                {
                                    UpdatePOMeter(result);
                                }
                                else
                                {
                                    IcomBackEnd.networkError++;

                                    if (IcomBackEnd.networkError > 8)
                                    {
                                        NetworkErrorDisplay("");
                                    }
                                }

                                break;

                            case "alc":
                                result = IcomBackEnd.Get_ALC_Meter_Reading();

                                if (result != "FAILED")
                                {
                                    UpdateALCMeter(result);
                                }
                                else
                                {
                                    IcomBackEnd.networkError++;

                                    if (IcomBackEnd.networkError > 8)
                                    {
                                        NetworkErrorDisplay("");
                                    }
                                }


                                break;

                            case "swr":
                                result = IcomBackEnd.Get_SWR_Meter_Reading();

                                if (result != "FAILED")
                                {
                                    UpdateSWRMeter(result);
                                }
                                else
                                {
                                    IcomBackEnd.networkError++;

                                    if (IcomBackEnd.networkError > 8)
                                    {
                                        NetworkErrorDisplay("");
                                    }
                                }


                                break;

                            case "comp":
                                result = IcomBackEnd.Get_Comp_Meter_Reading();

                                if (result != "FAILED")
                                {
                                    UpdateCOMPMeter(result);
                                }
                                else
                                {
                                    IcomBackEnd.networkError++;

                                    if (IcomBackEnd.networkError > 8)
                                    {
                                        NetworkErrorDisplay("");
                                    }
                                }
                                break;

                            case "vdd":
                                result = IcomBackEnd.Get_VDD_Meter_Reading();

                                if (result != "FAILED")
                                {
                                    UpdateVDDMeter(result);
                                    // Non-numeric text makes Convert.ToInt32 throw, ending the
                                    // pass through the general catch below.
                                    vddMeter = System.Convert.ToInt32(result);
                                }
                                else
                                {
                                    IcomBackEnd.networkError++;

                                    if (IcomBackEnd.networkError > 8)
                                    {
                                        NetworkErrorDisplay("");
                                    }
                                }

                                break;

                            case "id":
                                result = IcomBackEnd.Get_ID_Meter_Reading();

                                if (result != "FAILED")
                                {
                                    UpdateIDMeter(result);
                                    // As with vddMeter, the drain reading is kept as an int, and
                                    // non-numeric text ends the pass.
                                    idMeter = System.Convert.ToInt32(result);
                                }
                                else
                                {
                                    IcomBackEnd.networkError++;

                                    if (IcomBackEnd.networkError > 8)
                                    {
                                        NetworkErrorDisplay("");
                                    }
                                }

                                break;
                        }

                        // First of several transmit-meter refresh points in this branch.
                        if (transceiverStatus == "TX")
                        {
                            GetActiveMainMeter();
                        }

                        Update9700VFOs();

                        result = IcomBackEnd.Get_Dial_Lock();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateDialLock(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.GetSMeter("A");

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateSMeter(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // Second overflow read of the pass; this one counts its failures.
                        result = IcomBackEnd.Get_Overflow_Status();

                        if (result != "FAILED")
                        {
                            UpdateOverflowStatus(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_Preamp();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdatePreamp(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_RFGain();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateRFGain(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_Squelch();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateSquelch(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // AGC is read in every mode, with no pause afterward.
                        result = IcomBackEnd.Get_AGC();

                        if (result != "FAILED")
                        {
                            UpdateAGC(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_Noise_Reduction();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateNR(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_Noise_Blanker();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateNB(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }


                        result = IcomBackEnd.Get_RF_Power();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateRFPower(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // In CW and CW-R the side-tone level replaces mic gain and goes to the
                        // same UpdateMicGain display.
                        if (mode == "CW" || mode == "CW-R")
                        {
                            result = IcomBackEnd.Get_Side_Tone_Level();
                        }
                        else
                        {
                            result = IcomBackEnd.Get_Mic_Gain();
                        }

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateMicGain(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.GetSMeter("A");

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateSMeter(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_Monitor_Level();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateMonitorLevel(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_Compression_Level();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateCompressionLevel(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // Mid-pass VFO refresh before the VOX reads.
                        Update9700VFOs();

                        result = IcomBackEnd.Get_VOX_Level();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateVOXLevel(result);
                        }
                        else
                        {
                           IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_Anti_VOX_Level();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateAntiVOXLevel(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // In this branch a failed VOX voice-delay read counts toward networkError.
                        result = IcomBackEnd.Get_VOX_Voice_Delay();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateVOXVoiceDelay(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }


                        result = IcomBackEnd.Get_VOX_Delay();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateVOXDelay(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }


                        result = IcomBackEnd.GetSMeter("A");

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateSMeter(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }



                        // Transmit-meter refresh after the VOX reads.
                        if (transceiverStatus == "TX")
                        {
                            GetActiveMainMeter();
                        }


                        // CW speed is read with no pause afterward, as in the other branch.
                        result = IcomBackEnd.Get_CW_Speed();
                        if (result != "FAILED")
                        {
                            UpdateCWSpeed(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_CW_Pitch();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateCWPitch(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }



                        result = IcomBackEnd.Get_Break_In();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateBreakIn(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_Monitor_Status();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateMonitorStatus(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_Compression_Status();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateCompressionStatus(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_VOX_Status();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateVOXStatus(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_TX_BW();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateTXBW(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }


                        result = IcomBackEnd.GetSMeter("A");

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateSMeter(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // VFO refresh before the noise reads.
                        Update9700VFOs();


                        result = IcomBackEnd.Get_Noise_Reduction_Level();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateNoiseReductionLevel(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_Noise_Blanker_Level();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateNoiseBlankerLevel(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // The noise blanker depth and width are read per band, chosen by bnBand,
                        // with "2", "70" or "23" as the argument. Any other bnBand value skips
                        // both reads. Each band's pair sits in its own try that swallows every
                        // exception, so a failure here never reaches the error log.
                        if (bnBand == "BN12")
                        {
                            try
                            {
                                // These replies go straight to the display with no "FAILED" check,
                                // and the pair is separated by one 5 ms pause.
                                result = IcomBackEnd.Get_9700_Noise_Depth_Level("2");
                                UpdateNoiseBlankerDepth(result);

                                Thread.Sleep(5);

                                result = IcomBackEnd.Get_9700_Noise_Width_Level("2");
                                UpdateNoiseBlankerWidth(result);
                            }
                            catch (Exception )
                            {

                            }
                        }
                        else if (bnBand == "BN13")
                        {
                            try
                            {
                                result = IcomBackEnd.Get_9700_Noise_Depth_Level("70");
                                UpdateNoiseBlankerDepth(result);

                                Thread.Sleep(5);

                                result = IcomBackEnd.Get_9700_Noise_Width_Level("70");
                                UpdateNoiseBlankerWidth(result);
                            }
                            catch (Exception )
                            {
                            }
                        }
                        else if (bnBand == "BN14")
                        {
                            try
                            {
                                result = IcomBackEnd.Get_9700_Noise_Depth_Level("23");
                                UpdateNoiseBlankerDepth(result);

                                Thread.Sleep(5);

                                result = IcomBackEnd.Get_9700_Noise_Width_Level("23");
                                UpdateNoiseBlankerWidth(result);
                            }
                            catch (Exception )
                            {

                            }
                        }
                        

                        // The IP status is read on every IC-9700 pass, with failures counted.
                        result = IcomBackEnd.Get_IP_Status();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateIPStatus(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        result = IcomBackEnd.Get_Split();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateSplit(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // The notch reads are skipped in FM and DV here, unlike the other branch.
                        if (mode != "FM" && mode != "DV")  //Not need for AM and FM
                        {

                            result = IcomBackEnd.Get_Auto_Notch();

                            Thread.Sleep(5);

                            if (result != "FAILED")
                            {
                                UpdateAutoNotch(result);
                            }

                            // The test uses the autoNotch field, as in the other branch, so a
                            // failed auto-notch read leaves the previous value deciding.
                            if (autoNotch == "OFF")
                            {
                                result = IcomBackEnd.Get_Manual_Notch();

                                // manualNotchStatus stores the raw reply, "FAILED" included.
                                manualNotchStatus = result;

                                if (result != "FAILED")
                                {
                                    // Width and level are read only while manual notch is "ON";
                                    // any other successful reply shows both notches as OFF.
                                    if (result == "ON")
                                    {
                                        result = IcomBackEnd.Get_Manual_Notch_Width();

                                        Thread.Sleep(5);

                                        if (result != "FAILED")
                                        {
                                            UpdateManualNotch(result);
                                        }

                                        result = IcomBackEnd.Get_Manual_Notch_Level();

                                        Thread.Sleep(5);

                                        if (result != "FAILED")
                                        {
                                            UpdateManualNotchLevel(result);
                                        }
                                    }
                                    else
                                    {
                                        UpdateAutoNotch("OFF");
                                        UpdateManualNotch("OFF");
                                    }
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

                        result = IcomBackEnd.Get_Attenuator();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateAttenuator(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }


                        result = IcomBackEnd.Get_RIT_Status();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateRITStatus(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // VFO refresh before the final block of reads.
                        Update9700VFOs();

                        result = IcomBackEnd.GetSMeter("A");

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateSMeter(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // Last transmit-meter refresh point of the pass.
                        if (transceiverStatus == "TX")
                        {
                            GetActiveMainMeter();
                        }


                        result = IcomBackEnd.Get_IT_Frequency();

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateITFrequency(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // Duplex is read only while satelliteModeActive is not true, and failures
                        // are ignored.
                        if (icomModel == "IC-7100" || (icomModel == "IC-9700" && satelliteModeActive != true) || icomModel == "IC-705")
                        {
                            result = IcomBackEnd.Get_Duplex_Status();

                            Thread.Sleep(5);

                            if (result != "FAILED")
                            {
                                UpdateDuplexStatus(result);
                            }
                        }

                        // Automatic frequency control state is read only in FM and DV, and its
                        // failures are neither counted nor shown.
                        if (mode == "FM" || mode == "DV")
                        {
                            result = IcomBackEnd.Get_AFC();

                            if (result != "FAILED")
                            {
                                UpdateAFC(result);
                            }
                        }

                        // Same FM tone, tone-squelch and DTCS cascade as the other branch: the
                        // first query found "ON" is shown, and duplex is re-read with it.
                        if (mode == "FM")
                        {
                            result = IcomBackEnd.Get_Repeater_Tone_Frequency();

                            if (result != "FAILED")
                            {
                                repeaterToneFrequency = result;
                            }

                            result = IcomBackEnd.Get_Repeater_Tone_Status();

                            Thread.Sleep(5);

                            if (result != "FAILED")
                            {
                                if (result == "ON")
                                {
                                    UpdateRepeaterToneStatus(result);

                                    if (icomModel == "IC-7100" || (icomModel == "IC-9700" && satelliteModeActive != true) || icomModel == "IC-705")
                                    {
                                        result = IcomBackEnd.Get_Duplex_Status();

                                        Thread.Sleep(5);

                                        if (result != "FAILED")
                                        {
                                            UpdateDuplexStatus(result);
                                        }
                                    }
                                }
                                else
                                {
                                    result = IcomBackEnd.Get_TQSL_Status();

                                    Thread.Sleep(5);

                                    if (result != "FAILED")
                                    {
                                        if (result == "ON")
                                        {
                                            UpdateTQSLStatus(result);

                                            if (icomModel == "IC-7100" || (icomModel == "IC-9700" && satelliteModeActive != true) || icomModel == "IC-705")
                                            {
                                                result = IcomBackEnd.Get_Duplex_Status();

                                                Thread.Sleep(5);

                                                if (result != "FAILED")
                                                {
                                                    UpdateDuplexStatus(result);
                                                }
                                            }
                                        }
                                        else
                                        {

                                            if (icomModel == "IC-7100" || icomModel == "IC-9700" || icomModel == "IC-705")
                                            {
                                                result = IcomBackEnd.Get_DTCS_Status();

                                                Thread.Sleep(5);

                                                if (result != "FAILED")
                                                {
                                                    UpdateDTCSStatus(result);
                                                }

                                                if (icomModel == "IC-7100" || (icomModel == "IC-9700" && satelliteModeActive != true) || icomModel == "IC-705")
                                                {
                                                    result = IcomBackEnd.Get_Duplex_Status();

                                                    Thread.Sleep(5);

                                                    if (result != "FAILED")
                                                    {
                                                        UpdateDuplexStatus(result);
                                                    }
                                                    else
                                                    {
                                                        // Only here does a failed duplex read show "OFF";
                                                        // elsewhere a failure leaves the duplex display as
                                                        // it was.
                                                        UpdateDuplexStatus("OFF");
                                                    }
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }

                        result = IcomBackEnd.GetSMeter("A");

                        Thread.Sleep(5);

                        if (result != "FAILED")
                        {
                            UpdateSMeter(result);
                        }
                        else
                        {
                            IcomBackEnd.networkError++;

                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }

                        // The passband positions exclude WFM here, although the IF filter reads
                        // earlier in this branch only excluded FM and DV.
                        if (mode != "FM" && mode != "DV" && mode != "WFM")  //Not need for AM and FM
                        {
                            String value = IcomBackEnd.Get_PT_Inner();
                            if (value != "FAILED")
                            {
                                UpdatePTInner(value);
                            }

                            value = IcomBackEnd.Get_PT_Outer();
                            if (value != "FAILED")
                            {
                                UpdatePTOuter(value);
                            }
                        }

                        else
                        {
                            updateFM_Filter("");
                        }


                        // Twin-peak state is read only when VFO A is in RTTY or RTTY-R.
                        if (modeVFO_A == "RTTY" || modeVFO_A == "RTTY-R")
                        {
                            result = IcomBackEnd.Get_Twin_Peak();

                            Thread.Sleep(5);

                            if (result != "FAILED")
                            {
                                UpdateTwinPeak(result);
                            }

                        }

                        // The IC-9700 branch writes no debug-capture line; it refreshes the title
                        // and runs the end-of-pass error check.
                        updateStatusInTitle("");


                        // As in the other branch, a count above 8 at the end of the pass shows
                        // "OOPS" and resets the counter to 0.
                        if (IcomBackEnd.networkError > 8)
                        {
                            NetworkErrorDisplay("OOPS");
                            IcomBackEnd.networkError = 0;
                        }

                    }
                    catch (TimeoutException )
                    {

                    }
                    catch (ThreadAbortException )
                    {

                    }
                    catch (Exception e)
                    {
                        // Exceptions are handled as in the other branch, and errorCtr is shared,
                        // so logged exceptions from both branches add up toward the limit of 21.
                        if (e.StackTrace.Contains("time") == false)
                        {

                            if (continuePolling == true)
                            {

                                string commonPath;
                                commonPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                                using (System.IO.FileStream fs = System.IO.File.Open(commonPath + "\\WelveTor-Errors.log", FileMode.Append))
                                {

                                    StreamWriter sw = new StreamWriter(fs);
                                    sw.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Error: " + e.Message + "\r\n" + e.StackTrace + "\r\n returned data = " + runValue + "\r\nModel = " + modelOfIcom);
                                    sw.Close();
                                    errorCtr++;

                                }
                            }

                            if (errorCtr > 20)
                            {
                                debugMessage("1");
                                continuePolling = false;
                                // After the flag is cleared, the loop ends when control returns to
                                // its condition, so this pass is the last.
                                Close();
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
