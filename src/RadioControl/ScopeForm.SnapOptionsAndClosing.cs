/*
 * Snapping moves the centre frequency to the next or previous half-kHz step, retunes the device in
 * Hz and reframes the spectrum axis around the new centre. The QSY toggles store each mode
 * family's snap choice in a string field and in the settings, and UpdateQsyCheckboxes rebuilds the
 * menu check marks from those strings. IsDebugMode is shared: OpenOptionsForm sets it when it
 * creates the options form, and OnFormClosing reads it to close that form. The closing handler
 * switches the band scope off, stops the connections, timers and receive thread, and copies form
 * state into the settings before the final Save. UpdateDisplayRange throttles sends with a
 * countdown and uses GetBinSize to turn the clamped zoom range into a slice of spectrum bins.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Mitov;
using Mitov.PlotLab;
using System.Net.Sockets;
using System.Data.SQLite;
using FTD3XX_NET;
using System.Runtime.InteropServices;
using System.CodeDom;
using System.ServiceProcess;
using Microsoft.Win32;
using System.Speech.Synthesis;
using NAudio.CoreAudioApi;
using NAudio.Wave;
using System.Net.NetworkInformation;
using NAudio.CoreAudioApi.Interfaces;
using System.Diagnostics.Eventing.Reader;
using System.Media;
using Newtonsoft.Json;

namespace RadioControl
{
    public partial class ScopeForm : Form
    {

        private void ZoomInStep(object sender, EventArgs e) // Snap Cursor 1 Up
        {
            // In this routine we look at cursor 1's value, which is in kHz.
            // We round up to the next half or whole kHz and move the cursor there.

            double c1Value = CenterFrequency; // First we get cursor 1's value...

            // For a positive frequency Floor and Truncate give the same whole kHz, so c1remainder
            // is the fractional part; 3998.5 gives 0.5.
            double c1remainder = c1Value - Math.Floor(c1Value);
            double c1wholeNumber = Math.Truncate(c1Value); // ... and get the whole number before the decimal point, which is the kHz value on which it resides
            // Traced: 3998.5 goes to 3999, and an exact 3998.0 has remainder 0 and goes to 3998.5,
            // so every call moves the value upward.
            if (c1remainder >= 0.5) // If the remainder is greater than or equal to 0.5, we set the value to the next kHz
            {
                c1Value = c1wholeNumber + 1;
            }
            else // Because .5 kHz could be good enough....
            {
                c1Value = c1wholeNumber + 0.5;
                // 3998.25 would give us 3998 and .25, since .25 is less than .5, we would round up to 3998.5
            }

            // SetFrequency takes Hz, hence the factor of 1000; the device is retuned before
            // CenterFrequency is updated below.
            dataSource.SetFrequency(c1Value * 1000);



            // samplingRate / 2000.0 is half the rate in kHz, so the axis spans the full rate
            // around the new centre, shifted by the three offsets; 48000 gives 24, so a centre of
            // 3999 yields 3975 to 4023 before offsets.
            spectrumScope.XAxis.Min.Tick.Value = c1Value - samplingRate / 2000.0 + (frequencyOffset + appliedRitOffset + baseOffset);

            spectrumScope.XAxis.Max.Tick.Value = c1Value + samplingRate / 2000.0 + (frequencyOffset + appliedRitOffset + baseOffset);

            CenterFrequency = c1Value;

            // Now redraw:


            spectrumScope.ZoomTo(c1Value - hzPerBin / 2, c1Value + hzPerBin / 2, averageLevel, minLevel);
        }


        private void ZoomOutStep(object sender, EventArgs e) // Snap Cursor 1 down
        {
            double c1Value = CenterFrequency; // First we get cursor 1's value...

            double c1remainder = c1Value - Math.Floor(c1Value);
            double c1wholeNumber = Math.Truncate(c1Value); // ... and get the whole number before the decimal point, which is the kHz value on which it resides
            // Traced: 3998.25 and 3998.5 both drop to 3998.
            if (c1remainder <= 0.5 & c1remainder > 0) // If the remainder is above 0 and at most 0.5, we drop to the whole kHz
            {
                c1Value = c1wholeNumber;
            }
            else
            {
                // An exact whole kHz drops half a step, so 3998.0 goes to 3997.5. A remainder
                // above 0.5 falls to the half, so 3998.75 goes to 3998.5, and every call moves the
                // value downward.
                if (c1remainder == 0)
                {

                    c1Value = c1wholeNumber - 0.5;
                }
                else
                {
                    c1Value = c1wholeNumber + 0.5;
                }
            }

            // The retune in Hz and the axis formulas match ZoomInStep, so both snap directions
            // frame the spectrum the same way.
            dataSource.SetFrequency(c1Value * 1000);



            spectrumScope.XAxis.Min.Tick.Value = c1Value - samplingRate / 2000.0 + (frequencyOffset + appliedRitOffset + baseOffset);

            spectrumScope.XAxis.Max.Tick.Value = c1Value + samplingRate / 2000.0 + (frequencyOffset + appliedRitOffset + baseOffset);

            CenterFrequency = c1Value;

            // Now redraw:


            spectrumScope.ZoomTo(c1Value - hzPerBin / 2, c1Value + hzPerBin / 2, averageLevel, minLevel);

        }

        private void ToggleQsySnap(object sender, EventArgs e) //enable or disable the QSY snap.
        {

            // Voice modes keep their snap choice in qsyVoice and QSY_Voice, and every other
            // mode uses qsyDigital and QSY_Digital, so each mode family remembers its own
            // snap setting.
            if (currentMode == StringTable.Get(7205) || currentMode == StringTable.Get(7439) || currentMode == StringTable.Get(8365) || currentMode == StringTable.Get(8370) || currentMode == StringTable.Get(42783) || currentMode == StringTable.Get(21357))
            {
                // The menuQsyLowItem check mark decides the direction. Turning off writes "None"
                // to the family's string, and UpdateQsyCheckboxes later reads that to clear both
                // marks.
                if (menuQsyLowItem.Checked == true)  //we are on so turn it off
                {
                    menuQsyLowItem.Checked = false;
                    qsySnap = false;
                    // The settings change only in memory here; the Save calls in OnFormClosing
                    // persist them.
                    WelveTor.Properties.Settings.Default.QSYSnap = false;
                    qsyVoice = "None";
                    WelveTor.Properties.Settings.Default.QSY_Voice = "None";
                }
                else
                {
                    fileMenuItem.Checked = true;
                    qsySnap = true;
                    WelveTor.Properties.Settings.Default.QSYSnap = true;
                    // "SimpleSnap" is the value UpdateQsyCheckboxes maps to menuQsyLowItem being
                    // checked.
                    qsyVoice = "SimpleSnap";
                    WelveTor.Properties.Settings.Default.QSY_Voice = "SimpleSnap";
                }

            }
            else
            {
                if (menuQsyLowItem.Checked == true)  //we are on so turn it off
                {
                    menuQsyLowItem.Checked = false;
                    qsySnap = false;
                    WelveTor.Properties.Settings.Default.QSYSnap = false;
                    qsyDigital = "None";
                    WelveTor.Properties.Settings.Default.QSY_Digital = "None";
                }
                else
                {
                    fileMenuItem.Checked = true;
                    qsySnap = true;
                    WelveTor.Properties.Settings.Default.QSYSnap = true;
                    qsyDigital = "SimpleSnap";
                    WelveTor.Properties.Settings.Default.QSY_Digital = "SimpleSnap";
                }

            }
        }

        private void ToggleQsy1kHzSnap(object sender, EventArgs e) //QSY 1 kHz snap
        {
            if (currentMode == StringTable.Get(7205) || currentMode == StringTable.Get(7439) || currentMode == StringTable.Get(8365) || currentMode == StringTable.Get(8370) || currentMode == StringTable.Get(42783) || currentMode == StringTable.Get(21357))
            {
                // This has the same shape as ToggleQsySnap but uses the fileMenuItem mark and the
                // qsy1kHzSnap flag, with "QSY" as its on value. Both toggles write the same family
                // string, so turning either off sets it to "None" and clears whichever snap kind
                // that family had.
                if (fileMenuItem.Checked == true)  //we are on so turn it off
                {
                    fileMenuItem.Checked = false;
                    qsy1kHzSnap = false;
                    WelveTor.Properties.Settings.Default.QSY1kHzSnap = false;
                    qsyVoice = "None";
                    WelveTor.Properties.Settings.Default.QSY_Voice = "None";
                }
                else
                {
                    fileMenuItem.Checked = true;
                    qsy1kHzSnap = true;
                    WelveTor.Properties.Settings.Default.QSY1kHzSnap = true;
                    qsyVoice = "QSY";
                    WelveTor.Properties.Settings.Default.QSY_Voice = "QSY";
                }

            }
            else
            {
                if (fileMenuItem.Checked == true)  //we are on so turn it off
                {
                    fileMenuItem.Checked = false;
                    qsy1kHzSnap = false;
                    WelveTor.Properties.Settings.Default.QSY1kHzSnap = false;
                    qsyDigital = "None";
                    WelveTor.Properties.Settings.Default.QSY_Digital = "None";
                }
                else
                {
                    fileMenuItem.Checked = true;
                    qsy1kHzSnap = true;
                    WelveTor.Properties.Settings.Default.QSY1kHzSnap = true;
                    qsyDigital = "QSY";
                    WelveTor.Properties.Settings.Default.QSY_Digital = "QSY";
                }

            }

        }

        private void UpdateQsyCheckboxes(object sender, CancelEventArgs e) //show the snap kind of the current mode
        {
            // Both marks are rebuilt from the stored string on every call, so at most one item is
            // checked and a mode change shows that family's choice. Any value other than "QSY" or
            // "SimpleSnap" leaves both clear. The event is never cancelled.
            if (currentMode == StringTable.Get(7205) || currentMode == StringTable.Get(7439) || currentMode == StringTable.Get(8365) || currentMode == StringTable.Get(8370) || currentMode == StringTable.Get(42783) || currentMode == StringTable.Get(21357))
            {
                if (qsyVoice == "QSY")
                {
                    menuQsyLowItem.Checked = false;
                    fileMenuItem.Checked = true;
                }
                else if (qsyVoice == "SimpleSnap")
                {
                    menuQsyLowItem.Checked = true;
                    fileMenuItem.Checked = false;
                }
                else
                {
                    menuQsyLowItem.Checked = false;
                    fileMenuItem.Checked = false;
                }
            }
            else
            {
                if (qsyDigital == "QSY")
                {
                    menuQsyLowItem.Checked = false;
                    fileMenuItem.Checked = true;
                }
                else if (qsyDigital == "SimpleSnap")
                {
                    menuQsyLowItem.Checked = true;
                    fileMenuItem.Checked = false;
                }
                else
                {
                    menuQsyLowItem.Checked = false;
                    fileMenuItem.Checked = false;
                }
            }
        }

        private void ApplyCursorModeStyles(object sender, EventArgs e)
        {
            // Cursor mode highlights ModeButton in a standard style and dims ExitButton to popup;
            // ApplyStandardModeStyles swaps these back.
            ModeButton.ForeColor = activeColor;
            ModeButton.FlatStyle = FlatStyle.Standard;
            ExitButton.ForeColor = inactiveColor;
            ExitButton.FlatStyle = FlatStyle.Popup;

            // The second cursor set is hidden only when IsVerbose is true and no passband is
            // selected; otherwise the cursors keep their current visibility.
            if (IsVerbose == true && lastPassbandSelection == "None") //hide the second cursor set
            {
                spectrumScope.Cursors[3].Visible = false;
                spectrumScope.Cursors[4].Visible = false;
                spectrumScope.Cursors[5].Visible = false;
                spectrumScope.CursorLinks[1].Selection.Visible = false;
            }
        }

        /// <summary>
        /// Unlike ApplyCursorModeStyles, this shows the second cursor set unconditionally, undoing
        /// any hiding done there.
        /// </summary>
        private void ApplyStandardModeStyles(object sender, EventArgs e)
        {
            ExitButton.ForeColor = activeColor;
            ExitButton.FlatStyle = FlatStyle.Standard;
            ModeButton.ForeColor = inactiveColor;
            ModeButton.FlatStyle = FlatStyle.Popup;

            //show the second cursor set
            spectrumScope.Cursors[3].Visible = true;
            spectrumScope.Cursors[4].Visible = true;
            spectrumScope.Cursors[5].Visible = true;
            spectrumScope.CursorLinks[1].Selection.Visible = true;
        }

        private void OpenOptionsForm(object sender, EventArgs e)
        {
            // IsDebugMode works as the open flag for scopeSettings: it is set here when the
            // BandSettingsForm is created and read by OnFormClosing to close it, so while it is
            // true no second form is created.
            if (IsDebugMode == false) //open it only once
            {
                scopeSettings = new BandSettingsForm(this);
                IsDebugMode = true;
                scopeSettings.Show();
            }
        }

        private void ToggleChannelLink(object sender, MouseEventArgs e)
        {
            // This runs on the mouse event and copies the check box's state at that moment onto
            // the first channel link's visibility.
            if (autoScaleCheckBox.Checked == true)
            {
                spectrumScope.ChannelLinks[0].Visible = true;
            }
            else
            {
                spectrumScope.ChannelLinks[0].Visible = false;
            }
        }

        private void ToggleFillData(object sender, MouseEventArgs e)
        {
            // When checked, bufferLocked is set. When unchecked, the flag is cleared and the
            // stored samples and channel 2's plotted data are wiped.
            if (averageCheckBox.Checked == true)
            {
                bufferLocked = true;
            }
            else
            {
                bufferLocked = false;
                // bufferLength must not exceed SampleBuffer's length, or Array.Clear throws.
                Array.Clear(SampleBuffer, 0, Convert.ToInt32(bufferLength));
                spectrumScope.Channels[2].Data.Clear();
            }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)

        {
            string cResult;
            // The scope is set to "None" only when the radio is on and either band scope setting
            // is true; the same condition is checked again near the end.
            if (dataSource.IsRadioOff() == false)  //if the radio is not turned off then 
            {

                if (WelveTor.Properties.Settings.Default.IcomSpectrumOpen == true || WelveTor.Properties.Settings.Default.IcomSpectrumBOpen == true) //band scope open
                    cResult = DeviceCommands.SetEnabled("None");
            }

            // Connections, auto update and both timers are stopped before the splash and the slow
            // steps below.
            actionRunner.Disconnect();
            commandSocket.Close();
            autoUpdateEnabled = false;

            refreshTimer.Close();
            refreshTimer.Dispose();


            secondTimer.Close();
            secondTimer.Dispose();

            string mf;
            // DoEvents lets the splash form paint before Sleep blocks the UI thread for one
            // second.
            SplashForm fcrcNew = new SplashForm();
            fcrcNew.Show();
            Application.DoEvents();
            System.Threading.Thread.Sleep(1000);
            dataSource.SetTimerInterval(100);
            CaptureZoomLimits();
            mf = FormatVersion();
            WelveTor.Properties.Settings.Default.KX3Span = mf;

            // gridSpacing is written and saved only when isSaving is true; the Save at the end
            // persists the other fields either way.
            if (isSaving == true)
            {
                WelveTor.Properties.Settings.Default.SDRPlayGain = gridSpacing;
                WelveTor.Properties.Settings.Default.Save();
            }

            //Close the options form if it's open
            if (IsDebugMode == true)
            {
                // scopeSettings is assigned before OpenOptionsForm sets the flag, so the form
                // exists whenever this line runs.
                scopeSettings.Close();
            }

            receiveThread.Abort();

            // Restoring a minimized window first means the Location and size saved below describe
            // the normal window, not the minimized one.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }

            //Save the values of the form fields to the settings file
            WelveTor.Properties.Settings.Default.KX3ScopeFFTSamples = FftSize;
            WelveTor.Properties.Settings.Default.KX3ScopeFFTWindowSize = FramesReceived;
            WelveTor.Properties.Settings.Default.KX3ScopeSamplingRate = samplingRate;
            WelveTor.Properties.Settings.Default.KX3ScopeAveragingValue = averagingValue;
            WelveTor.Properties.Settings.Default.KX3ScopeIQSwapped = IsDemoMode;
            WelveTor.Properties.Settings.Default.KX3ScopeAmplifierCoefficient = CenterFrequency2;
            WelveTor.Properties.Settings.Default.globalOffset = appliedRitOffset;
            WelveTor.Properties.Settings.Default.KX3ScopeStartingPositionX = Location.X;
            WelveTor.Properties.Settings.Default.KX3ScopeStartingPositionY = Location.Y;
            WelveTor.Properties.Settings.Default.KX3ScopeWidth = this.Width;
            WelveTor.Properties.Settings.Default.KX3ScopeHeight = this.Height;
            WelveTor.Properties.Settings.Default.WaterfallSpeed = gainSlider.Value;
            WelveTor.Properties.Settings.Default.spectrumSplitSize = mainSplitter.SplitterDistance;
            WelveTor.Properties.Settings.Default.FillCB = autoScaleCheckBox.Checked;
            WelveTor.Properties.Settings.Default.ShowSpotsInSpectrum = peakHoldCheckBox.Checked;


            //Close the detached window if it's open
            if (IsMuted == true)
            {
                // detachedWindow is closed only while IsMuted is true.
                detachedWindow.Close();
            }


            // The splash closes only after all form fields have been copied into the settings.
            fcrcNew.Close();

            // After shutdown, SetEnabled is called again with a StringTable value, under the same
            // radio-on and band-scope condition used at the start.
            if (dataSource.IsRadioOff() == false)  //if the radio is not turned off then 
            {

                if (WelveTor.Properties.Settings.Default.IcomSpectrumOpen == true || WelveTor.Properties.Settings.Default.IcomSpectrumBOpen == true) //band scope open
                    cResult = DeviceCommands.SetEnabled(StringTable.Get(18632));
            }

            // This Save persists every setting written above, along with any that the QSY toggles
            // changed in memory.
            WelveTor.Properties.Settings.Default.Save();

        } //end form closing routine

        private void UpdateDisplayRange(uint fftLength) //send the zoomed part of the spectrum
        {
            // frameRateFlags counts calls to skip, and a send happens only at 0, after which the
            // counter is reloaded. With 2, a send is followed by two skipped calls, so one call in
            // three sends; with 8, one in nine. An unmatched frameRate leaves it at 0, so every
            // call sends.
            if (frameRateFlags == 0)
            {
                float axisMin = (float)spectrumScope.XAxis.Min.Tick.Value;
                float axisMax = (float)spectrumScope.XAxis.Max.Tick.Value;
                float zoomMin = (float)spectrumScope.XAxis.Zooming.Min;
                float zoomMax = (float)spectrumScope.XAxis.Zooming.Max;

                //keep the zoom inside the axis
                if (zoomMin < axisMin)
                {
                    // Clamping keeps startBin non-negative and the span inside the axis; a zoom of
                    // 3970 to 4000 on an axis starting at 3974 becomes 3974 to 4000.
                    zoomMin = axisMin;
                }
                if (zoomMax > axisMax)
                {
                    zoomMax = axisMax;
                }

                // Axis values are in kHz, so the span is converted to Hz to match the bin width.
                float spanHz = (zoomMax - zoomMin) * 1000f;
                // The clamped bounds reach SendReport as text through deviceName and deviceModel.
                deviceName = Convert.ToString(zoomMin);
                deviceModel = Convert.ToString(zoomMax);

                // binWidth scales the rate's bin size by FftSize over fftLength. With equal sizes,
                // a bin size of 23.4375, an axis from 3974 and a zoom of 3990 to 4000, startBin is
                // round(16000 / 23.4375) = 683 and binCount is round(10000 / 23.4375) = 427.
                double binRatio = (double)FftSize / fftLength;
                double binWidth = binRatio * GetBinSize(samplingRate);
                // If GetBinSize returns 0, the divisions give infinity or NaN and Convert.ToInt32
                // throws. Math.Round here rounds exact halves to the even neighbour.
                int startBin = Convert.ToInt32(Math.Round((zoomMin - axisMin) * 1000f / binWidth, 0));
                int binCount = Convert.ToInt32(Math.Round(spanHz / binWidth, 0));
                double[] values = new double[binCount];

                // An fftLength of 16384 reads from WaterfallData and any other length from
                // SpectrumData. startBin + binCount must stay inside the chosen array, or indexing
                // throws.
                if (fftLength != 16384)
                {
                    for (int i = 0; i < binCount; i++)
                    {
                        values[i] = SpectrumData[startBin + i];
                    }
                }
                else
                {
                    for (int i = 0; i < binCount; i++)
                    {
                        values[i] = WaterfallData[startBin + i];
                    }
                }

                string countText = Convert.ToString(binCount);
                ftdiLinkInstance.SendReport(deviceName, deviceModel, countText, ReferenceLevel, values);

                //how many frames to skip before the next send
                if (frameRate == StringTable.Get(76042))
                {
                    frameRateFlags = 0;
                }
                else if (frameRate == StringTable.Get(40033))
                {
                    frameRateFlags = 2;
                }
                else if (frameRate == StringTable.Get(18474))
                {
                    frameRateFlags = 4;
                }
                else if (frameRate == StringTable.Get(18471))
                {
                    frameRateFlags = 8;
                }
            }
            else
            {
                frameRateFlags--;
            }
        }

        private double GetBinSize(double rate) //Hz per bin for the sampling rate
        {
            // The rate is matched as the text that Convert.ToString produces, so a match depends
            // on the current culture's number format. A rate matching no entry returns 0.
            string rateText = Convert.ToString(rate);
            double binSize = 0;

            if (rateText == StringTable.Get(148671))
            {
                binSize = 375;
            }
            else if (rateText == StringTable.Get(148686))
            {
                binSize = 122.0703125;
            }
            else if (rateText == StringTable.Get(148701))
            {
                binSize = 15.25878906;
            }
            else if (rateText == StringTable.Get(148714))
            {
                binSize = 234.375;
            }
            else if (rateText == StringTable.Get(148729))
            {
                binSize = 23.4375;
            }

            return binSize;
        }

    } //end class ScopeForm


} //end namespace RadioControl
