/*
 * Turns each real-valued buffer from the signal pipeline into spectrum, waterfall and optional
 * peak-hold plots, and periodically reports the zoomed part of the spectrum. OnProcessRealData
 * adjusts the buffer, copies it into waterfallBins and smooths it. It then calls UpdatePlotData,
 * which downsamples the frame to bufferLength points with DownsampleData, feeds the chart channels
 * and the waterfall, and applies peak hold. When isLogScale is set, ExportVisibleRange maps the
 * chart's zoom window to array indices with GetSampleRateFactor and sends that slice through
 * dataProcessor, skipping frames according to frameRateSetting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using NAudio.Wave;
using System.IO.Ports;
using Mitov.PlotLab;
using Mitov.SignalLab;
using AudioSwitcher;
using AudioSwitcher.AudioApi.CoreAudio;
using System.Media;
using System.Data.SQLite;
using Mitov.InstrumentLab;
using System.ServiceProcess;
using Newtonsoft.Json;
using System.Media;
using NAudio.CoreAudioApi;
using Microsoft.Win32.SafeHandles;
using AudioSwitcher.AudioApi;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using NAudio;
using System.Speech.Synthesis;
using Newtonsoft.Json.Linq;
using System.Data.SQLite;

namespace RadioControl
{
    public partial class MainForm7
    {
        private void OnProcessRealData(object sender, Mitov.SignalLab.ProcessRealNotifyArgs e)
        {
            inputSize = ((Mitov.SignalLab.GenericBuffer)e.InBuffer).GetSize();
            inputLength = Convert.ToInt32(inputSize);
            Mitov.SignalLab.RealBuffer buffer = new Mitov.SignalLab.RealBuffer(inputLength);
            buffer = e.InBuffer;

            // Add is called with a constant chosen by device and sampling rate; rates not listed
            // leave the buffer untouched.
            if (SelectedDevice == StringTable.Get(45939))
            {
                if (samplingRate == 192000)
                {
                    buffer.Add(4);
                }
            }
            else
            {
                if (samplingRate == 192000)
                {
                    buffer.Add(22);
                }
                else if (samplingRate == 1920000)
                {
                    buffer.Add(18);
                }
            }
            spectrumBins = buffer.ToArray();

            // Both loops index waterfallBins up to SamplesPerFrame - 1, so it and spectrumBins
            // must hold at least SamplesPerFrame entries.
            for (uint i = binOffset; i < SamplesPerFrame; i++)
            {
                waterfallBins[i - binOffset] = spectrumBins[i];
            }
            for (uint x = binOffset; x < SamplesPerFrame; x++)
            {
                waterfallBins[x] = spectrumBins[x - binOffset];
            }

            // allowDrag is a one-shot flag: Smooth receives true for a single frame, after which
            // the flag is cleared.
            if (allowDrag)
            {
                waterfallBins = settingsStore.Smooth(waterfallBins, true);
                allowDrag = false;
            }
            else
            {
                waterfallBins = settingsStore.Smooth(waterfallBins, false);
            }

            if (averagingValue < 10)
            {
                waterfallBins = SmoothingFilters.SavitzkyGolaySmooth(waterfallBins, 7);
            }

            // UpdatePlotData replaces spectrumBins with the downsampled frame, so the export below
            // measures the reduced array.
            UpdatePlotData();
            CaptureAxisLimits();

            ((Mitov.PlotLab.DataDisplay)WaterfallPlot).ZoomTo(0, 1024, savedXAxisMin, savedXAxisMax);

            // The length passed here is the downsampled count, which equals bufferLength unless
            // SamplesPerFrame is not larger than bufferLength.
            if (isLogScale)
            {
                ExportVisibleRange(Convert.ToUInt16(spectrumBins.Length));
            }
        }

        private void ExportVisibleRange(uint sampleCount)
        {
            int pointCount = 0;
            int startIndex = 0;

            // retryCount works as a frame-skip counter: a report is sent only when it is 0, and it
            // is then reloaded. For example, "1/2 Display" loads 4, so four calls decrement it and
            // the fifth sends. An unrecognised setting leaves it at 0, so every call sends.
            if (retryCount == 0)
            {
                float axisMin = (float)((Mitov.PlotLab.DisplayAxis)((Mitov.PlotLab.DataChart)chart).XAxis).Min.Tick.Value;
                float axisMax = (float)((Mitov.PlotLab.AxisValue)((Mitov.PlotLab.DisplayAxis)((Mitov.PlotLab.DataChart)chart).XAxis).Max).Tick.Value;
                float zoomMin = (float)((Mitov.PlotLab.DisplayAxis)((Mitov.PlotLab.DataChart)chart).XAxis).Zooming.Min;
                float zoomMax = (float)((Mitov.PlotLab.DisplayAxis)((Mitov.PlotLab.DataChart)chart).XAxis).Zooming.Max;

                // The zoom window is clamped to the axis range so the computed start index and
                // count stay within the axis span.
                if (zoomMin < axisMin)
                {
                    zoomMin = axisMin;
                }
                if (zoomMax > axisMax)
                {
                    zoomMax = axisMax;
                }

                float zoomSpan = (zoomMax - zoomMin) * 1000;

                zoomStartText = Convert.ToString(zoomMin);
                zoomEndText = Convert.ToString(zoomMax);

                double samplesRatio = (double)SamplesPerFrame / sampleCount;
                // Worked example: SamplesPerFrame 16384, sampleCount 16384 and 48000 Hz give 1 ×
                // 187.5 = 187.5. A zoomMin 0.375 above axisMin gives startIndex 375 / 187.5 = 2,
                // and a span of 0.75 gives 750 / 187.5 = 4 points.
                double hzPerPoint = samplesRatio * GetSampleRateFactor(samplingRate);

                startIndex = Convert.ToInt32(Math.Round((zoomMin - axisMin) * 1000 / hzPerPoint, 0));

                pointCount = Convert.ToInt32(Math.Round(zoomSpan / hzPerPoint, 0));

                double[] visibleData = new double[pointCount];

                // At 16384 samples the slice comes from waterfallBins; otherwise it comes from the
                // downsampled spectrumBins.
                if (sampleCount == 16384)
                {
                    for (int i = 0; i < pointCount; i++)
                    {
                        visibleData[i] = waterfallBins[startIndex + i];
                    }
                }
                else
                {
                    for (int i = 0; i < pointCount; i++)
                    {
                        visibleData[i] = spectrumBins[startIndex + i];
                    }
                }

                string countText = Convert.ToString(Convert.ToInt32(pointCount));
                dataProcessor.SendReport(zoomStartText, zoomEndText, countText, selectedChannel, visibleData);

                switch (frameRateSetting)
                {
                    case "Full Display":
                        retryCount = 0;
                        break;
                    case "3/4 Display":
                        retryCount = 2;
                        break;
                    case "1/2 Display":
                        retryCount = 4;
                        break;
                    case "1/4 Display":
                        retryCount = 8;
                        break;
                }
            }
            else
            {
                retryCount -= 1;
            }
        }

        private double GetSampleRateFactor(double sampleRate)
        {
            // The rate is matched as text, so only these five exact values have a factor; any
            // other rate returns 0.
            string rateText = Convert.ToString(sampleRate);
            double factor = 0;
            switch (rateText)
            {
                case "48000":
                    factor = 187.5;
                    break;
                case "96000":
                    factor = 122.0703125;
                    break;
                case "768000":
                    factor = 15.25878906;
                    break;
                case "1920000":
                    factor = 117.1875;
                    break;
                case "192000":
                    factor = 11.71875;
                    break;
            }

            return factor;
        }

        private void UpdatePlotData()
        {
            var inputData = new List<Tuple<double, double>>();

            // Each bin is paired with its 1-based position so DownsampleData has a second
            // coordinate to compute triangle areas from; only Item1 is kept afterwards.
            for (int i = 0; i < SamplesPerFrame; i++)
            {
                inputData.Add(new Tuple<double, double>(waterfallBins[i], i + 1));
            }
            var outputData = DownsampleData(inputData, Convert.ToInt32(bufferLength));

            spectrumBins = outputData.Select(cd => cd.Item1).ToArray();

            chart.Channels[0].Data.SetYData(spectrumBins, 0, Convert.ToUInt32(bufferLength));

            chart.Channels[1].Data.SetYData(traceBufferA, 0, Convert.ToUInt32(bufferLength));

            // debugEnabled is a one-shot flag that clears the waterfall and prefills BlockSize
            // rows with traceBufferA before the current frame is appended.
            if (debugEnabled)
            {
                ((Mitov.PlotLab.BasicWaterfallData)WaterfallPlot.Data).Clear();
                for (var line = 0; line < BlockSize; line++)
                {
                    ((Mitov.PlotLab.BasicWaterfallData)WaterfallPlot.Data).AddData(traceBufferA, 0, bufferLength);
                }
                debugEnabled = false;
            }

            ((Mitov.PlotLab.BasicWaterfallData)WaterfallPlot.Data).AddData(spectrumBins, 0, bufferLength);

            if (bufferLocked)
            {
                UpdatePeakHold(spectrumBins, Convert.ToUInt32(bufferLength));
            }
        }

        private void UpdatePeakHold(double[] data, uint length)
        {
            // A non-zero value at index 100 marks the hold as already seeded, so traceBufferB must
            // have more than 100 elements.
            if (traceBufferB[100] != 0)
            {
                for (var i = 0; i < length; i++)
                {
                    // A held value is raised to data + 5 whenever the new value is more than 5
                    // below it or higher, so it never falls. For example, held 20 with new 16
                    // becomes 21, while held 20 with new 14 stays 20.
                    if (data[i] > traceBufferB[i] - 5)
                    {
                        traceBufferB[i] = data[i] + 5;
                    }
                }
            }
            else
            {
                Array.Copy(data, traceBufferB, length);
            }

            chart.Channels[2].Data.SetYData(traceBufferB, 0, length);
        }

        /// <summary>
        /// Largest-triangle-three-buckets downsampling: the first and last points are kept, and
        /// from each of threshold - 2 buckets the point forming the largest triangle with the
        /// previously chosen point and the next bucket's average is picked. It returns the input
        /// list itself when no reduction is needed.
        /// </summary>
        public static IEnumerable<Tuple<double, double>> DownsampleData(List<Tuple<double, double>> data, int threshold)
        {
            int dataLength = data.Count;
            if (threshold >= dataLength || threshold == 0)
                return data; // Nothing to do

            var sampled = new List<Tuple<double, double>>(threshold);

            // Bucket size. Leave room for start and end data points
            double every = (double)(dataLength - 2) / (threshold - 2);

            int a = 0; // Initially a is the first point in the triangle
            Tuple<double, double> maxAreaPoint = new Tuple<double, double>(0, 0);
            int maxAreaIndex = 0;

            sampled.Add(data[a]); // Always add the first point

            for (int i = 0; i < threshold - 2; i++)
            {
                // Calculate point average for next bucket (containing c)
                double avgX = 0;
                double avgY = 0;
                // With 10 points and a threshold of 5, every is 8/3. For i = 0 the next bucket
                // averages indices 3 to 5, while the current bucket tests indices 1 and 2.
                int avgRangeStart = (int)(Math.Floor((i + 1) * every) + 1);
                int avgRangeEnd = (int)(Math.Floor((i + 2) * every) + 1);
                avgRangeEnd = avgRangeEnd < dataLength ? avgRangeEnd : dataLength;
                int avgRangeLength = avgRangeEnd - avgRangeStart;

                for (; avgRangeStart < avgRangeEnd; avgRangeStart++)
                {
                    avgX += data[avgRangeStart].Item1;
                    avgY += data[avgRangeStart].Item2;
                }
                avgX /= avgRangeLength;
                avgY /= avgRangeLength;

                // Get the range for current bucket
                int rangeOffs = (int)(Math.Floor((i + 0) * every) + 1);
                int rangeTo = (int)(Math.Floor((i + 1) * every) + 1);

                // Point a
                double pointAX = data[a].Item1;
                double pointAY = data[a].Item2;

                double maxArea = -1;

                for (; rangeOffs < rangeTo; rangeOffs++)
                {
                    // This is half the absolute cross product of the two edge vectors, which is
                    // the triangle's area whichever tuple item is treated as x.
                    double area = Math.Abs((pointAX - avgX) * (data[rangeOffs].Item2 - pointAY) - (pointAX - data[rangeOffs].Item1) * (avgY - pointAY)) * 0.5;
                    if (area > maxArea)
                    {
                        maxArea = area;
                        maxAreaPoint = data[rangeOffs];
                        maxAreaIndex = rangeOffs;
                    }
                }

                sampled.Add(maxAreaPoint); // Pick this point from the bucket
                a = maxAreaIndex; // This a is the next a (chosen b)
            }

            sampled.Add(data[dataLength - 1]); // Always add last

            return sampled;
        }
    }
}
