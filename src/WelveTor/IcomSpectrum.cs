/*
 * Polls the radio on a background thread and mirrors its state onto this form's spectrum scope,
 * waterfall and span and edge buttons. radioInterface waits for the parent to finish initializing
 * and seeds the display from one round of reads. It then loops: it queries IcomBackEnd for
 * reference level, scope speed and edge, and reads frequencies, mode, IF shift, band, split and
 * transverter state from the parent. Each value is compared with a stored current or previous
 * field, and only the parts that differ are redrawn. UpdateEdge, UpdateSpanIndicators and
 * DisplayCommunicationsError check InvokeRequired and re-run themselves on the UI thread.
 * adjustDisplayForMode and updateBandMarkers read the shared centerFrequency, span, transverter
 * and currentBand fields, so those fields must be set before either is called.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using Mitov.PlotLab;

namespace WelveTor
{
    public partial class IcomSpectrum : Form
    {
        // In a separate thread, periodically query and update the radio model
        public void radioInterface()
        {
            //wait for main program thread to initialize things
            while (!_parent.checkInitialization())
            {
                // Polls the parent's initialization check every 200 ms and does nothing else
                // meanwhile, so every parent getter below is reached only after initialization
                // reports true.
                Thread.Sleep(200);
            }

            // Reads the reference level once before the loop so the display starts from the
            // radio's current level instead of waiting for the first poll.
            string startLevel;
            startLevel = IcomBackEnd.Get_Scope_Reference_Level("A");
            UpdateReferenceLevel(startLevel);

            // Seeds both VFO frequencies and zooms the scope around VFO A. The frequency string is
            // converted and divided by 1000, and the X window extends span/1000 on each side: for
            // "14074000" and span 5000, centerFrequency is 14074 and the range is 14069 to 14079.
            newfaFrequency = _parent.GetFAFrequency();
            newfbFrequency = _parent.GetFBFrequency();
            centerFrequency = Convert.ToDouble(newfaFrequency);
            centerFrequency = centerFrequency / 1000;
            scope1.ZoomTo((centerFrequency - (span / 1000)), (centerFrequency + (span / 1000)), currentScopeLowerY, currentScopeUpperY);
            scope1.ZoomTo((centerFrequency - (span / 1000)), (centerFrequency + (span / 1000)), currentScopeLowerY, currentScopeUpperY);

            // The sidetone, bandwidth, IF shift and band reads seed the new and current fields
            // that the loop compares against. newSubBandwidth is a local that the loop keeps
            // reassigning.
            cwSideTone = _parent.GetCWSideTone();

            newBandwidth = _parent.GetCurrentBandwidth();
            currentBandwidth = newBandwidth;

            string newSubBandwidth = _parent.GetCurrentSubBandwidth();

            newIFShift = _parent.GetCurrentIFShift();

            newIFSubShift = _parent.GetCurrentIFSubShift();

            newBand = _parent.GetbnBand();

            // All three candidate widths are taken from the waterfall's width as it is now, before
            // any adjustment. Later band switches therefore set an absolute width instead of
            // shrinking it again each time. For example, a width of 800 yields 797, 796 and 793.
            int scopeWidth = this.waterfall1.Width - 3;
            int scopeWidth14_9;
            scopeWidth14_9 = this.waterfall1.Width - 4;
            int scopeWidth430;
            scopeWidth430 = this.waterfall1.Width - 7;
            // Only the IC-9700 gets a width change, picked by band code. Any other band code
            // leaves the waterfall width as it is.
            if (icomModel == "IC-9700")
            {
                switch (newBand)
                {
                    case "BN12":
                        this.waterfall1.Width = scopeWidth;
                        break;
                    case "BN13":
                        this.waterfall1.Width = scopeWidth14_9;
                        break;
                    case "BN15":
                        this.waterfall1.Width = scopeWidth430;
                        break;
                }
            }

            // Seeding currentBand with "BN24" makes the first loop pass see a band change for any
            // other band code. That pass then runs the width switch, updateCursors and
            // updateBandMarkers once.
            currentBand = "BN24";
            centerFrequency = Convert.ToDouble(newfaFrequency);
            centerFrequency = centerFrequency / 1000;
            // currentSplit starts at the parent's split value, so the split cursor styling below
            // is only touched once a later pass reads a different value.
            currentSplit = _parent.getFTSplit();
            Thread.Sleep(750);
            // When the two center-mode flags already match, previousCenterMode is inverted so they
            // differ. The first pass then calls UpdateCenterFixedMode with the real centerMode, so
            // the controls reflect it from the start.
            if (centerMode == previousCenterMode)
            {
                if (previousCenterMode == true)
                {
                    previousCenterMode = false;
                }
                else
                {
                    previousCenterMode = true;
                }
            }

            // Each pass is wrapped in a try whose empty catch discards any exception. A bad reply
            // or a conversion error only abandons the rest of that pass, and the loop carries on
            // with the next one.
            while (continuePollingRadio == true)
            {
                try
                {
                    // With useRSBA2_VP set there is no pause between passes, and the loop is paced
                    // only by how long the backend calls take.
                    if (!useRSBA2_VP)
                    {
                        Thread.Sleep(50);
                    }

                    // The backend reports a failed query as the string "FAILED". Failed level,
                    // speed and edge queries all increment the shared IcomBackEnd.networkError
                    // counter. Only a failed level read checks the counter, so the dialog opens on
                    // a level failure that takes the count past 10.
                    level = IcomBackEnd.Get_Scope_Reference_Level("A");
                    if (level == "FAILED")
                    {
                        IcomBackEnd.networkError++;
                        if (IcomBackEnd.networkError > 10)
                        {
                            // DisplayCommunicationsError goes through Invoke, which waits for the
                            // user's answer, so this thread stays blocked until the dialog is
                            // closed.
                            DisplayCommunicationsError("dummy");
                        }
                    }
                    else
                    {
                        // Only a successful read reaches UpdateReferenceLevel, so a "FAILED" reply
                        // never replaces the last level that was applied.
                        UpdateReferenceLevel(level);
                    }

                    // By operator precedence, useRSBA2_VP only gates the IC-7850 test. For the
                    // IC-7851, IC-7610, IC-9700 and IC-705, scope speed is read on every pass
                    // regardless of that flag.
                    if ((useRSBA2_VP && (icomModel == "IC-7850")) || (icomModel == "IC-7851") || (icomModel == "IC-7610") || (icomModel == "IC-9700") || (icomModel == "IC-705"))
                    {
                        speed = IcomBackEnd.Get_Scope_Speed("A");
                        if (speed == "FAILED")
                        {
                            IcomBackEnd.networkError++;
                        }
                        else
                        {
                            UpdateScopeSpeed(speed);
                        }
                    }

                    // The edge setting is only polled in fixed mode, when centerMode is false. In
                    // center mode the edge button keeps whatever caption it last had.
                    if (centerMode == false)
                    {
                        string currentEdge = IcomBackEnd.Get_Scope_Edge("A");
                        if (currentEdge == "FAILED")
                        {
                            IcomBackEnd.networkError++;
                        }
                        else
                        {
                            UpdateEdge(currentEdge);
                        }
                    }

                    // previousSpan2 holds the span last pushed to the span buttons, so the buttons
                    // are restyled once per span change rather than on every pass.
                    if (span != previousSpan2)
                    {
                        UpdateSpanIndicators(span);
                        previousSpan2 = span;
                    }

                    // UpdateCenterFixedMode runs only when the flag changes. The inversion done
                    // before the loop guarantees that it also runs on the first pass.
                    if (centerMode != previousCenterMode)
                    {
                        UpdateCenterFixedMode(centerMode);
                        previousCenterMode = centerMode;
                    }

                    // Every pass re-reads the VFO, bandwidth, sidetone, band, mode, sub-mode and
                    // split values from the parent. The blocks below compare these with the stored
                    // current values.
                    newfaFrequency = _parent.GetFAFrequency();
                    newfbFrequency = _parent.GetFBFrequency();
                    newBandwidth = _parent.GetCurrentBandwidth();
                    currentBandwidth = newBandwidth;
                    cwSideTone = _parent.GetCWSideTone();
                    newBand = _parent.GetbnBand();

                    newMode = _parent.GetNewMode();
                    currentSubMode = _parent.GetNewSubMode();
                    newSubBandwidth = _parent.GetCurrentSubBandwidth();
                    currentSubBandwidth = newSubBandwidth;
                    newSplit = _parent.getFTSplit();

                    // A VFO A change recomputes centerFrequency in thousandths, adopts the new
                    // mode and, in center mode, re-zooms around the new frequency. Because
                    // currentMode is updated here, the mode block below only fires when the mode
                    // changed during a pass in which VFO A stayed the same.
                    if (newfaFrequency != currentfaFrequency)
                    {
                        centerFrequency = Convert.ToDouble(newfaFrequency);
                        centerFrequency = centerFrequency / 1000;
                        currentMode = newMode;
                        if (centerMode)
                        {
                            adjustDisplayForMode();
                        }
                        currentfaFrequency = newfaFrequency;
                        updateCursors();
                    }

                    if ((newfbFrequency != currentfbFrequency) || (currentSubBandwidth != newSubBandwidth))
                    {
                        // VFO B is scaled the same way as VFO A, so "7074000" gives 7074. The
                        // result is held in vfoBFrequency, and the cursors are redrawn.
                        vfoBFrequency = Convert.ToDouble(newfbFrequency);
                        vfoBFrequency = vfoBFrequency / 1000;
                        currentfbFrequency = newfbFrequency;
                        currentSubBandwidth = newSubBandwidth;
                        updateCursors();
                    }

                    // On a mode change, the bandwidth and both IF shifts are refreshed from the
                    // parent before the display is re-centered and the cursors are redrawn.
                    if (newMode != currentMode)
                    {
                        newBandwidth = _parent.GetCurrentBandwidth();
                        currentBandwidth = newBandwidth;
                        newIFShift = _parent.GetCurrentIFShift();
                        newIFSubShift = _parent.GetCurrentIFSubShift();
                        currentMode = newMode;
                        if (centerMode)
                        {
                            adjustDisplayForMode();
                        }
                        updateCursors();
                    }
                    // The IF shift string is scaled to thousandths, so "250" becomes 0.25. In
                    // center mode, a changed value re-centers the display before
                    // currentIFShiftValue records it.
                    newIFShift = _parent.GetCurrentIFShift();
                    newIFSHiftValue = Convert.ToDouble(newIFShift) / 1000.0;
                    if (currentIFShiftValue != newIFSHiftValue)
                    {
                        if (centerMode)
                        {
                            adjustDisplayForMode();
                        }
                        currentIFShiftValue = newIFSHiftValue;
                    }

                    // The sub-receiver IF shift is scaled the same way on every pass.
                    newIFSubShift = _parent.GetCurrentIFSubShift();
                    newIFSubShiftValue = Convert.ToDouble(newIFSubShift) / 1000.0;

                    // centerFrequency and currentfaFrequency are refreshed and updateCursors is
                    // called on every pass, whether or not anything changed. The cursors are
                    // therefore redrawn at the loop's rate.
                    centerFrequency = Convert.ToDouble(newfaFrequency);
                    centerFrequency = centerFrequency / 1000;

                    currentfaFrequency = newfaFrequency;

                    currentIFSHift = newIFShift;
                    updateCursors();


                    // A band change resizes the IC-9700 waterfall using the widths captured before
                    // the loop. It then stores the new band and redraws the cursors and band-edge
                    // markers.
                    if (newBand != currentBand)
                    {

                        if (icomModel == "IC-9700")
                        {
                            switch (newBand)
                            {
                                case "BN12":
                                    this.waterfall1.Width = scopeWidth;
                                    break;
                                case "BN13":
                                    this.waterfall1.Width = scopeWidth14_9;
                                    break;
                                case "BN14":
                                    this.waterfall1.Width = scopeWidth430;
                                    break;
                            }
                        }
                        // bandChange is set and cleared inside this block, so bandValue is rebuilt
                        // as "BN" followed by currentBand on every band change.
                        bandChange = true;
                        currentBand = newBand;
                        if (bandChange)
                        {
                            bandValue = "BN" + currentBand;
                            bandChange = false;
                        }
                        updateCursors();
                        updateBandMarkers();
                    }

                    // Cursors 3 to 5 and the second cursor link carry the VFO B passband. With
                    // split off, they take the VFO B color and are hidden only when
                    // showVFOBOnlyInSplit is set and the marker A button shows the selected color.
                    // With split on, they take the split color and are always shown.
                    if (newSplit != currentSplit)
                    {
                        if (newSplit == "OFF")
                        {
                            // Both passband colors come from settings strings parsed as HTML color
                            // notation by ColorTranslator.FromHtml.
                            scope1.CursorLinks[1].Selection.Brush.Color = ColorTranslator.FromHtml(Properties.Settings.Default.VFOBPassbandColor);
                            if (showVFOBOnlyInSplit && (mkrABTN.ForeColor == selectedButtonColor))
                            {
                                scope1.Cursors[3].Visible = false;
                                scope1.Cursors[4].Visible = false;
                                scope1.Cursors[5].Visible = false;
                                scope1.CursorLinks[1].Selection.Visible = false;
                            }
                            else
                            {
                                scope1.Cursors[3].Visible = true;
                                scope1.Cursors[4].Visible = true;
                                scope1.Cursors[5].Visible = true;
                                scope1.CursorLinks[1].Selection.Visible = true;
                            }

                        }
                        else
                        {
                            scope1.CursorLinks[1].Selection.Brush.Color = ColorTranslator.FromHtml(Properties.Settings.Default.SplitPassbandColor);
                            scope1.Cursors[3].Visible = true;
                            scope1.Cursors[4].Visible = true;
                            scope1.Cursors[5].Visible = true;
                            scope1.CursorLinks[1].Selection.Visible = true;
                        }
                        currentSplit = newSplit;
                    }
                    // The display is re-centered when the transverter offset changes while the
                    // transverter is on. It is re-centered again whenever the transverter is
                    // switched on or off, so the scope moves between offset and plain frequencies.
                    transverterStatus = _parent.GetTransverterStatus();
                    if (transverterStatus == true)
                    {
                        transverterOffset = _parent.GetTransverterOffset();
                        if (transverterOffset != oldTransverterOffset)
                        {
                            adjustDisplayForMode();
                            oldTransverterOffset = transverterOffset;
                        }
                    }
                    if (transverterStatus != oldTransverterStatus)
                    {
                        adjustDisplayForMode();
                        oldTransverterStatus = transverterStatus;
                    }
                    // A shutdown request returns at once and skips the scope-output shutdown and
                    // flag reset after the loop. Those steps only run when continuePollingRadio
                    // turns false.
                    if (shutdown == true)
                    {
                        return;
                    }
                }
                catch (Exception)
                {
                }
            }
            // On normal exit, this stops the radio's scope data output and clears
            // radioThreadRunning to mark the polling thread as finished.
            IcomBackEnd.Set_Scope_Data_Output("OFF");
            radioThreadRunning = false;
        }




        /// <summary>
        /// Displays a dialog that indicates that there was some kind of communications error.
        /// </summary>
        private void DisplayCommunicationsError(String message)
        {
            // When called from the polling thread, the method re-invokes itself on the UI thread.
            // Invoke blocks the caller until the dialog has been answered.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<String>(DisplayCommunicationsError), new object[] { message });
            }
            else
            {
                string caption = "Communications Error!";
                string msg = "Your connection has had more than 10 communications errors in a row. \r\n Do you wish to retry? If you select No the program will exit. \r\n If you are using the IcomRemoteUtility, please close it first.";
                // Yes zeroes the shared error counter, so counting starts over, and calls
                // Set_VFO_Mode on the backend. No ends the whole process with exit code 0.
                if (DialogResult.Yes == MessageBox.Show(this, msg, caption, MessageBoxButtons.YesNo,
                                                             MessageBoxIcon.Question))
                {
                    IcomBackEnd.networkError = 0;
                    IcomBackEnd.Set_VFO_Mode();
                }
                else
                {
                    Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// Uses the same InvokeRequired pattern, so it can be called from the polling thread. It
        /// sets the edge button caption, so "2" shows as "Edge 2".
        /// </summary>
        private void UpdateEdge(string edge)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<String>(UpdateEdge), new object[] { edge });
            }
            else
            {
                edgeBTN.Text = "Edge " + edge;
            }
        }

        /// <summary>
        /// Highlights exactly one of the eight span buttons with the selected color and Standard
        /// style, and gives the others the unselected color and Popup style. For example, 25000
        /// highlights span25BTN. A span outside the eight preset values leaves every button
        /// unchanged. The parameter shadows the span field.
        /// </summary>
        private void UpdateSpanIndicators(double span)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<double>(UpdateSpanIndicators), new object[] { span });
            }
            else
            {
                if (span == 2500)
                {
                    span2_5BTN.ForeColor = selectedButtonColor;
                    span2_5BTN.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    span5BTN.ForeColor = unselectedButtonColor;
                    span5BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span10BTN.ForeColor = unselectedButtonColor;
                    span10BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span25BTN.ForeColor = unselectedButtonColor;
                    span25BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span50BTN.ForeColor = unselectedButtonColor;
                    span50BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span100BTN.ForeColor = unselectedButtonColor;
                    span100BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span250BTN.ForeColor = unselectedButtonColor;
                    span250BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span500BTN.ForeColor = unselectedButtonColor;
                    span500BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                }
                else if (span == 5000)
                {
                    span2_5BTN.ForeColor = unselectedButtonColor;
                    span2_5BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span5BTN.ForeColor = selectedButtonColor;
                    span5BTN.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    span10BTN.ForeColor = unselectedButtonColor;
                    span10BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span25BTN.ForeColor = unselectedButtonColor;
                    span25BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span50BTN.ForeColor = unselectedButtonColor;
                    span50BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span100BTN.ForeColor = unselectedButtonColor;
                    span100BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span250BTN.ForeColor = unselectedButtonColor;
                    span250BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span500BTN.ForeColor = unselectedButtonColor;
                    span500BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                }
                else if (span == 10000)
                {
                    span2_5BTN.ForeColor = unselectedButtonColor;
                    span2_5BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span5BTN.ForeColor = unselectedButtonColor;
                    span5BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span10BTN.ForeColor = selectedButtonColor;
                    span10BTN.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    span25BTN.ForeColor = unselectedButtonColor;
                    span25BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span50BTN.ForeColor = unselectedButtonColor;
                    span50BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span100BTN.ForeColor = unselectedButtonColor;
                    span100BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span250BTN.ForeColor = unselectedButtonColor;
                    span250BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span500BTN.ForeColor = unselectedButtonColor;
                    span500BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                }
                else if (span == 25000)
                {
                    span2_5BTN.ForeColor = unselectedButtonColor;
                    span2_5BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span5BTN.ForeColor = unselectedButtonColor;
                    span5BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span10BTN.ForeColor = unselectedButtonColor;
                    span10BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span25BTN.ForeColor = selectedButtonColor;
                    span25BTN.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    span50BTN.ForeColor = unselectedButtonColor;
                    span50BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span100BTN.ForeColor = unselectedButtonColor;
                    span100BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span250BTN.ForeColor = unselectedButtonColor;
                    span250BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span500BTN.ForeColor = unselectedButtonColor;
                    span500BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                }
                else if (span == 50000)
                {
                    span2_5BTN.ForeColor = unselectedButtonColor;
                    span2_5BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span5BTN.ForeColor = unselectedButtonColor;
                    span5BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span10BTN.ForeColor = unselectedButtonColor;
                    span10BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span25BTN.ForeColor = unselectedButtonColor;
                    span25BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span50BTN.ForeColor = selectedButtonColor;
                    span50BTN.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    span100BTN.ForeColor = unselectedButtonColor;
                    span100BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span250BTN.ForeColor = unselectedButtonColor;
                    span250BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span500BTN.ForeColor = unselectedButtonColor;
                    span500BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                }
                else if (span == 100000)
                {
                    span2_5BTN.ForeColor = unselectedButtonColor;
                    span2_5BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span5BTN.ForeColor = unselectedButtonColor;
                    span5BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span10BTN.ForeColor = unselectedButtonColor;
                    span10BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span25BTN.ForeColor = unselectedButtonColor;
                    span25BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span50BTN.ForeColor = unselectedButtonColor;
                    span50BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span100BTN.ForeColor = selectedButtonColor;
                    span100BTN.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    span250BTN.ForeColor = unselectedButtonColor;
                    span250BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span500BTN.ForeColor = unselectedButtonColor;
                    span500BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                }
                else if (span == 250000)
                {
                    span2_5BTN.ForeColor = unselectedButtonColor;
                    span2_5BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span5BTN.ForeColor = unselectedButtonColor;
                    span5BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span10BTN.ForeColor = unselectedButtonColor;
                    span10BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span25BTN.ForeColor = unselectedButtonColor;
                    span25BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span50BTN.ForeColor = unselectedButtonColor;
                    span50BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span100BTN.ForeColor = unselectedButtonColor;
                    span100BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span250BTN.ForeColor = selectedButtonColor;
                    span250BTN.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    span500BTN.ForeColor = unselectedButtonColor;
                    span500BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                }
                else if (span == 500000)
                {
                    span2_5BTN.ForeColor = unselectedButtonColor;
                    span2_5BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span5BTN.ForeColor = unselectedButtonColor;
                    span5BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span10BTN.ForeColor = unselectedButtonColor;
                    span10BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span25BTN.ForeColor = unselectedButtonColor;
                    span25BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span50BTN.ForeColor = unselectedButtonColor;
                    span50BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span100BTN.ForeColor = unselectedButtonColor;
                    span100BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span250BTN.ForeColor = unselectedButtonColor;
                    span250BTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    span500BTN.ForeColor = selectedButtonColor;
                    span500BTN.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                }
            }
        }

        /// <summary>
        /// Sets the two band-edge markers from a "low-high" settings string chosen by the current
        /// band code. The text before the first hyphen goes to Markers[1] and the text after it to
        /// Markers[0], so "7000-7300" puts 7000 on Markers[1] and 7300 on Markers[0]. Band codes
        /// without a case, such as BN11 to BN15, leave both markers where they were.
        /// </summary>
        public void updateBandMarkers()
        {

            int hyphenPosition = 0;
            switch (currentBand)
            {
                case "BN00":
                    // If the setting holds no hyphen, IndexOf returns -1 and Substring throws
                    // ArgumentOutOfRangeException. When this method is called from radioInterface,
                    // that loop's catch absorbs the exception.
                    hyphenPosition = Properties.Settings.Default.BandEdge160m.IndexOf("-");
                    scope1.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge160m.Substring(0, hyphenPosition));
                    // Incrementing moves past the hyphen, so the upper edge is read from the next
                    // character to the end.
                    hyphenPosition++;
                    scope1.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge160m.Substring(hyphenPosition));
                    break;
                case "BN01":
                    hyphenPosition = Properties.Settings.Default.BandEdge80m.IndexOf("-");
                    scope1.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge80m.Substring(0, hyphenPosition));
                    hyphenPosition++;
                    scope1.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge80m.Substring(hyphenPosition));
                    break;
                case "BN02":
                    hyphenPosition = Properties.Settings.Default.BandEdge60m.IndexOf("-");
                    scope1.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge60m.Substring(0, hyphenPosition));
                    hyphenPosition++;
                    scope1.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge60m.Substring(hyphenPosition));
                    break;
                case "BN03":
                    hyphenPosition = Properties.Settings.Default.BandEdge40m.IndexOf("-");
                    scope1.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge40m.Substring(0, hyphenPosition));
                    hyphenPosition++;
                    scope1.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge40m.Substring(hyphenPosition));
                    break;
                case "BN04":
                    hyphenPosition = Properties.Settings.Default.BandEdge30m.IndexOf("-");
                    scope1.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge30m.Substring(0, hyphenPosition));
                    hyphenPosition++;
                    scope1.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge30m.Substring(hyphenPosition));
                    break;
                case "BN05":
                    hyphenPosition = Properties.Settings.Default.BandEdge20m.IndexOf("-");
                    scope1.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge20m.Substring(0, hyphenPosition));
                    hyphenPosition++;
                    scope1.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge20m.Substring(hyphenPosition));
                    break;
                case "BN06":
                    hyphenPosition = Properties.Settings.Default.BandEdge17m.IndexOf("-");
                    scope1.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge17m.Substring(0, hyphenPosition));
                    hyphenPosition++;
                    scope1.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge17m.Substring(hyphenPosition));
                    break;
                case "BN07":
                    hyphenPosition = Properties.Settings.Default.BandEdge15m.IndexOf("-");
                    scope1.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge15m.Substring(0, hyphenPosition));
                    hyphenPosition++;
                    scope1.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge15m.Substring(hyphenPosition));
                    break;
                case "BN08":
                    hyphenPosition = Properties.Settings.Default.BandEdge12m.IndexOf("-");
                    scope1.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge12m.Substring(0, hyphenPosition));
                    hyphenPosition++;
                    scope1.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge12m.Substring(hyphenPosition));
                    break;
                case "BN09":
                    hyphenPosition = Properties.Settings.Default.BandEdge10m.IndexOf("-");
                    scope1.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge10m.Substring(0, hyphenPosition));
                    hyphenPosition++;
                    scope1.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge10m.Substring(hyphenPosition));
                    break;
                case "BN10":
                    hyphenPosition = Properties.Settings.Default.BandEdge6m.IndexOf("-");
                    scope1.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge6m.Substring(0, hyphenPosition));
                    hyphenPosition++;
                    scope1.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge6m.Substring(hyphenPosition));
                    break;
                case "BN16":
                    hyphenPosition = Properties.Settings.Default.BandEdge2m.IndexOf("-");
                    scope1.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge2m.Substring(0, hyphenPosition));
                    hyphenPosition++;
                    scope1.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge2m.Substring(hyphenPosition));
                    break;
            }

        }

        /// <summary>
        /// Centers the scope's X axis with a half-width of span/1000, writing the axis tick limits
        /// and calling ZoomTo with the current Y limits. Any exception is swallowed by the empty
        /// catch, so a failure leaves the previous view in place.
        /// </summary>
        public void adjustDisplayForMode()
        {
            try
            {
                if (transverterStatus)
                {
                    // With the transverter on, the offset is divided by 1000 and added to the
                    // center. An offset of 400000 and a center of 28074 give 28474, shown as 28469
                    // to 28479 at span 5000.
                    double newCenterFrequency = transverterOffset / 1000 + centerFrequency;
                    ((DisplayAxis)((DataChart)scope1).XAxis).Min.Tick.Value = (newCenterFrequency - (span / 1000));
                    ((DisplayAxis)((DataChart)scope1).XAxis).Max.Tick.Value = (newCenterFrequency + (span / 1000));
                    scope1.ZoomTo((newCenterFrequency - (span / 1000)), (newCenterFrequency + (span / 1000)), currentScopeLowerY, currentScopeUpperY);

                    ((DisplayAxis)((DataChart)scope1).XAxis).Min.Tick.Value = (newCenterFrequency - (span / 1000));
                    ((DisplayAxis)((DataChart)scope1).XAxis).Max.Tick.Value = (newCenterFrequency + (span / 1000));
                }
                else
                {
                    ((DisplayAxis)((DataChart)scope1).XAxis).Min.Tick.Value = (centerFrequency - (span / 1000));
                    ((DisplayAxis)((DataChart)scope1).XAxis).Max.Tick.Value = (centerFrequency + (span / 1000));
                    // Without the transverter, the plain center is used. For example, a center of
                    // 14074 at span 25000 gives a range of 14049 to 14099.
                    scope1.ZoomTo((centerFrequency - (span / 1000)), (centerFrequency + (span / 1000)), currentScopeLowerY, currentScopeUpperY);

                    ((DisplayAxis)((DataChart)scope1).XAxis).Min.Tick.Value = (centerFrequency - (span / 1000));
                    ((DisplayAxis)((DataChart)scope1).XAxis).Max.Tick.Value = (centerFrequency + (span / 1000));
                }
            }
            catch { }
        }

        /// <summary>
        /// Maps span to a cursor offset, stores it in the cursorOffset field and returns it. Spans
        /// from 25000 to 500000 get 0.05 up to 0.8, with larger spans giving larger offsets. Any
        /// other span, including the smaller presets, gives 0.03. For example, span 100000 returns
        /// 0.2.
        /// </summary>
        private double GetCursorOffset()
        {
            if (span == 500000)
            {
                cursorOffset = 0.8;
            }
            else if (span == 250000)
            {
                cursorOffset = 0.5;
            }
            else if (span == 100000)
            {
                cursorOffset = 0.2;
            }
            else if (span == 50000)
            {
                cursorOffset = 0.1;
            }
            else if (span == 25000)
            {
                cursorOffset = 0.05;
            }
            else
            {
                cursorOffset = 0.03;
            }
            return cursorOffset;
        }
    }
}
