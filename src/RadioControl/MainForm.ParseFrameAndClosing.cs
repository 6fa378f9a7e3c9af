/*
 * Decodes scope frames from the radio into the spectrum chart's frequency axis and a set of mode
 * flags, and moves status and message updates onto the UI thread. On close, it stops the timers
 * and worker threads, sends scope commands back to the radio for certain captions, and saves the
 * window layout. Bandwidth, lastMarkerValue and centerFrequency2 carry over between frames, so
 * each frame is compared with the last one applied. The status strings 18625 and 18632 that
 * ParseFrame sets are the same ones UpdateStatusLabel tests.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm : Form
    {
        // Reads a little-endian BCD frequency (five bytes in hex dump form) and returns it in kHz
        private static double ReadFrequencyKhz(string bcd)
        {
            // The five two-character groups are read in reverse and parsed as one decimal number,
            // so the digits are BCD. For example, "00-50-07-14-00" becomes "0014075000", which is
            // 14075000 / 1000 = 14075 kHz.
            return Convert.ToDouble(bcd.Substring(12, 2) + bcd.Substring(9, 2) + bcd.Substring(6, 2) + bcd.Substring(3, 2) + bcd.Substring(0, 2)) / 1000d;
        }

        private void ParseFrame(byte[] frame)
        {
            try
            {
                // Byte 9 picks the layout. Values above 3 fall through both branches, so the frame
                // is ignored.
                byte scopeMode = frame[9];
                if (scopeMode == 0)
                {
                    autoMode = true;
                    isCalibrating = false;
                    UpdateStatusLabel(StringTable.Get(18625));
                    isActive = false;
                    isBusy = false;

                    // BitConverter.ToString gives three characters per byte ("XX-"), so offset 30
                    // is byte 10. The 29 characters cover bytes 10 to 19.
                    string data = BitConverter.ToString(frame).Substring(30, 29);
                    string spanBcd = data.Substring(15, 14);
                    double span = 0;
                    double digitWeight = 1;
                    // Each pass reads one byte's high nibble (tens) and low nibble (units), and
                    // each byte is weighted 100 times the one before. Bytes 00 50 00 00 00 give 5
                    // × 100 × 10 = 5000, with no division by 1000, unlike the centre.
                    for (int i = 0; i < 5; i++)
                    {
                        span += Convert.ToDouble(spanBcd.Substring(i * 3 + 1, 1)) * digitWeight;
                        span += Convert.ToDouble(spanBcd.Substring(i * 3, 1)) * digitWeight * 10d;
                        digitWeight *= 100d;
                    }
                    Bandwidth = span;
                    // Bytes 10 to 14 hold the centre, which no other part of this window reads
                    // from the radio.
                    double center = ReadFrequencyKhz(data);

                    // The axis is only rewritten when the span or the centre changes, so repeated
                    // centre frames don't reset the user's zoom.
                    if (Bandwidth != lastMarkerValue || center != centerFrequency2)
                    {
                        centerFrequency2 = center;
                        // The span is divided by 1000 and applied on both sides of the centre. A
                        // centre of 14075 with a span of 5000 gives an axis from 14070 to 14080.
                        double lowEdge = centerFrequency2 - Bandwidth / 1000d;
                        double highEdge = centerFrequency2 + Bandwidth / 1000d;
                        SpectrumDisplay.XAxis.Min.Tick.Value = lowEdge;
                        SpectrumDisplay.XAxis.Max.Tick.Value = highEdge;
                        SpectrumDisplay.ZoomTo(lowEdge, highEdge, lowerLevel, gainDb);
                        lastMarkerValue = Bandwidth;
                        isReconnecting = false;
                    }
                }
                else if (scopeMode == 1 || scopeMode == 2 || scopeMode == 3)
                {
                    // Only mode 2 sets autoMode and isActive, and only mode 3 sets isBusy. Mode 0
                    // above sets autoMode as well.
                    autoMode = scopeMode == 2;
                    isActive = scopeMode == 2;
                    isBusy = scopeMode == 3;
                    // The next centre frame then sees a changed span, unless its span is exactly
                    // 101, and rewrites the axis.
                    lastMarkerValue = 101d;

                    // The 35 characters cover bytes 10 to 21. Bytes 10 to 14 give the low edge,
                    // and the substring from character 15 starts at byte 15 for the high edge.
                    string data = BitConverter.ToString(frame).Substring(30, 35);
                    double lowEdge = ReadFrequencyKhz(data);
                    data = data.Substring(15, 20);
                    double highEdge = ReadFrequencyKhz(data);

                    SpectrumDisplay.XAxis.Min.Tick.Value = lowEdge;
                    SpectrumDisplay.XAxis.Max.Tick.Value = highEdge;
                    SpectrumDisplay.ZoomTo(lowEdge, highEdge, lowerLevel, gainDb);

                    if (scopeMode == 1)
                    {
                        // In the shortened data, character 16 is the low nibble of byte 20.
                        if (data.Substring(16, 1) == StringTable.Get(18471))
                        {
                            isCalibrating = true;
                            UpdateStatusLabel(StringTable.Get(18632));
                        }
                        else
                        {
                            isCalibrating = false;
                            UpdateStatusLabel(StringTable.Get(18625));
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void ShowMessage(string message)
        {
            if (InvokeRequired)
            {
                // Invoke is synchronous, so the calling thread waits until the message box is
                // closed.
                Invoke(new Action<string>(ShowMessage), message);
            }
            else
            {
                MessageBox.Show(message);
            }
        }

        private void UpdateStatusLabel(string status)
        {
            // BeginInvoke, so the queue reader does not wait for the UI thread, which a close
            // holds in its join.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(UpdateStatusLabel), status);
            }
            else
            {
                // The label shows only for status 18632. Any other string hides it.
                amplitudeLabel.Visible = status == StringTable.Get(18632);
            }
        }

        private void ZoomInClicked(object sender, EventArgs e)
        {
            SpectrumDisplay.ZoomBy(0.8, 1d);
        }

        private void ZoomOutClicked(object sender, EventArgs e)
        {
            SpectrumDisplay.ZoomBy(1.2, 1d);
        }

        private void ResetZoomClicked(object sender, EventArgs e)
        {
            SpectrumDisplay.ZoomOff();
            SpectrumDisplay.ZoomBy(1d, 1d);
        }

       // When the form is about to close, thsi method run. close threads, etc
        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            // The handler is detached only in mode 46649, the same mode in which
            // SweepParser.StopSweep runs below.
            if (activeMode == StringTable.Get(46649)) IcomStreamClient.StateChanged -= OnConnectionStateChanged;
            // These flags change before the joins, so any loop that checks them sees the close
            // before this method waits on it.
            isAcquiring = false;
            isProcessing = false;
            isClosing = true;

            if (uiTimer != null)
            {
                uiTimer.Stop();
                uiTimer.Tick -= OnTimerTick;
                uiTimer.Dispose();
                uiTimer = null;
            }

            if (pollTimer != null)
            {
                // Detaching first means no Elapsed raised from now on reaches OnPollTimerElapsed.
                pollTimer.Elapsed -= OnPollTimerElapsed;
                pollTimer.Stop();
                pollTimer.Dispose();
                pollTimer = null;
            }

            if (refreshTimer != null) refreshTimer.Stop();

            // Each join waits at most 2000 ms, so closing can block for about 4 s. On a timeout,
            // the thread is only logged and left running.
            if ((captureThread != null) && captureThread.IsAlive)
                if (!captureThread.Join(2000))
                    FileLogger.Log(StringTable.Get(76759));
            if ((activeMode != StringTable.Get(46649)) && (acquisitionThread != null) && acquisitionThread.IsAlive)
                if (!acquisitionThread.Join(2000))
                    FileLogger.Log(StringTable.Get(76852));

            // For these four captions, the radio is sent argument 18625. If the VFO B spectrum is
            // open, the scope output and main/sub are also switched with 50676.
            if ((captionText == StringTable.Get(38009)) || (captionText == StringTable.Get(38039)) || (captionText == StringTable.Get(38054)) || (captionText == StringTable.Get(44164)))
            {
                DeviceCommands.SetEnabled(StringTable.Get(18625));
                if (chartLinker.IsVfoBSpectrumOpen())
                {
                    DeviceCommands.WriteScopeSingleDualOutput(StringTable.Get(50676));
                    DeviceCommands.WriteScopeMainSub(StringTable.Get(50676));
                }
            }
            else if ((captionText == StringTable.Get(38378)) || (captionText == StringTable.Get(38393)) || (captionText == StringTable.Get(20791)) || (captionText == StringTable.Get(38262)))
            {
                DeviceCommands.SetEnabled(StringTable.Get(18625));
            }

            if (activeMode == StringTable.Get(46649))
            {
                if (channelSettings != null)
                {
                    channelSettings.Dispose();
                    channelSettings = null;
                }
                SweepParser.StopSweep();
            }

            if (IsCompanionOpen && (companionForm != null)) companionForm.Close();

            chartLinker.SetLevel(1);

            // A minimized form reports a placeholder Location and Size, so restoring it first
            // stores the real layout.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }

            WelveTor.Properties.Settings.Default.IcomSpectrumPositionX = Location.X;
            WelveTor.Properties.Settings.Default.IcomSpectrumPositionY = Location.Y;
            WelveTor.Properties.Settings.Default.IcomSpectrumWidth = this.Width;
            WelveTor.Properties.Settings.Default.IcomSpectrumHeight = this.Height;
            WelveTor.Properties.Settings.Default.IcomSpectrumSplit = spectrumSplitter.SplitterDistance;
            WelveTor.Properties.Settings.Default.ShowSpotsInSpectrum = spotsCheckBox.Checked;

            // For the same four captions with VFO B open, argument 18632 is sent after the switch
            // above.
            if ((captionText == StringTable.Get(38009)) || (captionText == StringTable.Get(38039)) || (captionText == StringTable.Get(38054)) || (captionText == StringTable.Get(44164)))
            { if (chartLinker.IsVfoBSpectrumOpen()) { DeviceCommands.SetEnabled(StringTable.Get(18632)); } }

                // Nothing above is persisted until this call.
                WelveTor.Properties.Settings.Default.Save();
        }

        
        private bool IsPointOnScreen(Point point)   
        {
            foreach (var screen in Screen.AllScreens)   
            {
                // The comparisons are strict, so a point on a screen's left or top edge counts as
                // off-screen. For example, (0, 0) on a primary screen at the origin returns false.
                if (point.X < screen.Bounds.Right &&
                    point.X > screen.Bounds.Left &&
                    point.Y > screen.Bounds.Top &&
                    point.Y < screen.Bounds.Bottom)
                {
                    return true;    
                }
            }
            return false;
        }
    }
}
