using System;
using System.ServiceProcess;

using System.Windows.Forms;

using System.Diagnostics;
using System.Drawing;
using System.Net.Sockets;
using System.Threading;
using Mitov.PlotLab;
using Mitov;

namespace WelveTor
{
    public partial class IcomSpectrumScope192000 : Form
    {
        #region Form display control variables

        public double samplingRate { get; set; }          // Get the sampling rate of the panadapter so it can be updated

        #endregion Form display control variables

        #region radioInterface
        // radioInterface() is the thread that retrieves radio data over the serial port and updates the panadapter; it also sets the new color settings
        // based on the new band of the radio automatically; each band has a different set of colors associated with it; these colors are retrieved from
        // the application settings;

        public void radioInterface()
        {

            // Blocks this thread in 200 ms steps until the parent reports the serial port is open,
            // so none of the Get calls below run against a closed port.
            while (!_parent.checkInitialization()) // Wait until serial port has been successfully opened
            {
                Thread.Sleep(200);
            }

            type_of_panadapter = Properties.Settings.Default.K3Scope;  // Determine what type of scope is being used

            string _faFrequency = _parent.GetFAFrequency();            // Get the value of the VFOA frequency 
            string _fbFrequency = _parent.GetFBFrequency();            // Get the value of the VFOB frequency 
            cwSideTone = _parent.GetCWSideTone();                      // Get the value of the CW side tone

            newBandwidth = _parent.GetCurrentBandwidth();              // Extract the current bandwidth
            currentBandwidth = newBandwidth;                          // Set the current bandwidth to the bandwidth

            String bSubBandwidth = _parent.GetCurrentSubBandwidth();   // Extract the current sub band width


            newIFShift = _parent.GetCurrentIFShift();                  // Extract the current IF Shift value
            newIFSubShift = _parent.GetCurrentIFSubShift();            // Extract the current Sub IF SHift Value

            // currentBand is set to "BN24", which is not in the gain table, so newBand always
            // differs from it and the first polling pass runs the full band-change path.
            newBand = _parent.GetbnBand();                             // Set the new band to current band
            currentBand = "BN24";                                       // Clear it out
            // Waterfall defaults and band marker colours are loaded once here so the display has
            // settings before the first poll.
            loadWaterfallDefaults("dummy");
            updateBandMarkers();                                       // Update the marker band colors

            newMode = _parent.GetNewMode();                            // Set the new mode to the current mode
            ifOffsetValue = 0;                                         // Set the ifOffsetValue.
                                                    
            // KX3Span is a comma list. Entries 0 and 1 are the span bounds and entries 2 and 3 are
            // the Y limits for ZoomTo. Fewer than four entries makes the Convert calls below
            // throw.
            values = KX3Span.Split(',');                               // Sets the frequency and dBm values
            // The span is in kHz, so 3072 gives a 3.072 MHz view.
            span = 3072;                                               // The initial span is set ot 3.072 MHz; this is the SDRPlay default

            // This section applies to all the explicit panadapter types. SDRPlay uses another method for IF operation.

            // SDRPlay
            // The SdrPlay RSP hardware can display up to 8 MHz wide at the center frequency. It used to be necessary to adjust
            // the bias to the left or right to adjust the width of the passband to make it visible in the spectrum scopen.
            // However, it turns out that there was a bug in the control software preventing using the x-axis properly.
            // This is not an issue anymore, so no adjustment of the scope is necessary for SDRPlay.
            if (type_of_panadapter == "SDRPlay")      // SDRPlay
            {
                // Waits 500 ms and rereads VFO A so the first SDRPlay tune uses a fresh frequency.
                Thread.Sleep(500);
                _faFrequency = _parent.GetFAFrequency();            // Get the value of the VFOA frequency 
                setSDRPlayFrequency(_faFrequency);
            }

            // The radio reports VFO A in Hz as a string. Dividing by 1000 gives kHz, so "14074000"
            // becomes 14074.
            centerFrequency = Convert.ToDouble(_faFrequency) / 1000;                   // Returns center of the scope in kHz
            // samplingRate is in Hz, so samplingRate / 2000 is half the bandwidth in kHz. At
            // 192000 the axis spans 14074 ± 96 kHz, moved by the IF and global offsets.
            scope1.XAxis.Min.Tick.Value = ((centerFrequency - samplingRate / 2000) + (ifOffsetValue + globalOffset));   // Compute the lower limit of the x-exis (frequency) from VFOA
                                                                                                              // frequency and default IF (standard)
            scope1.XAxis.Max.Tick.Value = ((centerFrequency + samplingRate / 2000) + (ifOffsetValue + globalOffset));  // Compute the upper limit of the x-exis (frequency) from VFOA
                                                                                                               // frequency and default IF (standard)

            scope1.ZoomTo(centerFrequency - span / 2, centerFrequency + span / 2, Convert.ToDouble(values[2]), Convert.ToDouble(values[3]));
            // The same ZoomTo is applied twice, both here and at start-up in the first-poll block.
            scope1.ZoomTo(centerFrequency - span / 2, centerFrequency + span / 2, Convert.ToDouble(values[2]), Convert.ToDouble(values[3]));

            // Applies the stored gain for the starting band before polling begins.
            updateSdrPlayBandGain();                              // Update the gain for the various bands in SDRPlay

            // reset for initial radio loop
            currentSplit = "FT8";
            // currentSplit starts as "FT8", a value getSplit is not expected to return, so the
            // split block runs on the first pass and sets the VFO B colour and visibility.
            adjustDisplayForMode();                                // Adjust display width according to mode


            // The loop runs until continuePolling is cleared. On exit, radioThreadRunning is
            // reset.
            while (continuePolling)  // Poll radio for five pieces of information if true; unfortunately not asynchronous; that would be a much better method
            {

                // With the 200 ms pause below, each pass takes at least 250 ms.
                Thread.Sleep(50); // 200 is the normal operational value

                // Only radios whose type contains "IC-" are polled. For any other type the loop
                // only sleeps.
                if (typeOfRadio.Contains("IC-"))
                {
                    // Info I need from the radio for display update:

              
                    System.Threading.Thread.Sleep(200);           // Pausing a radio thread works wonders ....

                    _faFrequency = _parent.GetFAFrequency();

                    if (type_of_panadapter == "SDRPlay")      // SDRPlay
                    {
                        // Retunes the SDRPlay only when VFO A actually changed, so the hardware is
                        // not updated on every pass.
                        if (oldFaFrequency != _faFrequency)
                        {
                            setSDRPlayFrequency(_faFrequency);
                            oldFaFrequency = _faFrequency;
                        }
                    }

                    // VFO B and the sub bandwidth are read every pass. The cursors are redrawn
                    // only when one of them differs from the stored value.
                    _fbFrequency = _parent.GetFBFrequency(); 
                    
                    newBandwidth = _parent.GetCurrentBandwidth();


                    // set current bandwith
                    currentBandwidth = newBandwidth;

                    cwSideTone = _parent.GetCWSideTone();
                    newSplit = _parent.getFTSplit();

                    newBand = _parent.GetbnBand();

                    newMode = _parent.GetNewMode();

                    currentSubMode = _parent.GetNewSubMode();

                    bSubBandwidth = _parent.GetCurrentSubBandwidth();
                    currentSubBandwidth = bSubBandwidth;


                    // Check if VFO frequency has changed
                    if (_faFrequency != currentfaFrequency)
                    {
                        // This block runs only when the VFO A string differs from the last one
                        // seen. Setting currentfaFrequency to "0" in the first-poll block forces
                        // it once more.
                        centerFrequency = Convert.ToDouble(_faFrequency) / 1000;                 // Returns center of the scope in kHz

                        // Storing the mode here stops the mode-change block below from running
                        // adjustDisplayForMode a second time in the same pass.
                        currentMode = newMode;                                   // Ensures that mode change doesn't get flagged   


                        // In CENTER mode the view follows the VFO on every frequency change.
                        if (scopeMode == "CENTER")                              // Adjust passband to face out of scope
                        {
                            adjustDisplayForMode();
                            
                            

                        };

                        // Recenter the scope when the VFO frequency leaves the displayed range
                        if (scopeMode == "FIXED")                              // Adjust passband to face out of scope
                        {
                            // In FIXED mode the axis stays put until VFO A leaves [Min, Max]. The
                            // view is then rebuilt around the new centre, and the SDRPlay is
                            // retuned first.
                            if ((centerFrequency > scope1.XAxis.Max.Tick.Value) || (centerFrequency < scope1.XAxis.Min.Tick.Value))
                            {

                                if (type_of_panadapter == "SDRPlay")             // SDRPlay
                                {
                                    setSDRPlayFrequency(_faFrequency);
                                }
                                scope1.XAxis.Min.Tick.Value = (centerFrequency - samplingRate / 2000) + (ifOffsetValue + globalOffset);
                                scope1.XAxis.Max.Tick.Value = (centerFrequency + samplingRate / 2000) + (ifOffsetValue + globalOffset);

                                adjustDisplayForMode();                        // Adjust passband to face in side of scope
                            }
                        }

                        // Saving the new frequency before updateCursors means a repeated reading
                        // does not trigger another recentre.
                        currentfaFrequency = _faFrequency;                      // update the frequency

                        updateCursors();
                        

                        if (peakHoldOn == true)
                        {
                            // Peak hold is switched off while its buffer and channel 2 are
                            // cleared, so no new peaks are written into a half-cleared array, then
                            // switched back on. Only the first threshhold entries are cleared.
                            peakHoldOn = false;                                                      // This will cut of the peak recording seemingly to allow
                            Array.Clear(spectrumPeakDS2, 0, Convert.ToInt32(threshhold));            // clearing the screen
                            scope1.Channels[2].Data.Clear();

                            peakHoldOn = true;

                        }
                    }

                    // Check if change if VFOB
                    if ((_fbFrequency != currentfbFrequency) || (currentSubBandwidth != bSubBandwidth))
                    {
                        // VFO B is converted to kHz the same way as VFO A.
                        vfoBFrequency = Convert.ToDouble(_fbFrequency) / 1000;                       // Convert VFOB frequency to a double
                        currentfbFrequency = _fbFrequency;                                      // Set the current VFOB frequency to the latest value of VFOB frequency 
                        currentSubBandwidth = bSubBandwidth;

                        updateCursors();                                                     // Update the cursors       
                    }

                    // Check if modes have changed
                    if (newMode != currentMode)                                                 // Mode has changed                                
                    {
                        // On a mode change, bandwidth and both IF shifts are reread so the new
                        // layout uses values matching the new mode.
                        newBandwidth = _parent.GetCurrentBandwidth();                           // Extract the current bandwidth
                        currentBandwidth = newBandwidth;                                       // Set it equal to the latest bandwidth value
                        newIFShift = _parent.GetCurrentIFShift();                               // Extract it too
                        newIFSubShift = _parent.GetCurrentIFSubShift();
                        currentMode = newMode;                                                  // Set the latest mode to the current mode; Do these IF steps
                        if (scopeMode == "CENTER")                                              // Adjust  display according to new mode
                        {
                            adjustDisplayForMode();
                        }

                        updateCursors();
                    }

                    // Check for IF Shift changes
                    newIFShift = _parent.GetCurrentIFShift();                                     // Get the current IF Shift

                    // The IF shift is converted from Hz to kHz, so "300" becomes 0.3.
                    // adjustDisplayForMode uses newIFSHiftValue directly in the non-SDRPlay
                    // branch.
                    newIFSHiftValue = Convert.ToDouble(newIFShift) / 1000;                       // Convert the IF shift value to a double value

                    if (currentIFShiftValue != newIFSHiftValue)                                   // Check for a change in the IF Shift value
                    {
                        if (scopeMode == "CENTER")                                                // Adjust the display based on the offset IF Shift
                            adjustDisplayForMode();

                        // Update to the new value of IF Shift
                        currentIFShiftValue = newIFSHiftValue;
                    }

                    //  Check for IF Subshift changes
                    newIFSubShift = _parent.GetCurrentIFSubShift();                              // Get the current Sub IF SHift

                    // The sub IF shift value is computed, but no later line uses it here.
                    newIFSubShiftValue = Convert.ToDouble(newIFSubShift) / 1000;                // Convert the IF Sub Shift to a double value

                    // centerFrequency and currentfaFrequency are refreshed every pass, whether or
                    // not a change was detected above.
                    centerFrequency = Convert.ToDouble(_faFrequency) / 1000;                    // Sets the center frequency to the VFOA frequency in kHz

                    currentfaFrequency = _faFrequency;
                    currentIFSHift = newIFShift;

                    updateCursors();     // double check the cursors....


                    // Check for change in band


                    if (newBand != currentBand)                                                 // Check if backet changed
                    {

                        // Band gain is pushed only while the SDR thread runs and the SDRPlay is
                        // not in IF mode.
                        if (sdrThreadRunning)
                        {
                            if (!sdrplayIF)
                            {
                                updateSdrPlayBandGain();
                            }
                        }
                        bandChange = true;

                        // This call comes before currentBand is overwritten, so it still sees the
                        // band being left. loadWaterfallDefaults runs after the update and sees
                        // the new band.
                        updateWaterfallDefaults("dummy");
                        currentBand = newBand;                                                   // Update current band
                        if (bandChange == true)                                                  // Update color scheme
                        {
                            // bandValue takes the form "BN" + band, so the band-coloured settings
                            // lookups use that key.
                            bandValue = "BN" + currentBand;
                            bandChange = false;
                        }

                        loadWaterfallDefaults("dummy");

                        updateCursors();                                                         // Update the panadapter cursors
                        updateBandMarkers();                                                     // Update the color in the marker A-B for changed band

                    }

                    // newGlobalOffset is written outside this loop. Copying it here makes the
                    // change take effect on the next pass.
                    if (newGlobalOffset != globalOffset)
                    {
                        globalOffset = newGlobalOffset;

                        if (scopeMode == "CENTER")
                        {
                            adjustDisplayForMode();
                        }
                    }

                    if (newSplit != currentSplit)                                               // Change of SPLIT status
                    {
                        // With split off, VFO B uses the normal passband colour. Its three cursors
                        // and link are hidden only when showVFOBOnlyInSplit is set and the marker
                        // button shows as selected.
                        if (newSplit == "OFF")                                                  // Split is off, so switch to VFOB passband blue
                        {
                            scope1.CursorLinks[1].Selection.Brush.Color = ColorTranslator.FromHtml(Properties.Settings.Default.VFOBPassbandColor); // VFO B, the local oscillator, blue

                            if ((showVFOBOnlyInSplit == true) && (mkrABTN.ForeColor == selectedButtonColor))  // Button markers turned on with split off so
                            {                                                                                // turn off the VFO B marker and text
                                scope1.Cursors[3].Visible = false;                                           // Turn off VFO B cursor with text
                                scope1.Cursors[4].Visible = false;
                                scope1.Cursors[5].Visible = false;
                                scope1.CursorLinks[1].Selection.Visible = false;
                            }
                            else                                                                             // Turn on VFO B cursor
                            {
                                scope1.Cursors[3].Visible = true;
                                scope1.Cursors[4].Visible = true;
                                scope1.Cursors[5].Visible = true;
                                scope1.CursorLinks[1].Selection.Visible = true;
                            }

                        }
                        else                                                                            // Switch SPLIT pssbandColor to purple
                        {

                            // With split on, VFO B always uses the split colour and is always
                            // visible.
                            scope1.CursorLinks[1].Selection.Brush.Color = ColorTranslator.FromHtml(Properties.Settings.Default.SplitPassbandColor);       // Switch VFOB to passbandColor 
                            scope1.Cursors[3].Visible = true;
                            scope1.Cursors[4].Visible = true;
                            scope1.Cursors[5].Visible = true;
                            scope1.CursorLinks[1].Selection.Visible = true;
                        }

                        // The new split state is stored so this block runs only on a change.
                        currentSplit = newSplit;


                    }


                    // Check transverter STATUS

                    transverterStatus = _parent.GetTransverterStatus();

                    // The transverter offset is read only while the transverter is on. An offset
                    // change relays out the display because golVal depends on it.
                    if (transverterStatus == true)
                    {
                        transverterOffset = _parent.GetTransverterOffset();
                        if (transverterOffset != oldTransverterOffset)
                        {
                            adjustDisplayForMode();
                            oldTransverterOffset = transverterOffset;
                        }
                    }

                    // Switching the transverter on or off also relays out the display, since
                    // golVal changes between the antenna offset and the transverter offset
                    // formula.
                    if (transverterStatus != oldTransverterStatus)
                    {
                        adjustDisplayForMode();
                        oldTransverterStatus = transverterStatus;
                    }

                    // This runs once, after the first full pass. Resetting currentfaFrequency to
                    // "0" makes the next pass treat VFO A as changed and recentre.
                    if (firstPolling == true)
                    {
                        Thread.Sleep(500);
                        currentfaFrequency = "0";

                        firstPolling = false;
                        // The span is recomputed from the KX3Span bounds. For example, entries
                        // 14000 and 14100 give 100 kHz.
                        centerFrequency = Convert.ToDouble(_faFrequency) / 1000;                 // Returns center of the scope in kHz
                        scope1.XAxis.Min.Tick.Value = (centerFrequency - samplingRate / 2000) + (ifOffsetValue + globalOffset);                  // Compute the lower limit of the x-exis (frequency) from VFOA
                                                                                                               // frequency and default IF (standard)
                        scope1.XAxis.Max.Tick.Value = (centerFrequency + samplingRate / 2000) + (ifOffsetValue + globalOffset);                 // Compute the upper limit of the x-exis (frequency) from VFOA
                                                                                                                 // frequency and default IF (standard)
                        span = (Convert.ToDouble(values[1]) - Convert.ToDouble(values[0]));
                                                                                                            
                        
                        // For SDRPlay types, a span under 192 kHz selects a 192000 Hz rate (±96
                        // kHz axis). Otherwise the rate is 3072000 Hz (±1536 kHz).
                        if( (type_of_panadapter == "SDRPlay") || (type_of_panadapter == "SDRPlayIF"))
                        {
                            if (span < 192)
                            {
                                spanInKHz = span;
                                samplingRate = 192000;
                            }
                            else
                            {
                            
                                spanInKHz = span;
                                samplingRate = 3072000;
                            }
                        }

                       
                        // These flags tell other code that the span changed and the waterfall must
                        // be redrawn.
                        spanHasChanged = true;

                        Thread.Sleep(500);
                        scope1.ZoomTo(centerFrequency - span / 2, centerFrequency + span / 2, Convert.ToDouble(values[2]), Convert.ToDouble(values[3])); // Initialize once at the beginning
                        scope1.ZoomTo(centerFrequency - span / 2, centerFrequency + span / 2, Convert.ToDouble(values[2]), Convert.ToDouble(values[3]));

                        waterfallRefreshNeeded = true;
                    }
                }  // end of update with new scope params
            }  // end of while loop

            // Cleared once polling stops, so other code can tell this thread has ended.
            radioThreadRunning = false;

        }   // End of radio Interface



