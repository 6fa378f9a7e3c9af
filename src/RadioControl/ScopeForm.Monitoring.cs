/*
 * Polls the radio data source on the calling thread and keeps the spectrum scope's axes, cursors,
 * passband colours and per-setting waterfall ranges in step with it. StartMonitoring first blocks
 * until the data source reports it is initialized. It then reads one snapshot of radio state into
 * the form's fields and sets the starting axis span and zoom. Next it loops while
 * autoUpdateEnabled is set, re-reading that state on each pass where ComPortName contains a
 * looked-up text. Whenever a value differs from the one last recorded, it calls UpdateTimeWindow,
 * PositionCursors or the waterfall range save and load. When the loop ends it clears isConnected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class ScopeForm : Form
    {









        /// <summary>
        /// Blocks its caller until autoUpdateEnabled is cleared; each pass sleeps 50 ms, plus
        /// another 200 ms when the port check matches.
        /// </summary>
        public void StartMonitoring()
        {
            // Waits with no timeout, so if the data source never reports initialized this call
            // never returns.
            while (!dataSource.IsInitialized())
            {
                System.Threading.Thread.Sleep(200);
            }


            ChannelMode = WelveTor.Properties.Settings.Default.K3Scope;
            string frequency = dataSource.GetFrequency();
            string alternateFrequency = dataSource.GetAlternateFrequency();
            cwSideTone = dataSource.GetCwSideTone();
            filterWidth = dataSource.GetFilterWidth();
            modeText = filterWidth;
            // This local is read once here and then refreshed inside the loop.
            string subFilterWidth = dataSource.GetSubFilterWidth();
            ifShift = dataSource.GetIfShift();
            subIfShift = dataSource.GetSubIfShift();
            activeBand = dataSource.GetActiveBand();
            CurrentBand = StringTable.GetString(76083);

            // Loads the range filed under the CurrentBand value set just above, before the band
            // markers are drawn.
            LoadWaterfallRange(StringTable.GetString(76092));

            UpdateBandMarkers();
            vfoAMode = dataSource.GetMode();
            frequencyOffset = 0;
            commandQueue = logFilePath.Split(new char[]
            {
                ','
            });
            BandwidthHz = 3072;
            // The frequency string is scaled down by 1000, so "14074000" gives 14074.
            CenterFrequency = Convert.ToDouble(frequency) / 1000.0;

            // The span is the centre plus or minus samplingRate/2000, shifted by both offsets. For
            // example, a samplingRate of 48000 with centre 14074 and zero offsets gives 14050 to
            // 14098.
            spectrumScope.XAxis.Min.Tick.Value = CenterFrequency - (samplingRate / 2000d) + (frequencyOffset + appliedRitOffset);
            spectrumScope.XAxis.Max.Tick.Value = CenterFrequency + (samplingRate / 2000d) + (frequencyOffset + appliedRitOffset);
            // The horizontal zoom is the centre plus or minus BandwidthHz/2.0, which is 1536 with
            // the 3072 set above.
            spectrumScope.ZoomTo(CenterFrequency - BandwidthHz / 2.0, CenterFrequency + BandwidthHz / 2.0, Convert.ToDouble(commandQueue[2]), Convert.ToDouble(commandQueue[3]));
            spectrumScope.ZoomTo(CenterFrequency - BandwidthHz / 2.0, CenterFrequency + BandwidthHz / 2.0, Convert.ToDouble(commandQueue[2]), Convert.ToDouble(commandQueue[3]));
            lastPassbandSelection = StringTable.GetString(124804);
            UpdateTimeWindow();

            while (autoUpdateEnabled)
            {
                System.Threading.Thread.Sleep(50);
                // When the port name does not match, the pass only sleeps and no state is read.
                if (ComPortName.Contains(StringTable.GetString(148633)))
                {
                    System.Threading.Thread.Sleep(200);
                    frequency = dataSource.GetFrequency();
                    // pendingFrequency is tracked only in this one ChannelMode.
                    if (ChannelMode == StringTable.GetString(45939) && pendingFrequency != frequency)
                    {
                        pendingFrequency = frequency;
                    }
                    alternateFrequency = dataSource.GetAlternateFrequency();
                    filterWidth = dataSource.GetFilterWidth();
                    modeText = filterWidth;
                    cwSideTone = dataSource.GetCwSideTone();
                    splitStatus = dataSource.GetSplitStatus();
                    activeBand = dataSource.GetActiveBand();
                    vfoAMode = dataSource.GetMode();
                    subMode = dataSource.GetSubMode();
                    subFilterWidth = dataSource.GetSubFilterWidth();
                    lastSubFilterWidth = subFilterWidth;
                    if (frequency != lastFrequency)
                    {
                        if (ChannelMode == StringTable.GetString(45939))
                        {
                            // The value sent is the frequency plus 10000, so "14074000" sends
                            // "14084000".
                            defaultGain = Convert.ToDouble(frequency) + 10000d;
                            string requestText = Convert.ToString(defaultGain);
                            actionRunner.SendRequest(requestText);
                        }
                        CenterFrequency = Convert.ToDouble(frequency) / 1000.0;
                        currentMode = vfoAMode;
                        // In this axis mode the time window is redrawn on every frequency change.
                        if (axisLabel == StringTable.GetString(50546))
                        {
                            UpdateTimeWindow();
                        }
                        if (axisLabel == StringTable.GetString(50559))
                        {
                            // In this axis mode the axis is only re-centred once the centre leaves
                            // the visible range. This keeps the view steady while tuning inside
                            // it.
                            if (CenterFrequency > spectrumScope.XAxis.Max.Tick.Value || CenterFrequency < spectrumScope.XAxis.Min.Tick.Value)
                            {
                                spectrumScope.XAxis.Min.Tick.Value = CenterFrequency - (samplingRate / 2000d) + (frequencyOffset + appliedRitOffset);
                                spectrumScope.XAxis.Max.Tick.Value = CenterFrequency + (samplingRate / 2000d) + (frequencyOffset + appliedRitOffset);
                                UpdateTimeWindow();
                            }
                        }
                        lastFrequency = frequency;
                        this.PositionCursors();


                        // The buffer and channel 2 data are cleared only while bufferLocked is
                        // set. The flag is dropped during the clear and restored afterwards.
                        if (bufferLocked)
                        {
                            bufferLocked = false;
                            Array.Clear(SampleBuffer, 0, Convert.ToInt32(bufferLength));
                            spectrumScope.Channels[2].Data.Clear();
                            bufferLocked = true;
                        }

                    }
                    // digitalFrequency holds the alternate frequency scaled by 1000, and
                    // frequencyText keeps the raw string for the next comparison.
                    if (alternateFrequency != frequencyText || lastSubFilterWidth != subFilterWidth)
                    {
                        digitalFrequency = Convert.ToDouble(alternateFrequency) / 1000.0;
                        frequencyText = alternateFrequency;
                        lastSubFilterWidth = subFilterWidth;
                        this.PositionCursors();
                    }

                    // A frequency change already copies vfoAMode into currentMode. So this block
                    // runs only when the mode changes in a pass where the frequency did not.
                    if (vfoAMode != currentMode)
                    {
                        filterWidth = dataSource.GetFilterWidth();
                        modeText = filterWidth;
                        ifShift = dataSource.GetIfShift();
                        subIfShift = dataSource.GetSubIfShift();
                        currentMode = vfoAMode;
                        if (axisLabel == StringTable.GetString(50546))
                        {
                            UpdateTimeWindow();
                        }
                        this.PositionCursors();
                    }
                    // The IF shift is re-read on every pass. The time window is redrawn only when
                    // the scaled value differs from the last one recorded.
                    ifShift = dataSource.GetIfShift();
                    channelOffset = Convert.ToDouble(ifShift) / 1000.0;
                    if (lastVfoFrequencyMHz != channelOffset)
                    {
                        if (axisLabel == StringTable.GetString(50546))
                        {
                            UpdateTimeWindow();
                        }
                        lastVfoFrequencyMHz = channelOffset;
                    }

                    // These values are refreshed unconditionally on every pass, and the cursors
                    // are repositioned each time.
                    subIfShift = dataSource.GetSubIfShift();
                    secondaryFrequencyMHz = Convert.ToDouble(subIfShift) / 1000.0;
                    CenterFrequency = Convert.ToDouble(frequency) / 1000.0;
                    lastFrequency = frequency;
                    keyerText = ifShift;
                    this.PositionCursors();

                    // On a gain change the range for the old setting is saved under the old
                    // CurrentBand before CurrentBand is updated, and the range for the new
                    // setting is then loaded; swapping these steps would file the ranges under the
                    // wrong setting.
                    if (activeBand != CurrentBand)
                    {
                        // The gain is sent on a setting change only when isSaving is set and axis
                        // labels are hidden.
                        if (isSaving)
                        {
                            if (!ShowAxisLabels)
                            {
                                SendGainForScope();
                            }
                        }
                        isFrozen = true;
                        SaveWaterfallRange(StringTable.GetString(76092));
                        CurrentBand = activeBand;
                        if (isFrozen)
                        {
                            // ipAddressText becomes a looked-up prefix followed by the new
                            // CurrentBand.
                            ipAddressText = StringTable.GetString(76103) + CurrentBand;
                            isFrozen = false;
                        }
                        LoadWaterfallRange(StringTable.GetString(76092));
                        this.PositionCursors();
                        this.UpdateBandMarkers();
                    }
                    // The time window is redrawn for a changed OffsetDb only in one axis mode, but
                    // the new offset is recorded in every mode. It also feeds the axis span
                    // whenever that span is recomputed.
                    if (OffsetDb != appliedRitOffset)
                    {
                        appliedRitOffset = OffsetDb;
                        if (axisLabel == StringTable.GetString(50546))
                        {
                            UpdateTimeWindow();
                        }
                    }

                    if (splitStatus != lastPassbandSelection)
                    {

                        // One split status colours the second passband with VFOBPassbandColor and
                        // may hide cursors 3 to 5 and the selection. Any other status uses
                        // SplitPassbandColor and always shows them.
                        if (splitStatus == StringTable.GetString(18625))
                        {

                            this.spectrumScope.CursorLinks[1].Selection.Brush.Color = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.VFOBPassbandColor);

                            // The cursors are hidden only when IsVerbose is set and ModeButton
                            // currently shows activeColor.
                            if (this.IsVerbose && this.ModeButton.ForeColor == activeColor)
                            {
                                this.spectrumScope.Cursors[3].Visible = false;
                                this.spectrumScope.Cursors[4].Visible = false;
                                this.spectrumScope.Cursors[5].Visible = false;

                                this.spectrumScope.CursorLinks[1].Selection.Visible = false;
                            }
                            else
                            {
                                this.spectrumScope.Cursors[3].Visible = true;
                                this.spectrumScope.Cursors[4].Visible = true;
                                this.spectrumScope.Cursors[5].Visible = true;

                                this.spectrumScope.CursorLinks[1].Selection.Visible = true;
                            }
                        }
                        else
                        {

                            this.spectrumScope.CursorLinks[1].Selection.Brush.Color = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.SplitPassbandColor);

                            this.spectrumScope.Cursors[3].Visible = true;
                            this.spectrumScope.Cursors[4].Visible = true;
                            this.spectrumScope.Cursors[5].Visible = true;

                            this.spectrumScope.CursorLinks[1].Selection.Visible = true;
                        }

                        // The status is recorded so the colours and visibility are applied once
                        // per change rather than on every pass.
                        lastPassbandSelection = splitStatus;
                    }
                    // While the transverter is active its offset is watched, and a change to either
                    // the offset or the active state redraws the time window once and records the
                    // new value.
                    this.transverterActive = this.dataSource.IsTransverterActive();
                    if (this.transverterActive)
                    {
                        this.transverterOffset = this.dataSource.GetTransverterOffset();
                        if (this.transverterOffset != this.lastTransverterOffset)
                        {
                            this.UpdateTimeWindow();
                            this.lastTransverterOffset = this.transverterOffset;
                        }
                    }
                    // isTraceVisible serves as the last-seen transverter state. Turning the
                    // transverter on or off redraws the time window once.
                    if (this.transverterActive != this.isTraceVisible)
                    {
                        this.UpdateTimeWindow();
                        this.isTraceVisible = this.transverterActive;
                    }

                }
            }
            // isConnected is cleared only after autoUpdateEnabled stops the loop.
            this.isConnected = false;

        }
    }
}
