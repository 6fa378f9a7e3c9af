/*
 * Event handlers for the main form's menus, keys, sliders and chart. They keep the UI, the saved
 * settings and the transceiver in step. Key handlers send the saved F1–F8 macros to the tuner and
 * key the transmitter on and off with the space bar. Slider and resize handlers recompute
 * BlockSize, bufferLength and the chart trace width, then refill the waterfall from traceBufferA,
 * so the waterfall depends on those fields being set first. OnProcessRealData2 gathers ten
 * incoming audio blocks into fftInputBuffer and passes on one block of every tenth sample.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Mitov.SignalLab;
using NAudio.Wave;
using NAudio.CoreAudioApi;
using Newtonsoft.Json;
using Mitov;
using NAudio.CoreAudioApi.Interfaces;
using FTD3XX_NET;
using AudioSwitcher.AudioApi.CoreAudio;
using Properties = WelveTor.Properties;


namespace RadioControl
{
    public partial class MainForm7 : Form
    {
        /// <summary>
        /// Ticks the tune-step menu item that matches the saved increment for the current mode. Six
        /// StringTable mode entries use TuneIncrementVoice and every other mode uses
        /// TuneIncrementDigital. A saved value not listed in the switch leaves every check as it
        /// was.
        /// </summary>
        private void ApplyTuneIncrementChecks(object sender, EventArgs e)
        {
            // This starting value is always replaced by one of the two settings below, so it never
            // reaches the switch.
            int increment = 100;
            if (currentMode == StringTable.Get(7205) || currentMode == StringTable.Get(7439) || currentMode == StringTable.Get(8365) || currentMode == StringTable.Get(8370) || currentMode == StringTable.Get(42783) || currentMode == StringTable.Get(21357))
            {
                increment = Properties.Settings.Default.TuneIncrementVoice;
            }
            else
            {
                increment = Properties.Settings.Default.TuneIncrementDigital;
            }
            // Each case sets all eight items explicitly, so the previously checked step is cleared
            // in the same pass.
            switch (increment)
            {
                case 1:
                    step1MenuItem.Checked = true;
                    step10MenuItem.Checked = false;
                    step500MenuItem.Checked = false;
                    step100MenuItem.Checked = false;
                    step1000MenuItem.Checked = false;
                    step5000MenuItem.Checked = false;
                    step9000MenuItem.Checked = false;
                    step10000MenuItem.Checked = false;
                    break;
                case 10:
                    step1MenuItem.Checked = false;
                    step10MenuItem.Checked = true;
                    step500MenuItem.Checked = false;
                    step100MenuItem.Checked = false;
                    step1000MenuItem.Checked = false;
                    step5000MenuItem.Checked = false;
                    step9000MenuItem.Checked = false;
                    step10000MenuItem.Checked = false;
                    break;
                case 50:
                    step1MenuItem.Checked = false;
                    step10MenuItem.Checked = false;
                    step500MenuItem.Checked = false;
                    step100MenuItem.Checked = false;
                    step1000MenuItem.Checked = false;
                    step5000MenuItem.Checked = false;
                    step9000MenuItem.Checked = false;
                    step10000MenuItem.Checked = false;
                    break;
                case 100:
                    step1MenuItem.Checked = false;
                    step10MenuItem.Checked = false;
                    step500MenuItem.Checked = false;
                    step100MenuItem.Checked = true;
                    step1000MenuItem.Checked = false;
                    step5000MenuItem.Checked = false;
                    step9000MenuItem.Checked = false;
                    step10000MenuItem.Checked = false;
                    break;
                case 500:
                    step1MenuItem.Checked = false;
                    step10MenuItem.Checked = false;
                    step500MenuItem.Checked = true;
                    step100MenuItem.Checked = false;
                    step1000MenuItem.Checked = false;
                    step5000MenuItem.Checked = false;
                    step9000MenuItem.Checked = false;
                    step10000MenuItem.Checked = false;
                    break;
                case 1000:
                    step1MenuItem.Checked = false;
                    step10MenuItem.Checked = false;
                    step500MenuItem.Checked = false;
                    step100MenuItem.Checked = false;
                    step1000MenuItem.Checked = true;
                    step5000MenuItem.Checked = false;
                    step9000MenuItem.Checked = false;
                    step10000MenuItem.Checked = false;
                    break;
                case 5000:
                    step1MenuItem.Checked = false;
                    step10MenuItem.Checked = false;
                    step500MenuItem.Checked = false;
                    step100MenuItem.Checked = false;
                    step1000MenuItem.Checked = false;
                    step5000MenuItem.Checked = true;
                    step9000MenuItem.Checked = false;
                    step10000MenuItem.Checked = false;
                    break;
                case 9000:
                    step1MenuItem.Checked = false;
                    step10MenuItem.Checked = false;
                    step500MenuItem.Checked = false;
                    step100MenuItem.Checked = false;
                    step1000MenuItem.Checked = false;
                    step5000MenuItem.Checked = false;
                    step9000MenuItem.Checked = true;
                    step10000MenuItem.Checked = false;
                    break;
                case 10000:
                    step1MenuItem.Checked = false;
                    step10MenuItem.Checked = false;
                    step500MenuItem.Checked = false;
                    step100MenuItem.Checked = false;
                    step1000MenuItem.Checked = false;
                    step5000MenuItem.Checked = false;
                    step9000MenuItem.Checked = false;
                    step10000MenuItem.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Shows or hides marker group 1, which carries the crosshair, and stores the choice in
        /// MouseCursorEnabled. dataReady is set to match the checkbox.
        /// </summary>
        private void ToggleMarkerCrosshair(object sender, EventArgs e)
        {
            if (markerCheckBox.Checked)
            {
                chart.MarkerGroups[1].Visible = true;
                dataReady = true;
                Properties.Settings.Default.MouseCursorEnabled = true;
                // ColorTranslator.FromHtml parses the saved colour string, such as "#FF0000" or a
                // named colour. The same colour is applied to all four crosshair lines, so they
                // always match.
                chart.MarkerGroups[1].CrosshairLines.Right.Pen.Color = ColorTranslator.FromHtml(Properties.Settings.Default.CrosshairColor);
                chart.MarkerGroups[1].CrosshairLines.Left.Pen.Color = ColorTranslator.FromHtml(Properties.Settings.Default.CrosshairColor);
                chart.MarkerGroups[1].CrosshairLines.Top.Pen.Color = ColorTranslator.FromHtml(Properties.Settings.Default.CrosshairColor);
                chart.MarkerGroups[1].CrosshairLines.Bottom.Pen.Color = ColorTranslator.FromHtml(Properties.Settings.Default.CrosshairColor);
            }
            else
            {
                chart.MarkerGroups[1].Visible = false;
                dataReady = false;
                Properties.Settings.Default.MouseCursorEnabled = false;
            }
            // Saving outside the branches means both turning the crosshair on and turning it off
            // persist.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Handles F1–F8 by sending the matching saved macro to the tuner. A macro is sent only if
        /// its last character equals StringTable entry 5796. With SpaceBarTransmit enabled, Space
        /// sends the transmit-on status and marks the key as handled.
        /// </summary>
        private void OnFunctionKeyMacro(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                try
                {
                    // For an empty macro, Substring(-1, 1) throws ArgumentOutOfRangeException, and
                    // a null macro throws NullReferenceException. The catch swallows both, so an
                    // unset key does nothing.
                    string macro = Properties.Settings.Default.F1Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                    {
                        tuner.SendCommand(macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F2)
            {
                try
                {
                    string macro = Properties.Settings.Default.F2Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                    {
                        tuner.SendCommand(macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                try
                {
                    string macro = Properties.Settings.Default.F3Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                    {
                        tuner.SendCommand(macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F4)
            {
                try
                {
                    string macro = Properties.Settings.Default.F4Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                    {
                        tuner.SendCommand(macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                try
                {
                    string macro = Properties.Settings.Default.F5Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                    {
                        tuner.SendCommand(macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F6)
            {
                try
                {
                    string macro = Properties.Settings.Default.F6Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                    {
                        tuner.SendCommand(macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F7)
            {
                try
                {
                    string macro = Properties.Settings.Default.F7Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                    {
                        tuner.SendCommand(macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.F8)
            {
                try
                {
                    string macro = Properties.Settings.Default.F8Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                    {
                        tuner.SendCommand(macro);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.Space)
            {
                if (Properties.Settings.Default.SpaceBarTransmit)
                {
                    string response = DeviceCommands.WriteTransceiverStatus(StringTable.Get(18840));   //PTT - On
                    // Marking the key handled stops the focused control from also acting on the
                    // space press.
                    e.Handled = true;
                }
            }
        }

        private void OpenHelpLink(object sender, EventArgs e)
        {
            // Opens the help target held in StringTable entry 148751.
            System.Diagnostics.Process.Start(StringTable.Get(148751));
        }

        /// <summary>
        /// Dragging voiceSlider sets the upper bound of the waterfall level axis.
        /// </summary>
        private void OnAxisMaxScroll(object sender, ScrollEventArgs e)
        {
            WaterfallPlot.Levels.Axis.Max = Convert.ToDouble(voiceSlider.Value);
        }

        /// <summary>
        /// Waterfall settings are saved for the current FrequencyText on both press and release of
        /// the refresh control.
        /// </summary>
        private void OnRefreshMouseDown(object sender, MouseEventArgs e)
        {
            SaveWaterfallSettings(FrequencyText);
        }

        /// <summary>
        /// Dragging digitalSlider sets the lower bound of the waterfall level axis.
        /// </summary>
        private void OnAxisMinScroll(object sender, ScrollEventArgs e)
        {
            WaterfallPlot.Levels.Axis.Min = Convert.ToDouble(digitalSlider.Value);
        }

        private void OnRefreshMouseUp(object sender, MouseEventArgs e)
        {
            SaveWaterfallSettings(FrequencyText);
        }

        /// <summary>
        /// Maps the slider inversely to the waterfall row count. For example, value 0 gives 1088,
        /// value 512 gives 576 and value 1024 gives 64. During the drag only the axis sample count
        /// changes, and debugEnabled is held true.
        /// </summary>
        private void OnSampleScrollChanged(object sender, EventArgs e)
        {
            try
            {
                BlockSize = 1024 - SampleSlider.Value + 64;
                WaterfallPlot.XAxis.Samples = BlockSize;
                debugEnabled = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// On release the same mapping is applied, debugEnabled is cleared and the data is rebuilt,
        /// so the waterfall is only refilled once per drag.
        /// </summary>
        private void OnSampleScrollReleased(object sender, MouseEventArgs e)
        {
            try
            {
                BlockSize = 1024 - SampleSlider.Value + 64;
                debugEnabled = false;
                RebuildWaterfallData();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clears the waterfall and adds BlockSize rows, each holding the first bufferLength values
        /// of traceBufferA. The result is a uniform history with exactly as many rows as the X axis
        /// expects.
        /// </summary>
        private void RebuildWaterfallData()
        {
            WaterfallPlot.Data.Clear();
            // Samples is set before refilling so the axis and the number of added rows agree. For
            // example, BlockSize 576 adds 576 identical rows.
            WaterfallPlot.XAxis.Samples = BlockSize;
            for (int i = 0; i < BlockSize; i++)
            {
                WaterfallPlot.Data.AddData(traceBufferA, 0, bufferLength);
            }
        }


        /// <summary>
        /// Does the same rebuild as RebuildWaterfallData, but as a directly wired event handler.
        /// </summary>
        private void ResetWaterfallData(object sender, EventArgs e)
        {
            WaterfallPlot.Data.Clear();
            WaterfallPlot.XAxis.Samples = BlockSize;
            for (int i = 0; i < BlockSize; i++)
            {
                WaterfallPlot.Data.AddData(traceBufferA, 0, bufferLength);
            }
        }

        /// <summary>
        /// Sends the transmit-off status when Space is released, but only while SpaceBarTransmit is
        /// enabled. This pairs with the key-down handler below.
        /// </summary>
        private void OnSpaceKeyUpTransmit(object sender, KeyEventArgs e)
        {
            if (Properties.Settings.Default.SpaceBarTransmit)
            {
                if (e.KeyCode == Keys.Space)
                {
                    string response = DeviceCommands.WriteTransceiverStatus(StringTable.Get(18922));   //PTT - Off
                }
            }
        }

        /// <summary>
        /// Sends the transmit-off status on Space release without checking SpaceBarTransmit.
        /// </summary>
        private void OnSpaceKeyReleased(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                string response = DeviceCommands.WriteTransceiverStatus(StringTable.Get(18922));   //PTT - Off
            }
        }

        /// <summary>
        /// Sends the transmit-on status when Space is pressed with SpaceBarTransmit enabled. The
        /// press is marked handled so the focused control ignores it.
        /// </summary>
        private void OnSpaceKeyDownTransmit(object sender, KeyEventArgs e)
        {
            if (Properties.Settings.Default.SpaceBarTransmit)
            {
                if (e.KeyCode == Keys.Space)
                {
                    string response = DeviceCommands.WriteTransceiverStatus(StringTable.Get(18840));   //PTT - On
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// isMuted acts as the flag for the ReferenceLevelForm being open. A second request is
        /// ignored once a form has been created, because nothing in this file clears the flag.
        /// </summary>
        private void ShowSecondaryWindow(object sender, EventArgs e)
        {
            if (!isMuted)
            {
                secondaryForm = new ReferenceLevelForm(this);
                secondaryForm.Show();
                isMuted = true;
            }
        }

        /// <summary>
        /// Mirrors ExtraCheckBox into isLogScale and into the open ReferenceLevelForm's checkbox.
        /// When checked, selectedChannel takes the negated UDP_ReferenceLevel setting, so 30
        /// becomes -30.
        /// </summary>
        private void OnReferenceLevelToggled(object sender, EventArgs e)
        {
            if (ExtraCheckBox.Checked)
            {
                selectedChannel = Properties.Settings.Default.UDP_ReferenceLevel * -1;
                isLogScale = true;
                // secondaryForm exists only after ShowSecondaryWindow has run, so the form's
                // checkbox is touched only when isMuted is true.
                if (isMuted)
                {
                    secondaryForm.ReferenceCheckBox.Checked = true;
                }
            }
            else
            {
                isLogScale = false;
                if (isMuted)
                {
                    secondaryForm.ReferenceCheckBox.Checked = false;
                }
            }
        }

        /// <summary>
        /// Sets StatusLabelText and recentres the chart X axis on centerFrequency. For sampling
        /// rates 2000000 and 250000 the frequency is also re-applied through UpdateFrequency first.
        /// </summary>
        private void UpdateXAxisRange(object sender, EventArgs e)
        {
            statusLabelText = StringTable.Get(50546);
            if (samplingRate == 2000000 || samplingRate == 250000)
            {
                UpdateFrequency(Convert.ToString(centerFrequency));
            }
            // The half-width is samplingRate / 2000, and the range is shifted by centerOffset plus
            // channelOffset. For example, samplingRate 2000000, centre 14000 and zero offsets give
            // an axis from 13000 to 15000.
            chart.XAxis.Min.Tick.Value = centerFrequency - samplingRate / 2000 + (centerOffset + channelOffset);
            chart.XAxis.Max.Tick.Value = centerFrequency + samplingRate / 2000 + (centerOffset + channelOffset);
        }

        /// <summary>
        /// Identical to UpdateXAxisRange apart from the status text it sets.
        /// </summary>
        private void UpdateXAxisRangeAlt(object sender, EventArgs e)
        {
            statusLabelText = StringTable.Get(50559);
            if (samplingRate == 2000000 || samplingRate == 250000)
            {
                UpdateFrequency(Convert.ToString(centerFrequency));
            }
            chart.XAxis.Min.Tick.Value = centerFrequency - samplingRate / 2000 + (centerOffset + channelOffset);
            chart.XAxis.Max.Tick.Value = centerFrequency + samplingRate / 2000 + (centerOffset + channelOffset);
        }

        /// <summary>
        /// Sets the flag that ApplyResizeLayout checks, so the layout is only recalculated after
        /// this handler has run.
        /// </summary>
        private void MarkResizePending(object sender, EventArgs e)
        {
            isStopping = true;
        }

        /// <summary>
        /// When flagged, recomputes the trace width and bufferLength from the zoomed span and the
        /// plot width. The flag is then always cleared, so a second call without a new mark skips
        /// the calculation.
        /// </summary>
        private void ApplyResizeLayout(object sender, EventArgs e)
        {
            if (isStopping)
            {
                // 78 pixels of the chart width are excluded from the plot area.
                double plotWidth = chart.Size.Width - 78;
                // The zoom span is scaled by 1000 before being divided by a per-rate constant and
                // the plot width. The result, ratio, is data units per pixel.
                double span = (chart.XAxis.Zooming.Max - chart.XAxis.Zooming.Min) * 1000;
                double ratio = 0;

                if (samplingRate == 3072000)
                {
                    ratio = span / 187.5 / plotWidth;
                    // When ratio is between 0 and 1, the line width is 1/ratio + 1, rounded. For
                    // example, ratio 0.25 gives width 5. Any other ratio, including 0, falls back
                    // to width 2.
                    if (ratio > 0 && ratio < 1)
                    { chart.ChannelLinks[0].Width = Convert.ToInt32(1 / ratio + 1); }
                    else
                    { chart.ChannelLinks[0].Width = 2; }
                }
                else if (samplingRate == 250000)
                {
                    ratio = span / 15.285789 / plotWidth;
                    if (ratio > 0 && ratio < 1)
                    { chart.ChannelLinks[0].Width = Convert.ToInt32(1 / ratio + 1); }
                    else
                    { chart.ChannelLinks[0].Width = 2; }
                }
                else if (samplingRate == 1920000)
                {
                    ratio = span / 117.1875 / plotWidth;

                    if (ratio > 0 && ratio < 1)
                    { chart.ChannelLinks[0].Width = Convert.ToInt32(1 / ratio + 1); }
                    else
                    { chart.ChannelLinks[0].Width = 2; }
                }
                else
                {
                    ratio = span / 11.71875 / plotWidth;

                    if (ratio > 0 && ratio < 1)
                    { chart.ChannelLinks[0].Width = Convert.ToInt32(1 / ratio + 1); }
                    else
                    { chart.ChannelLinks[0].Width = 2; }
                }

                // bufferLength is SamplesPerFrame / ratio, capped at 16384. With ratio 0 the
                // double division gives infinity, which the cap catches.
                if (SamplesPerFrame / ratio > 16384)
                {
                    bufferLength = 16384;
                }
                else
                {
                    bufferLength = SamplesPerFrame / ratio;
                }
                debugEnabled = true;
            }
            isStopping = false;

            // bufferLocked is dropped while traceBufferB and chart channel 2 are emptied, then set
            // again. Only as many values as the new bufferLength are cleared.
            if (bufferLocked)
            {
                bufferLocked = false;
                Array.Clear(traceBufferB, 0, Convert.ToInt32(bufferLength));
                chart.Channels[2].Data.Clear();
                bufferLocked = true;
            }
        }

        /// <summary>
        /// Each call must deliver at least 16384 samples, or Array.Copy throws. Blocks are placed
        /// at bufferIndex × 16384 in fftInputBuffer, so index 3 lands at offset 49152. On the tenth
        /// block, every tenth sample of the 163840 collected is copied out, giving 16384 samples.
        /// That block is sent on, so output occurs once per ten inputs.
        /// </summary>
        private void OnProcessRealData2(object sender, ProcessRealNotifyArgs args)
        {
            // Output is suppressed until a decimated block is ready in the reassigned buffer.
            args.SendOutputData = false;
            leftChannelBuffer = args.InBuffer;
            double[] samples = leftChannelBuffer.ToArray();
            Array.Copy(samples, 0, fftInputBuffer, bufferIndex * 16384, 16384);
            bufferIndex++;
            if (bufferIndex == 10)
            {
                // The index is reset before decimating, so the next call starts filling from
                // offset 0 again.
                bufferIndex = 0;
                int target = 0;
                // The source steps by 10 from 0 to 163830, which is 16384 iterations. decimated
                // must therefore hold at least 16384 values.
                for (int source = 0; source < 163840; source = source + 10)
                {
                    decimated[target] = fftInputBuffer[source];
                    target++;
                }
                // The decimated block replaces the input buffer's contents, and setting
                // SendOutputData passes it downstream.
                leftChannelBuffer.Assign(decimated);
                args.SendOutputData = true;
            }
        }
    }
}