        #endregion 


        #region SDRPlay GAIN CONTROL ROUTINE
     
        
        // Routine to update band gains of SDRPlay; 
        public void updateSdrPlayBandGain()
        {
            // Band codes "BN00" to "BN10" map to the stored gain for each band. Any other code
            // leaves the gain unchanged.
            switch (newBand)
            {
                // HF Bands (0-9)
                case "BN00":  //160M AM BAND DEFAULT = 0   
                    adjustBandGain(Properties.Settings.Default.SdrPlayGain160);
                    break;
                case "BN01":    //80M AM Gain bias 30
                    adjustBandGain(Properties.Settings.Default.SdrPlayGain80);
                    break;
                case "BN02":    //60M AM Gain bias
                    adjustBandGain(Properties.Settings.Default.SdrPlayGain60);
                    break;
                case "BN03":    //40M AM Gain bias
                    adjustBandGain(Properties.Settings.Default.SdrPlayGain40);
                    break;
                case "BN04":    //30M AM Gain bias
                    adjustBandGain(Properties.Settings.Default.SdrPlayGain30);
                    break;
                case "BN05":    //20M AM Gain bias
                    adjustBandGain(Properties.Settings.Default.SdrPlayGain20);
                    break;
                case "BN06":    //17M AM Gain bias
                    adjustBandGain(Properties.Settings.Default.SdrPlayGain17);
                    break;
                case "BN07":    //15M AM Gain bias
                    adjustBandGain(Properties.Settings.Default.SdrPlayGain15);
                    break;
                case "BN08":    //12M AM Gain bias
                    adjustBandGain(Properties.Settings.Default.SdrPlayGain12);
                    break;
                case "BN09":    //10M AM Gain bias
                    adjustBandGain(Properties.Settings.Default.SdrPlayGain10);
                    break;
                case "BN10":  //6M FM 
                    adjustBandGain(Properties.Settings.Default.SdrPlayGain6);
                    break;
                  
            }
        }

      
        /// <summary>
        /// Keeps the current IF gain reduction and replaces only the band gain. The change is
        /// ignored until the SDRPlay is initialised.
        /// </summary>
        private void adjustBandGain(int gain)
        {
            if (sdrPlayInitialized == true)
            {
                // The existing IF gain reduction is passed back unchanged so only the band gain
                // moves.
                int tunerGain = RSP_IFGainReduction;          // Reset only the gain
                RSP_GainUpdate(tunerGain, gain);                 // The new gain settings is stored globally

                updateSDRPlay();
            }
        }

