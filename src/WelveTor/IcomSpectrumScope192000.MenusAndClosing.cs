/*
 * Handles the spectrum scope's menus, buttons and checkboxes, and runs the form's shutdown. The
 * mouse wheel tune step, half-kHz jumps of the center frequency, QSY snap toggles, marker A/B
 * selection, fill and peak-hold display, and the control panel all change fields and the scope
 * control directly. The handlers treat LSB, USB, AM, FM, WFM and DV as voice modes and every other
 * mode as digital, and they store tune step and snap choices under separate voice and digital
 * settings. On close, scope data output from the Icom back end is paused, the timers and SDR or IQ
 * streaming are stopped, and the child windows are closed. Span, layout and scope settings are
 * then saved and the output is switched back on, with a wait form shown throughout.
 */
namespace WelveTor
{
    using Microsoft.Win32;
    using Mitov;
    using Mitov.AudioLab;
    using Mitov.PlotLab;
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel;
    using System.ServiceProcess;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;
    using ZeroMQ;
    using ColorSlider;

    public partial class IcomSpectrumScope192000 : Form
    {
        /// <summary>
        /// Sets the wheel tune step to 9 kHz and saves it under the voice or the digital setting
        /// for the current mode. The eight step items are made exclusive by hand, so any new step
        /// item must also be unchecked here and in the other step handlers.
        /// </summary>
        private void kHz9ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wheelTuneIncrement = 9000;
            if ((currentMode == "LSB") || (currentMode == "USB") || (currentMode == "AM") || (currentMode == "FM") || (currentMode == "WFM") || (currentMode == "DV"))
            {
                Properties.Settings.Default.TuneIncrementVoice = 9000;
            }
            else
            {
                Properties.Settings.Default.TuneIncrementDigital = 9000;
            }
            this.hz1ToolStripMenuItem.Checked = false;
            this.hz10ToolStripMenuItem.Checked = false;
            this.hz100ToolStripMenuItem.Checked = false;
            this.hz500ToolStripMenuItem.Checked = false;
            this.kHz1ToolStripMenuItem.Checked = false;
            this.kHz5ToolStripMenuItem.Checked = false;
            this.kHz9ToolStripMenuItem.Checked = true;
            this.kHz10ToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// Same as the 9 kHz handler but with a 10000 step. The checkmark it sets is on
        /// kHz10ToolStripMenuItem, not on the item whose name this handler carries.
        /// </summary>
        private void kHz10ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            wheelTuneIncrement = 10000;
            if ((currentMode == "LSB") || (currentMode == "USB") || (currentMode == "AM") || (currentMode == "FM") || (currentMode == "WFM") || (currentMode == "DV"))
            {
                Properties.Settings.Default.TuneIncrementVoice = 10000;
            }
            else
            {
                Properties.Settings.Default.TuneIncrementDigital = 10000;
            }
            this.hz1ToolStripMenuItem.Checked = false;
            this.hz10ToolStripMenuItem.Checked = false;
            this.hz100ToolStripMenuItem.Checked = false;
            this.hz500ToolStripMenuItem.Checked = false;
            this.kHz1ToolStripMenuItem.Checked = false;
            this.kHz5ToolStripMenuItem.Checked = false;
            this.kHz9ToolStripMenuItem.Checked = false;
            this.kHz10ToolStripMenuItem.Checked = true;
        }

        /// <summary>
        /// Moves the center up to the next half-kHz boundary. Frequencies here are in kHz. For
        /// example, 7074.3 has fraction 0.3 and becomes 7074.5; 7074.5 becomes 7075.0; and 7074.0
        /// becomes 7074.5, so a center already on a boundary still moves by 0.5.
        /// </summary>
        private void jumpUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var cf = centerFrequency;
            var decimal_part = cf - Math.Floor(cf);
            var integer_part = Math.Truncate(cf);

            if (decimal_part >= 0.5)
            {
                cf = integer_part + 1.0;
            }
            else
            {
                cf = integer_part + 0.5;
            }

