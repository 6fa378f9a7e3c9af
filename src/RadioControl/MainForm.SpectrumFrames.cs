/*
 * Turns spectrum sweeps from the radio into plot, waterfall and log output through two paths that
 * share spectrumBuffer. On the first path, ProcessFrames takes raw byte frames from
 * DeviceCommands.OutboundQueue and passes each to HandleFrame. HandleFrame either copies a whole
 * sweep from one frame or assembles it from numbered divisions, then calls PushSpectrumToPlot. On
 * the second path, OnTimerTick takes a SweepFrame from channelSettings, updates the axis and
 * status, and passes it to UpdateSpectrum, which smooths the points before plotting. On the
 * byte-frame path, the point count (689 or 475) comes from matching captionText against fixed
 * string-table entries.
 */
using System;
using System.Windows.Forms;
using Mitov.PlotLab;

namespace RadioControl
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Segmented wide sweeps fill divisions 2 to 14 with 50 points each (650), and division 15
        /// adds the last 39, giving 689.
        /// </summary>
        private const int WideSpectrumPoints = 689;
        /// <summary>
        /// Segmented narrow sweeps fill divisions 2 to 10 with 50 points each (450), and division
        /// 11 adds the last 25, giving 475.
        /// </summary>
        private const int NarrowSpectrumPoints = 475;

        /// <summary>
        /// Shows cursors 3 to 5 and the selection of cursor link 1, and gives the two buttons their
        /// own colours and flat styles.
        /// </summary>
        private void InitializeControlStyles(object sender, EventArgs e)
        {
            PopupButton.ForeColor = standardButtonColor;
            PopupButton.FlatStyle = FlatStyle.Standard;
            ModeButton.ForeColor = popupButtonColor;
            ModeButton.FlatStyle = FlatStyle.Popup;
            ((Mitov.PlotLab.OptionalDisplayCollectionItem)SpectrumDisplay.Cursors[3]).Visible = true;
            ((Mitov.PlotLab.OptionalDisplayCollectionItem)SpectrumDisplay.Cursors[4]).Visible = true;
            ((Mitov.PlotLab.OptionalDisplayCollectionItem)SpectrumDisplay.Cursors[5]).Visible = true;
            SpectrumDisplay.CursorLinks[1].Selection.Visible = true;
        }

        private void ProcessFrames()
        {
            while (isProcessing)
            {
                // Waits at most 100 ms for a frame, so a close that clears isProcessing ends the
                // loop within its join even when no frame comes.
                if (!DeviceCommands.OutboundQueue.TryTake(out incomingFrame, 100))
                    continue;
                // Copies only the received length, so frameBuffer must be at least that long; any
                // bytes past that length keep data from an earlier frame.
                Array.Copy(incomingFrame, frameBuffer, incomingFrame.Length);
                HandleFrame(frameBuffer);
            }
        }

        private bool IsWideScopeModel()
        {
            return captionText == StringTable.Get(38009)
                || captionText == StringTable.Get(38039)
                || captionText == StringTable.Get(38054)
                || captionText == StringTable.Get(44164);
        }

        private bool IsNarrowScopeModel()
        {
            return captionText == StringTable.Get(38378)
                || captionText == StringTable.Get(38393)
                || captionText == StringTable.Get(20791)
                || captionText == StringTable.Get(38262);
        }

        private void HandleFrame(byte[] frame)
        {
            // A frame with byte 6 set to 1 carries nothing that this method handles, so it is
            // dropped.
            if (frame[6] == 1)
                return;

            // The model whose caption matches entry 38378 is in the narrow list, but it always
            // uses the segmented path, even when fastRefresh is set.
            if (fastRefresh && captionText != StringTable.Get(38378))
            {
                // Whole sweep in a single frame
                if (frame[7] == 1)
                    ParseFrame(frame);

                // If the caption matches neither model, nothing is copied, and PushSpectrumToPlot
                // then plots nothing either.
                if (IsWideScopeModel())
                    Array.Copy(frame, 21, spectrumBuffer, 0, WideSpectrumPoints);
                else if (IsNarrowScopeModel())
                    Array.Copy(frame, 21, spectrumBuffer, 0, NarrowSpectrumPoints);
                PushSpectrumToPlot();
                return;
            }

            // Sweep split into BCD-numbered divisions of 50 points
            if (IsWideScopeModel())
                StoreSegment(frame, 15, 39);
            else if (IsNarrowScopeModel())
                StoreSegment(frame, 11, 25);
        }

        private void StoreSegment(byte[] frame, int lastDivision, int lastLength)
        {
            // Division 0, an invalid BCD byte (result -1) and any division past lastDivision match
            // no branch and are ignored.
            int division = DecodeBcd(frame[7]);
            if (division == 1)
            {
                // Division 1 holds no points and only goes to ParseFrame.
                ParseFrame(frame);
            }
            else if (division >= 2 && division < lastDivision)
            {
                // Point data starts at byte 9, so division 2 fills indexes 0 to 49 and division 3
                // fills indexes 50 to 99.
                Array.Copy(frame, 9, spectrumBuffer, (division - 2) * 50, 50);
            }
            else if (division == lastDivision)
            {
                Array.Copy(frame, 9, spectrumBuffer, (division - 2) * 50, lastLength);
                // Plotting happens only when the last division arrives, so a lost middle division
                // leaves the older values from that slot in the plot.
                PushSpectrumToPlot();
            }
        }

        /// <summary>
        /// Decodes one packed BCD byte: 0x15 gives 1 * 10 + 5 = 15, while 0x1A gives -1 because its
        /// low nibble is above 9.
        /// </summary>
        private static int DecodeBcd(byte value)
        {
            int low = value & 0x0F;
            if (low > 9)
                return -1;
            return (value >> 4) * 10 + low;
        }

        private void PushSpectrumToPlot()
        {
            // During calibration the buffer still fills, but nothing is drawn.
            if (isCalibrating)
                return;
            // Any exception raised while plotting is swallowed here, so it cannot escape into the
            // ProcessFrames loop and end it.
            try
            {
                if (IsWideScopeModel())
                    PlotSpectrum(WideSpectrumPoints);
                else if (IsNarrowScopeModel())
                    PlotSpectrum(NarrowSpectrumPoints);
            }
            catch
            {
            }
        }

        private void PlotSpectrum(int count)
        {
            SpectrumDisplay.Channels[0].Data.SetYData(spectrumBuffer, 0, (uint)count);
            // Channel 1 redraws previousData with the same count; this method never writes
            // previousData.
            SpectrumDisplay.Channels[1].Data.SetYData(previousData, 0, (uint)count);
            ((BasicWaterfallData)waterfall.Data).AddData(spectrumBuffer, 0, count);
            if (LogEnabled)
                LogSweep((uint)count);
        }

        /// <summary>
        /// Applies an exponential moving average across successive sweeps of the same length.
        /// </summary>
        private void UpdateSpectrum(SweepFrame frame)
        {
            if (frame == null || frame.Points == null || frame.OutOfRange)
                return;
            try
            {
                byte[] points = frame.Points;
                int count = points.Length;
                if (count < 2)
                    return;

                // The buffers only ever grow; when they are reallocated, previousData is also
                // reset to zeros.
                if (spectrumBuffer == null || spectrumBuffer.Length < count)
                {
                    spectrumBuffer = new double[count];
                    previousData = new double[count];
                }

                bool resized = smoothedPoints == null || smoothedPoints.Length != count;
                if (resized)
                    smoothedPoints = new double[count];

                // After a length change, or when averagingCount is 1 or less, the raw points are
                // taken as they are; otherwise each point moves by 1/averagingCount of the gap, so
                // with averagingCount 4, a smoothed 100 and a new 120 give 105.
                if (resized || averagingCount <= 1)
                {
                    for (int i = 0; i < count; i++)
                        smoothedPoints[i] = points[i];
                }
                else
                {
                    double factor = 1.0 / averagingCount;
                    for (int i = 0; i < count; i++)
                        smoothedPoints[i] += factor * (points[i] - smoothedPoints[i]);
                }

                Array.Copy(smoothedPoints, spectrumBuffer, count);
                PlotSpectrum(count);
            }
            catch
            {
            }
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            DateTime now = DateTime.UtcNow;
            // elapsedSeconds keeps the longest gap between ticks seen so far, measured in
            // milliseconds.
            if (lastRefreshTime != DateTime.MinValue)
            {
                double interval = (now - lastRefreshTime).TotalMilliseconds;
                if (interval > elapsedSeconds)
                    elapsedSeconds = interval;
            }
            lastRefreshTime = now;
            readCount++;

            SweepFrame frame;
            if (channelSettings.TryTakeFrame(out frame))
            {
                frameCount++;
                centerFrequency2 = frame.CenterHz / 1000.0;
                Bandwidth = (frame.UpperEdgeHz - frame.LowerEdgeHz) / 1000.0;
                // autoMode is true for the default level and for High, isActive only for High, and
                // isBusy only for Highest.
                autoMode = frame.Mode == default(Level) || frame.Mode == Level.High;
                isActive = frame.Mode == Level.High;
                isBusy = frame.Mode == Level.Highest;
                if (frame.OutOfRange)
                {
                    UpdateStatusLabel(StringTable.Get(18632));
                    // This early return also skips the once-per-second rate update below.
                    return;
                }
                UpdateStatusLabel(StringTable.Get(18625));
                if (frame.HasValidRange)
                {
                    double lowerKHz = frame.LowerEdgeHz / 1000.0;
                    double upperKHz = frame.UpperEdgeHz / 1000.0;
                    SpectrumDisplay.XAxis.Min.Tick.Value = lowerKHz;
                    SpectrumDisplay.XAxis.Max.Tick.Value = upperKHz;
                    // Zooms to the frame's edges in kHz, using lowerLevel and gainDb as the
                    // vertical bounds.
                    SpectrumDisplay.ZoomTo(lowerKHz, upperKHz, lowerLevel, gainDb);
                }
                UpdateSpectrum(frame);
            }
            else
            {
                dropCount++;
            }

            if (lastSampleTime == DateTime.MinValue)
                lastSampleTime = now;
            double seconds = (now - lastSampleTime).TotalSeconds;
            if (seconds >= 1.0)
            {
                // Sweeps per second since the last sample: if SweepCount moves from 100 to 130
                // over 1.5 s, the result is 20.
                lastUpdate = (channelSettings.SweepCount - bufferIndex) / seconds;
                bufferIndex = channelSettings.SweepCount;
                lastSampleTime = now;
            }
        }

        private void LogSweep(uint pointCount)
        {
            string minText = Convert.ToString((float)SpectrumDisplay.XAxis.Min.Tick.Value);
            string maxText = Convert.ToString((float)SpectrumDisplay.XAxis.Max.Tick.Value);
            if (IsWideScopeModel())
            {
                // Each logged value is a quarter of the buffer value, so 200 is logged as 50; the
                // loop runs over the fixed model length, not over pointCount.
                for (int i = 0; i < WideSpectrumPoints; i++)
                    averagedData[i] = spectrumBuffer[i] / 4.0;
                // The report carries the current X-axis limits as text, together with the scaled
                // points.
                acquisitionState.SendReport(minText, maxText, StringTable.Get(76745), 0, averagedData);
            }
            else if (IsNarrowScopeModel())
            {
                for (int i = 0; i < NarrowSpectrumPoints; i++)
                    averagedData[i] = spectrumBuffer[i] / 4.0;
                acquisitionState.SendReport(minText, maxText, StringTable.Get(76752), 0, averagedData);
            }
        }
    }
}