        // This is called from the SdrPlayCntrlrForm interface on the fly; manual adjustment 
        public void adjustSDRPlayGain(int gain)
        {
            // This is a manual entry point. It applies the same path as the band table, with the
            // same initialisation guard.
            if (sdrPlayInitialized == true)
            {
                adjustBandGain(gain);
            }
        }


        #endregion

        #region frequency settings

        /// <summary>
        /// Converts VFO A from Hz to MHz and tunes the SDRPlay 0.01 MHz (10 kHz) below it. For
        /// example, "14074000" gives 14.074 and tunes to 14.064.
        /// </summary>
        private void setSDRPlayFrequency(string _faFrequency)
        {



            if (sdrPlayInitialized == true)
            {
                if (sdrPlayInitialized == true)
                {
                    _frequency = Convert.ToDouble(_faFrequency) / 1000000.0;              // Convert frequency to MHz format


                    // Both branches set the same frequency, whichever span is active.
                    if ((spanInKHz-.01) < 192 )
                    {
                        RSP_RxFrequency = _frequency - 0.01;
                        updateSDRPlay();
                    }
                    else
                    {
                        RSP_RxFrequency = _frequency - 0.01;
                        updateSDRPlay();
                    }
                }
            }
        }

        #endregion

        #region Scope adjustments