            // The radio is tuned with the value scaled by 1000, while the scope keeps working in
            // kHz.
            _parent.QSYVFOA(cf * 1000);

            // The axis limits cover the whole sampled bandwidth around the new center, shifted by
            // the three offsets. With samplingRate 192000 this is cf ± 96 kHz plus the offset sum.
            this.scope1.XAxis.Min.Tick.Value = cf - samplingRate / 2e3 + (ifOffsetValue + globalOffset + k3Offset);
            this.scope1.XAxis.Max.Tick.Value = cf + samplingRate / 2e3 + (ifOffsetValue + globalOffset + k3Offset);
            // The field is updated before ZoomTo so it matches the view. ZoomTo then shows
            // spanInKHz around cf and keeps the current vertical range.
            centerFrequency = cf;
            this.scope1.ZoomTo(cf - spanInKHz / 2, cf + spanInKHz / 2, currentScopeLowerY, currentScopeUpperY);
        }

        /// <summary>
        /// Moves the center down to the previous half-kHz boundary. For example, 7074.3 becomes
        /// 7074.0, 7074.5 becomes 7074.0, 7074.7 becomes 7074.5, and a whole 7074.0 takes the
        /// zero-fraction branch to 7073.5.
        /// </summary>
        private void jumpDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var cf = centerFrequency;
            var decimal_part = cf - Math.Floor(cf);
            var integer_part = Math.Truncate(cf);

            if (decimal_part <= 0.5 && decimal_part > 0)
            {
                cf = integer_part;
            }
            else if (decimal_part == 0)
            {
                cf = integer_part - 0.5;
            }
            else
            {
                cf = integer_part + 0.5;
            }

            _parent.QSYVFOA(cf * 1000);

            this.scope1.XAxis.Min.Tick.Value = cf - samplingRate / 2e3 + (ifOffsetValue + globalOffset + k3Offset);
            this.scope1.XAxis.Max.Tick.Value = cf + samplingRate / 2e3 + (ifOffsetValue + globalOffset + k3Offset);
            centerFrequency = cf;
            this.scope1.ZoomTo(cf - spanInKHz / 2, cf + spanInKHz / 2, currentScopeLowerY, currentScopeUpperY);
        }

        /// <summary>
        /// Toggles 100 Hz QSY snap. The new state goes to qsySnap, to QSYSnap and to the voice or
        /// digital QSY string. The 1 kHz flag and its checkmark are not touched here; the
        /// checkmarks are rebuilt from the string when the menu opens.
        /// </summary>
        private void sQYSnapToNearest100HzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((currentMode == "LSB") || (currentMode == "USB") || (currentMode == "AM") || (currentMode == "FM") || (currentMode == "WFM") || (currentMode == "DV"))
            {
                // The item's current Checked state decides the direction. Turning snap off writes
                // "OFF", and turning it on writes "100".
                if (sQYSnapToNearest100HzToolStripMenuItem.Checked)
                {
                    sQYSnapToNearest100HzToolStripMenuItem.Checked = false;
                    qsySnap = false;
                    Properties.Settings.Default.QSYSnap = false;
                    qsyVoice = "OFF";
                    Properties.Settings.Default.QSY_Voice = "OFF";
                }
                else
                {
                    sQYSnapToNearest100HzToolStripMenuItem.Checked = true;
                    qsySnap = true;
                    Properties.Settings.Default.QSYSnap = true;
                    qsyVoice = "100";
                    Properties.Settings.Default.QSY_Voice = "100";
                }
            }
            else
            {
                if (sQYSnapToNearest100HzToolStripMenuItem.Checked)
                {
                    sQYSnapToNearest100HzToolStripMenuItem.Checked = false;
                    qsySnap = false;
                    Properties.Settings.Default.QSYSnap = false;
                    qsyDigital = "OFF";
                    Properties.Settings.Default.QSY_Digital = "OFF";
                }
                else
                {
                    sQYSnapToNearest100HzToolStripMenuItem.Checked = true;
                    qsySnap = true;
                    Properties.Settings.Default.QSYSnap = true;
                    qsyDigital = "100";
                    Properties.Settings.Default.QSY_Digital = "100";
                }
            }
        }

        /// <summary>
        /// Toggles 1 kHz QSY snap in the same way, using qsy1kHzSnap, QSY1kHzSnap and the string
        /// "1000". The 100 Hz flag is left as it is.
        /// </summary>
        private void sQYSnapToNearest1kHzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((currentMode == "LSB") || (currentMode == "USB") || (currentMode == "AM") || (currentMode == "FM") || (currentMode == "WFM") || (currentMode == "DV"))
            {
                if (sQYSnapToNearest1kHzToolStripMenuItem.Checked)
                {
                    sQYSnapToNearest1kHzToolStripMenuItem.Checked = false;
                    qsy1kHzSnap = false;
                    Properties.Settings.Default.QSY1kHzSnap = false;
                    qsyVoice = "OFF";
                    Properties.Settings.Default.QSY_Voice = "OFF";
                }
                else
                {
                    sQYSnapToNearest1kHzToolStripMenuItem.Checked = true;
                    qsy1kHzSnap = true;
                    Properties.Settings.Default.QSY1kHzSnap = true;
                    qsyVoice = "1000";
                    Properties.Settings.Default.QSY_Voice = "1000";
                }
            }
            else
            {
                if (sQYSnapToNearest1kHzToolStripMenuItem.Checked)
                {
                    sQYSnapToNearest1kHzToolStripMenuItem.Checked = false;
                    qsy1kHzSnap = false;
                    Properties.Settings.Default.QSY1kHzSnap = false;
                    qsyDigital = "OFF";
                    Properties.Settings.Default.QSY_Digital = "OFF";
                }
                else
                {
                    sQYSnapToNearest1kHzToolStripMenuItem.Checked = true;
                    qsy1kHzSnap = true;
                    Properties.Settings.Default.QSY1kHzSnap = true;
                    qsyDigital = "1000";
                    Properties.Settings.Default.QSY_Digital = "1000";
                }
            }
        }

        /// <summary>
        /// Rebuilds both snap checkmarks from the stored string for the current mode group each
        /// time the menu opens. "1000" checks only the 1 kHz item, "100" checks only the 100 Hz
        /// item, and any other value clears both, so at most one is shown even if both booleans are
        /// true.
        /// </summary>
        private void scopeWheelCM1_Opening(object sender, CancelEventArgs e)
        {
            if ((currentMode == "LSB") || (currentMode == "USB") || (currentMode == "AM") || (currentMode == "FM") || (currentMode == "WFM") || (currentMode == "DV"))
            {
                if (qsyVoice == "1000")
                {
                    sQYSnapToNearest100HzToolStripMenuItem.Checked = false;
                    sQYSnapToNearest1kHzToolStripMenuItem.Checked = true;
                }
                else if (qsyVoice == "100")
                {
                    sQYSnapToNearest100HzToolStripMenuItem.Checked = true;
                    sQYSnapToNearest1kHzToolStripMenuItem.Checked = false;
                }
                else
                {
                    sQYSnapToNearest100HzToolStripMenuItem.Checked = false;
                    sQYSnapToNearest1kHzToolStripMenuItem.Checked = false;
                }
            }
            else
            {
                if (qsyDigital == "1000")
                {
                    sQYSnapToNearest100HzToolStripMenuItem.Checked = false;
                    sQYSnapToNearest1kHzToolStripMenuItem.Checked = true;
                }
                else if (qsyDigital == "100")
                {
                    sQYSnapToNearest100HzToolStripMenuItem.Checked = true;
                    sQYSnapToNearest1kHzToolStripMenuItem.Checked = false;
                }
                else
                {
                    sQYSnapToNearest100HzToolStripMenuItem.Checked = false;
                    sQYSnapToNearest1kHzToolStripMenuItem.Checked = false;
                }
            }
        }

        /// <summary>
        /// Selects marker A by swapping the button colors and flat styles. Cursors 3–5 and cursor
        /// link 1 are hidden only when VFO B is set to show in split alone and split is "OFF";
        /// otherwise their visibility is left unchanged.
        /// </summary>
        private void mkrABTN_Click(object sender, EventArgs e)
        {
            this.mkrABTN.ForeColor = selectedButtonColor;
            this.mkrABTN.FlatStyle = FlatStyle.Standard;
            this.mkrBBTN.ForeColor = unselectedButtonColor;
            this.mkrBBTN.FlatStyle = FlatStyle.Popup;
            if ((this.showVFOBOnlyInSplit == true) && (currentSplit == "OFF"))
            {
                this.scope1.Cursors[3].Visible = false;
                this.scope1.Cursors[4].Visible = false;
                this.scope1.Cursors[5].Visible = false;
                this.scope1.CursorLinks[1].Selection.Visible = false;
            }
        }

        /// <summary>
        /// Selecting marker B always shows cursors 3–5 and cursor link 1, whatever the split
        /// setting.
        /// </summary>
        private void mkrBBTN_Click(object sender, EventArgs e)
        {
            this.mkrBBTN.ForeColor = selectedButtonColor;
            this.mkrBBTN.FlatStyle = FlatStyle.Standard;
            this.mkrABTN.ForeColor = unselectedButtonColor;
            this.mkrABTN.FlatStyle = FlatStyle.Popup;
            this.scope1.Cursors[3].Visible = true;
            this.scope1.Cursors[4].Visible = true;
            this.scope1.Cursors[5].Visible = true;
            this.scope1.CursorLinks[1].Selection.Visible = true;
        }


        /// <summary>
        /// A new control panel is created only while controlPanelOpen is false. The flag is set
        /// here and is not cleared in this handler.
        /// </summary>
        private void controlPanelBTN_Click(object sender, EventArgs e)
        {
            if (!controlPanelOpen)
            {
                controlPanel = new SpectrumCP192(this);
                controlPanelOpen = true;
                controlPanel.Show();
            }
        }

        /// <summary>
        /// Only mouse clicks are handled, so toggling the checkbox with the keyboard does not
        /// change the fill link.
        /// </summary>
        private void checkBox1_MouseClick(object sender, MouseEventArgs e)
        {
            if (fillCB.Checked == true)
            {
                this.scope1.ChannelLinks[0].Visible = true;
            }
            else
            {
                this.scope1.ChannelLinks[0].Visible = false;
            }
        }

        private void peaksCB_MouseClick(object sender, MouseEventArgs e)
        {
            if (peaksCB.Checked == true)
            {
                peakHoldOn = true;
            }
            else
            {
                peakHoldOn = false;
                // Clearing the first threshhold entries of the peak buffer and the channel 2 data
                // stops old peaks from showing when peak hold is turned back on. The converted
                // count must not exceed the buffer length, or Array.Clear throws.
                Array.Clear(spectrumPeakDS2, 0, Convert.ToInt32(threshhold));
                this.scope1.Channels[2].Data.Clear();
            }
        }

        /// <summary>
        /// Shutdown runs in a fixed order: pause the scope output, stop the timers, save the span,
        /// stop the SDR or IQ streaming, close the child windows, save the settings, then restore
        /// the output.
        /// </summary>
        private void KX3SpectrumScope_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Scope data output is paused only when the main form is not closing and an Icom scope
            // setting is open. The same condition turns it back on at the end.
            if (!_parent.mainFormClosing())
            {
                if (Properties.Settings.Default.IcomSpectrumOpen || Properties.Settings.Default.IcomSpectrumBOpen)
                {
                    IcomBackEnd.Set_Scope_Data_Output("OFF");
                }
            }
            // The polling flag is cleared before the timers are closed and disposed.
            continuePolling = false;
            this.spotTimer.Close();
            this.spotTimer.Dispose();
            this.swlSpotTimer.Close();
            this.swlSpotTimer.Dispose();

            string span;
            // DoEvents lets the wait form paint before the UI thread blocks in the sleeps that
            // follow.
            PleaseWaitForm pleaseForm = new PleaseWaitForm();
            pleaseForm.Show();
            Application.DoEvents();

            Thread.Sleep(1000);
            _parent.UpdateToolStrips(192);
            // The current zoom window is read first so that updateSpan can derive the span saved
            // as KX3Span.
            getCurrentZoomWindow();
            span = updateSpan();
            Properties.Settings.Default.KX3Span = span;

            // CancelAsync only requests cancellation, so the 500 ms wait gives the worker time to
            // stop before the audio and the device are shut down.
            if (sdrThreadRunning)
            {
                this.sdrThread.CancelAsync();
                sdrThreadRunning = false;

                Thread.Sleep(500);

                if (sdrPlayInitialized)
                {
                    if(dsAudioOut1.Opened)
                    {
                        dsAudioOut1.Close();
                    }
                    // The device is uninitialised, then detached a second later. Exceptions are
                    // swallowed so the rest of the shutdown and the settings save still run.
                    try
                    {
                        var ok = UninitaliseDevice();
                        Thread.Sleep(1000);
                        ok = APIDetach();
                    }
                    catch (Exception)
                    { }
                }

                // The SDR gain is saved at once inside this branch, separately from the final
                // save.
                Properties.Settings.Default.SDRPlayGain = sdrPlayGain;
                Properties.Settings.Default.Save();
            }

            // For IQ streaming, keepGoing is cleared and the audio is closed, then after a
            // one-second wait the worker is cancelled.
            if (iq7610Running)
            {
                this.keepGoing = false;
                if (dsAudioOut1.Opened)
                {
                    dsAudioOut1.Close();
                }

                Thread.Sleep(1000);
                sdrThread.CancelAsync();
            }
            if(controlPanelOpen)
            {
                controlPanel.Close();
            }
            this.radioInterfaceToSpectrumScope.Abort();


            // The window is restored from minimized so that the location and size saved below are
            // its normal placement rather than minimized values.
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;

            // Scope parameters, window geometry, waterfall speed, splitter position and checkbox
            // states are saved under these settings keys.
            Properties.Settings.Default.KX3ScopeFFTSamples = fftOrder;
            Properties.Settings.Default.KX3ScopeFFTWindowSize = fourierWindowSize;
            Properties.Settings.Default.KX3ScopeSamplingRate = samplingRate;
            Properties.Settings.Default.KX3ScopeAveragingValue = spectrumAveragingValue;
            Properties.Settings.Default.KX3ScopeIQSwapped = IQSwapped;
            Properties.Settings.Default.KX3ScopeAmplifierCoefficient = coefficient;
            Properties.Settings.Default.globalOffset = globalOffset;

            Properties.Settings.Default.KX3ScopeStartingPositionX = Location.X;
            Properties.Settings.Default.KX3ScopeStartingPositionY = Location.Y;
            Properties.Settings.Default.KX3ScopeWidth = this.Width;
            Properties.Settings.Default.KX3ScopeHeight = this.Height;
            Properties.Settings.Default.WaterfallSpeed = waterfallSpeedCS.Value;
            Properties.Settings.Default.spectrumSplitSize = splitContainer1.SplitterDistance;
            Properties.Settings.Default.FillCB = fillCB.Checked;
            Properties.Settings.Default.ShowSpotsInSpectrum = spotCB.Checked;

            // The UDP control window is closed only if it is flagged as open.
            if (udp_ControlPanelOpen)
            {
                _updControl.Close();
            }
            // The wait form closes before scope output is re-enabled. The final Save then writes
            // every setting changed during shutdown.
            pleaseForm.Close();
            if (!_parent.mainFormClosing())
            {
                if (Properties.Settings.Default.IcomSpectrumOpen || Properties.Settings.Default.IcomSpectrumBOpen)
                {
                    IcomBackEnd.Set_Scope_Data_Output("ON");
                }
            }
            Properties.Settings.Default.Save();
        }
    }
}