        /// <summary>
        /// Sets the X axis to VFO A ± half the sampling rate (kHz), plus mode-dependent offsets,
        /// then zooms to spanInKHz around the same point. Y limits come from currentScopeLowerY and
        /// currentScopeUpperY.
        /// </summary>
        public void adjustDisplayForMode()
        {

            // golVal is the display centre in kHz: VFO A minus the receive antenna offset.
            double golVal = (centerFrequency - rxAntennaOffset);

            if (transverterStatus == true)
            {
                // With a transverter on, the offset (Hz, hence / 1000) is added to VFO A and the
                // antenna offset is not subtracted. For example, an offset of 116000000 moves
                // 28000 kHz to 144000 kHz.
                golVal = ((transverterOffset / 1000.0) + centerFrequency);

            }


            // Sdrplay indicates the true position of the filter relative to the center; normal SDR-IQ is one-fourth out from the center
            if (((samplingRate == 3072000) || (samplingRate == 250000) || (samplingRate == 1920000) || (samplingRate == 192000)) && (sdrplayIF == false))
            {
                // These sampling rates are the SDR rates this branch handles when not in IF mode.
                // The axis is moved by ifOffsetValue and the IF shift is not used.
                switch (newMode)
                {
                    case "LSB":    // Gets set only after initial frequency exists and it detects a change (green lsb mode, red is usb mode)
                        scope1.XAxis.Min.Tick.Value = (golVal - samplingRate / 2000) + (ifOffsetValue + globalOffset); // +ifOffsetValue is needed to draw line in the correct loctation
                        scope1.XAxis.Max.Tick.Value = (golVal + samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        // The zoom adds rxAntennaOffset back, so the visible window stays on the
                        // VFO even though the axis centre (golVal) had it subtracted.
                        scope1.ZoomTo(golVal - spanInKHz / 2 + rxAntennaOffset, golVal + spanInKHz / 2 + rxAntennaOffset, currentScopeLowerY, currentScopeUpperY);
                        break;
                    case "USB":
                        scope1.XAxis.Min.Tick.Value = (golVal - samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        scope1.XAxis.Max.Tick.Value = (golVal + samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        scope1.ZoomTo(golVal - spanInKHz / 2 + rxAntennaOffset, golVal + spanInKHz / 2 + rxAntennaOffset, currentScopeLowerY, currentScopeUpperY);
                        break;
                    case "CW":
                        scope1.XAxis.Min.Tick.Value = (golVal - samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        scope1.XAxis.Max.Tick.Value = (golVal + samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        scope1.ZoomTo(golVal - spanInKHz / 2 + rxAntennaOffset, golVal + spanInKHz / 2 + rxAntennaOffset, currentScopeLowerY, currentScopeUpperY);
                        break;
                    case "FM":
                        scope1.XAxis.Min.Tick.Value = (golVal - samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        scope1.XAxis.Max.Tick.Value = (golVal + samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        scope1.ZoomTo(golVal - spanInKHz / 2 + rxAntennaOffset, golVal + spanInKHz / 2 + rxAntennaOffset, currentScopeLowerY, currentScopeUpperY);
                        break;
                    case "AM":
                        scope1.XAxis.Min.Tick.Value = (golVal - samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        scope1.XAxis.Max.Tick.Value = (golVal + samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        scope1.ZoomTo(golVal - spanInKHz / 2 + rxAntennaOffset, golVal + spanInKHz / 2 + rxAntennaOffset, currentScopeLowerY, currentScopeUpperY);
                        break;
                    // Modes "6", "9" and "C" set only the axis and keep the current zoom.
                    case "6":
                        scope1.XAxis.Min.Tick.Value = (golVal - samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        scope1.XAxis.Max.Tick.Value = (golVal + samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        break;
                    case "7":
                        scope1.XAxis.Min.Tick.Value = (golVal - samplingRate / 2000) + ifOffsetValue + globalOffset;
                        scope1.XAxis.Max.Tick.Value = (golVal + samplingRate / 2000) + ifOffsetValue + globalOffset;
                        // Modes "7" and "8" zoom around golVal without adding the antenna offset
                        // back.
                        scope1.ZoomTo(golVal - spanInKHz / 2, golVal + spanInKHz / 2, currentScopeLowerY, currentScopeUpperY);
                        break;
                    case "8":
                        scope1.XAxis.Min.Tick.Value = (golVal - samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        scope1.XAxis.Max.Tick.Value = (golVal + samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        scope1.ZoomTo(golVal - spanInKHz / 2, golVal + spanInKHz / 2, currentScopeLowerY, currentScopeUpperY);
                        break;
                    case "9":
                        scope1.XAxis.Min.Tick.Value = (golVal - samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        scope1.XAxis.Max.Tick.Value = (golVal + samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        break;
                    case "C":
                        scope1.XAxis.Min.Tick.Value = (golVal - samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        scope1.XAxis.Max.Tick.Value = (golVal + samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        break;
                    default:
                        scope1.XAxis.Min.Tick.Value = (golVal - samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        scope1.XAxis.Max.Tick.Value = (golVal + samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        scope1.ZoomTo(golVal - spanInKHz / 2 + rxAntennaOffset, golVal + spanInKHz / 2 + rxAntennaOffset, currentScopeLowerY, currentScopeUpperY);
                        break;
                }
            }
            else
            {
                // In this branch the IF shift moves the axis. LSB and the "6"/"7"/"8" modes use
                // the negated shift, while the others use it as is.
                switch (newMode)
                {
                    case "LSB":    // Gets set only after initial frequency exists and it detects a change (green lsb mode, red is usb mode)
                        // LSB moves the axis by -shift - 1.5 kHz. For example, a 0.3 kHz shift
                        // moves it by -1.8 kHz.
                        scope1.XAxis.Min.Tick.Value = (golVal - samplingRate / 2000) + ((-newIFSHiftValue) + globalOffset - 1.5); // +ifOffsetValue is needed to draw line in the correct loctation
                        scope1.XAxis.Max.Tick.Value = (golVal + samplingRate / 2000) + ((-newIFSHiftValue) + globalOffset - 1.5); 
                        scope1.ZoomTo(golVal - spanInKHz / 2, golVal + spanInKHz / 2, currentScopeLowerY, currentScopeUpperY);
                        break;
                    case "USB":
                        // USB moves the axis the other way, by +shift + 1.5 kHz.
                        scope1.XAxis.Min.Tick.Value = (golVal - samplingRate / 2000) + (newIFSHiftValue + globalOffset + 1.5);
                        scope1.XAxis.Max.Tick.Value = (golVal + samplingRate / 2000) + (newIFSHiftValue + globalOffset + 1.5);
                        scope1.ZoomTo(golVal - spanInKHz / 2, golVal + spanInKHz / 2, currentScopeLowerY, currentScopeUpperY);
                        break;
                    case "CW":
                       
                        // CW is moved by the IF shift alone, with no 1.5 kHz term.
                        scope1.XAxis.Min.Tick.Value = (golVal - samplingRate / 2000) + (newIFSHiftValue + globalOffset);
                        scope1.XAxis.Max.Tick.Value = (golVal + samplingRate / 2000) + (newIFSHiftValue + globalOffset);
                        scope1.ZoomTo(golVal - spanInKHz / 2, golVal + spanInKHz / 2, currentScopeLowerY, currentScopeUpperY);
                        break;
                    case "FM":
                        // FM and AM use ifOffsetValue here, so the IF shift does not move them.
                        scope1.XAxis.Min.Tick.Value = (golVal - samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        scope1.XAxis.Max.Tick.Value = (golVal + samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        scope1.ZoomTo(golVal - spanInKHz / 2, golVal + spanInKHz / 2, currentScopeLowerY, currentScopeUpperY);
                        break;
                    case "AM":
                        scope1.XAxis.Min.Tick.Value = (golVal - samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        scope1.XAxis.Max.Tick.Value = (golVal + samplingRate / 2000) + (ifOffsetValue + globalOffset);
                        scope1.ZoomTo(golVal - spanInKHz / 2, golVal + spanInKHz / 2, currentScopeLowerY, currentScopeUpperY);
                        break;
                    case "6":
                        scope1.XAxis.Min.Tick.Value = (golVal - samplingRate / 2000) + ((-newIFSHiftValue) + globalOffset);
                        scope1.XAxis.Max.Tick.Value = (golVal + samplingRate / 2000) + (-newIFSHiftValue + globalOffset);
                        break;
                    case "7":
                        scope1.XAxis.Min.Tick.Value = (golVal - samplingRate / 2000) + (-newIFSHiftValue) + globalOffset;
                        scope1.XAxis.Max.Tick.Value = (golVal + samplingRate / 2000) + (-newIFSHiftValue) + globalOffset;
                        scope1.ZoomTo(golVal - spanInKHz / 2, golVal + spanInKHz / 2, currentScopeLowerY, currentScopeUpperY);
                        break;
                    case "8":
                        scope1.XAxis.Min.Tick.Value = (golVal - samplingRate / 2000) + ((-newIFSHiftValue) + globalOffset);
                        scope1.XAxis.Max.Tick.Value = (golVal + samplingRate / 2000) + ((-newIFSHiftValue) + globalOffset);
                        scope1.ZoomTo(golVal - spanInKHz / 2, golVal + spanInKHz / 2, currentScopeLowerY, currentScopeUpperY);
                        break;
                    case "9":
                        scope1.XAxis.Min.Tick.Value = (golVal - samplingRate / 2000) + ((newIFSHiftValue) + globalOffset);
                        scope1.XAxis.Max.Tick.Value = (golVal + samplingRate / 2000) + ((newIFSHiftValue) + globalOffset);
                        break;
                    case "C":
                        scope1.XAxis.Min.Tick.Value = (golVal - samplingRate / 2000) + ((newIFSHiftValue) + globalOffset);
                        scope1.XAxis.Max.Tick.Value = (golVal + samplingRate / 2000) + ((newIFSHiftValue) + globalOffset);
                        break;
                    default:
                        scope1.XAxis.Min.Tick.Value = (golVal - samplingRate / 2000) + ((newIFSHiftValue) + globalOffset);
                        scope1.XAxis.Max.Tick.Value = (golVal + samplingRate / 2000) + ((newIFSHiftValue) + globalOffset);
                        scope1.ZoomTo(golVal - spanInKHz / 2, golVal + spanInKHz / 2, currentScopeLowerY, currentScopeUpperY);
                        break;
                }
            }
        }
    
       
        #endregion
    }
}
