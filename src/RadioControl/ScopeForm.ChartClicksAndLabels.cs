/*
 * Maps mouse positions on the spectrum chart to axis values and uses them in three ways: a marker
 * that follows the mouse, a hover label on the waterfall, and a click that looks up a matching row
 * in channelTable and tunes through dataSource.TuneVfoAToSpot. It also keeps a peak-hold trace,
 * offers a triangle-area downsampling helper, and, on timer ticks, either refreshes waterfall
 * markers or draws spot labels from PageCacheForm.FilteredTable. PageCacheForm.FilteredTableReady
 * picks the path: when it is false, summaries come from BuildScopeSummary and markers are
 * refreshed; when it is true, labels are rebuilt and waterfall marker groups are hidden.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mitov.PlotLab;
using Cursor = System.Windows.Forms.Cursor;

namespace RadioControl
{
    public partial class ScopeForm : Form
    {
         /// <summary>
         /// Keeps a per-bin peak-hold trace in SampleBuffer and plots it as channel 2. A zero in
         /// SampleBuffer[0] marks the buffer as empty, and the first count values are then copied
         /// straight in. Otherwise a bin is set to value + 5 whenever the new value is above the
         /// stored level minus 5, which always raises it. Example: stored 20 and new 16 gives 16
         /// &gt; 15, so the bin becomes 21; new 14 leaves 20. count must fit both arrays.
         /// </summary>
         private void UpdatePeakValues(double[] values, uint count)
         {
             if (SampleBuffer[0] != 0)
             {

                 for (int i=0;i< count;i++)
                 {

                     if (values[i] > SampleBuffer[i] - 5)
                     {
                         SampleBuffer[i] = values[i] + 5;
                     }
                 }
             }
             else
             {
                 Array.Copy(values, SampleBuffer, count);
             }
             // Only the first count entries go to the chart.
             spectrumScope.Channels[2].Data.SetYData(SampleBuffer, 0, count);



         }

         /// <summary>
         /// Reduces (x, y) points to threshold points by keeping, in each bucket, the point that
         /// forms the largest triangle with the previously kept point and the average of the next
         /// bucket. The input comes back unchanged when threshold is 0 or not below the point
         /// count. A threshold of 1, 2 or less still yields the first and last points, because the
         /// bucket loop then never runs. Example: 102 points with threshold 12 gives bucketSize
         /// (102 - 2) / 10 = 10.
         /// </summary>
         public static IEnumerable<Tuple<double, double>> DownsampleByTriangleArea(List<Tuple<double, double>> data,
                                                                     int threshold)
         {
             int dataLength = data.Count;
             if (threshold >= dataLength || threshold == 0)
                 return data; // Nothing to do.

             var sampled = new List<Tuple<double, double>>(threshold);
             // Bucket size. Leave room for start and end data points.
             double bucketSize = (double)(dataLength - 2) / (threshold - 2);

             // Initially the anchor is the first point in the triangle.
             int anchorIndex = 0;
             Tuple<double, double> bestPoint = new Tuple<double, double>(0, 0);
             int bestIndex = 0;

             sampled.Add(data[anchorIndex]); // Always add the first point.

             // Each pass adds one point, so the result holds 1 + (threshold - 2) + 1 = threshold
             // points.
             for (int bucket = 0; bucket < threshold - 2; bucket++)
             {
                 // Calculate point average for next bucket.
                 double avgX = 0;
                 double avgY = 0;
                 // The +1 skips index 0, which is already kept. With bucketSize 10 and bucket 0,
                 // the averaged range is 11..20 and the searched range is 1..10.
                 int nextStart = (int)(Math.Floor((bucket + 1) * bucketSize) + 1);
                 int nextEnd = (int)(Math.Floor((bucket + 2) * bucketSize) + 1);
                 // On the last bucket the clamp ends the average at the final point, so that point
                 // takes part in the average.
                 nextEnd = nextEnd < dataLength ? nextEnd : dataLength; // Make sure it doesn´t go beyond the data size.
                 int nextCount = nextEnd - nextStart;

                 for (; nextStart < nextEnd; nextStart++)
                 {
                     avgX += data[nextStart].Item1;
                     avgY += data[nextStart].Item2;
                 }
                 avgY /= nextCount;
                 avgX /= nextCount;

                 // Get the range for this bucket.
                 int rangeStart = (int)(Math.Floor(bucket * bucketSize) + 1);
                 int rangeEnd = (int)(Math.Floor((bucket + 1) * bucketSize) + 1);

                 // Anchor point.
                 double anchorX = data[anchorIndex].Item1;
                 double anchorY = data[anchorIndex].Item2;

                 // Starting at -1 lets the first point in the bucket win even when every area is
                 // 0.
                 double maxArea = -1;
                 for (; rangeStart < rangeEnd; rangeStart++)
                 {
                     // Calculate triangle area over three buffer data (divided by 2).
                     double area = Math.Abs((anchorX - avgX) * (data[rangeStart].Item2 - anchorY) -
                                  (anchorX - data[rangeStart].Item1) * (avgY - anchorY)) * 0.5;

                     // Strict comparison, so it never adds multiple points.
                     if (area > maxArea)
                     {
                         maxArea = area;
                         bestPoint = data[rangeStart]; // Add that point later into the list
                         bestIndex = rangeStart; // Needed to add in loop later
                     }
                 }
                 // Add to list.
                 sampled.Add(bestPoint);
                 // The kept point becomes the first corner of the next bucket's triangles.
                 anchorIndex = bestIndex;  // This point is the anchor for the next triangle.
             }
             sampled.Add(data[dataLength - 1]); // Always add the last point.
             return sampled;
         }

         /// <summary>
         /// While crosshairEnabled is true, moves marker 0 of marker group 1 to the mouse. Pixels
         /// are turned into axis values by treating the plot area as the control size minus 78 by
         /// 39, starting 55 px from the left and 30 px from the top. Y is flipped because pixel y
         /// grows downward. Example: width 1078 gives plotWidth 1000; with zoom 0..100 and cursor.X
         /// 555, X = 500 * 0.1 = 50.
         /// </summary>
         private void MoveMarkerWithMouse(object sender, System.Windows.Forms.MouseEventArgs e)
         {
             if (crosshairEnabled == true)
             {
                 // The position comes from Cursor.Position in spectrumScope's client space, not
                 // from e.
                 var cursor = spectrumScope.PointToClient(Cursor.Position);


                 double plotWidth = spectrumScope.Size.Width - 78;
                 double plotHeight = spectrumScope.Size.Height - 39;
                 double xRange;
                 double yRange;

                 xRange = spectrumScope.XAxis.Zooming.Max - spectrumScope.XAxis.Zooming.Min;
                 yRange = spectrumScope.YAxis.Zooming.Max - spectrumScope.YAxis.Zooming.Min;
                 double xPerPixel = xRange / plotWidth;
                 double yPerPixel = yRange / plotHeight;
                 (spectrumScope.MarkerGroups[1].Markers[0] as DisplayMarker).Position.X = (cursor.X - 55) * xPerPixel + spectrumScope.XAxis.Zooming.Min;
                 (spectrumScope.MarkerGroups[1].Markers[0] as DisplayMarker).Position.Y = spectrumScope.YAxis.Zooming.Max - (cursor.Y - 30) * yPerPixel;


             }



         }



         /// <summary>
         /// Sets the waterfall hit-point label to the x value under the mouse, formatted with
         /// message 76054. It uses an 80 px width margin. While the filtered table is not ready,
         /// BuildScopeSummary may replace the plain text. When the table is ready, or the summary
         /// is empty, the label shows only the x text.
         /// </summary>
         private void ShowCursorLabel(object sender, System.Windows.Forms.MouseEventArgs e)
         {
             var cursor = spectrumScope.PointToClient(Cursor.Position);


             double plotWidth = spectrumScope.Size.Width - 80;
             double plotHeight = spectrumScope.Size.Height - 39;
             double xRange;
             double yRange;

             xRange = spectrumScope.XAxis.Zooming.Max - spectrumScope.XAxis.Zooming.Min;
             yRange = spectrumScope.YAxis.Zooming.Max - spectrumScope.YAxis.Zooming.Min;
             double xPerPixel = xRange / plotWidth;
             double yPerPixel = yRange / plotHeight;


                double xValue = spectrumScope.XAxis.Zooming.Min + xPerPixel * (cursor.X - 55);
                String xText = String.Format(StringTable.GetMessage(76054), xValue);



                string summary;
                if (PageCacheForm.FilteredTableReady == false)
                {
                    summary = BuildScopeSummary(xText);
                }
                else
                {
                    summary = "";
                }
                if (summary == "")
                {
                    summary = xText;
                }
            waterfallView.Highlighting.MouseHitPoint.PointLabel.Text = summary;


        }

        /// <summary>
        /// Each call attaches HandleChartClick again, so calling it twice runs the handler twice
        /// per click.
        /// </summary>
        private void SubscribeClick()
        {

           secondaryWaterfall.Click += new EventHandler(HandleChartClick);


        }

        /// <summary>
        /// Tunes to a channel near the clicked x value. If BuildScopeSummary finds nothing at the
        /// exact value, it retries at +0.1, +0.2, +0.3, -0.1, -0.2 and -0.3 and stops at the first
        /// non-empty result. It then filters channelTable by a prefix of the summary and the
        /// whole-number x, and tunes to the first match. Any exception ends the handler silently.
        /// </summary>
        private void HandleChartClick(object sender, System.EventArgs e)
        {
            try
            {
                // The click is raised by secondaryWaterfall but mapped through spectrumScope's
                // position, size and zoom.
                var cursor = spectrumScope.PointToClient(Cursor.Position);


                double plotWidth = spectrumScope.Size.Width - 80;
                double plotHeight = spectrumScope.Size.Height - 39;
                double xRange;
                double yRange;

                xRange = spectrumScope.XAxis.Zooming.Max - spectrumScope.XAxis.Zooming.Min;
                yRange = spectrumScope.YAxis.Zooming.Max - spectrumScope.YAxis.Zooming.Min;
                double xPerPixel = xRange / plotWidth;
                double yPerPixel = yRange / plotHeight;


                double xValue = spectrumScope.XAxis.Zooming.Min + xPerPixel * (cursor.X - 55);
                String xText = String.Format(StringTable.GetMessage(76054), xValue);




                string summary = BuildScopeSummary(xText);
                if (summary == "")
                {
                    // check neighbouring 0.1 steps
                    double jk = Math.Round(Convert.ToDouble(xText),2);
                    jk = Math.Round(jk + 0.1, 2);

                    summary = BuildScopeSummary(String.Format(StringTable.GetMessage(76054), (jk)));
                    if (summary == "")
                    {
                        jk = Math.Round(Convert.ToDouble(xText),2);
                        jk = Math.Round(jk + 0.2, 2);
                        summary = BuildScopeSummary(String.Format(StringTable.GetMessage(76054), (jk)));
                    }

                    if (summary == "")
                    {
                        jk = Math.Round(Convert.ToDouble(xText),2);
                        jk = Math.Round(jk + 0.3, 2);
                        summary = BuildScopeSummary(String.Format(StringTable.GetMessage(76054), (jk)));
                    }

                    if (summary == "")
                    {
                        jk = Math.Round(Convert.ToDouble(xText),2);
                        jk = Math.Round(jk - 0.1, 2);
                        summary = BuildScopeSummary(String.Format(StringTable.GetMessage(76054), (jk)));
                    }

                    if (summary == "")
                    {
                        jk = Math.Round(Convert.ToDouble(xText),2);
                        jk = Math.Round(jk - 0.2, 2);
                        summary = BuildScopeSummary(String.Format(StringTable.GetMessage(76054), (jk)));
                    }

                    if (summary == "")
                    {
                        jk = Math.Round(Convert.ToDouble(xText),2);
                        jk = Math.Round(jk - 0.3, 2);
                        summary = BuildScopeSummary(String.Format(StringTable.GetMessage(76054), (jk)));
                    }
                }

                if (summary != "")
                {
                    string mzm = StringTable.GetMessage(51053) + xText + StringTable.GetMessage(21220);
                    string mbm = "";
                    // mbm is the summary up to the first ':' or the first space, depending on
                    // which message text it contains. If it contains neither, mbm stays empty. A
                    // summary without the expected separator makes Substring fail, and the catch
                    // absorbs that.
                    if (summary.Contains(StringTable.GetMessage(17618)))
                    {
                        mbm = summary.Substring(0, summary.IndexOf(':'));
                    }
                    else if (summary.Contains(StringTable.GetMessage(18468)))
                    {
                        mbm = summary.Substring(0, summary.IndexOf(' '));
                    }



                    // Example: xValue 7074.6 gives "7074".
                    string mnm = Convert.ToString(Math.Floor(xValue));
                    mzm = StringTable.GetMessage(76571) + mbm + StringTable.GetMessage(76588) + mnm + StringTable.GetMessage(76623);

                    // The joined text is parsed as a DataTable filter expression; an invalid
                    // expression throws into the catch.
                    DataRow[] rows = channelTable.Select(mzm);

                    if (rows.Count() == 0)
                    {
                        // Check the next higher and lower values.

                        mnm = Convert.ToString(Math.Floor(xValue + 1));
                        mzm = StringTable.GetMessage(76571) + mbm + StringTable.GetMessage(76588) + mnm + StringTable.GetMessage(76623);
                        rows = channelTable.Select(mzm);
                        if (rows.Count() == 0)
                        {
                            mnm = Convert.ToString(Math.Floor(xValue - 2));
                            mzm = StringTable.GetMessage(76571) + mbm + StringTable.GetMessage(76588) + mnm + StringTable.GetMessage(76623);
                            rows = channelTable.Select(mzm);
                        }

                    }



                    if (rows.Count() != 0)
                    {

                        // Only the first matching row is used. Its columns 3, 0 and 2 go to
                        // TuneVfoAToSpot in that order.
                        dataSource.TuneVfoAToSpot(Convert.ToString(rows[0][3]), Convert.ToString(rows[0][0]), Convert.ToString(rows[0][2]));

                    }

                }
            }
            catch (Exception)
            {


            }


        }


        /// <summary>
        /// Tunes when a waterfall marker group is moved. sender is cast directly to
        /// WaterfallMarkerGroup. The x of the group's first marker is formatted with message 76054
        /// and used in a channelTable filter. The first match is tuned, passing the formatted
        /// marker text in place of column 3. Nothing here catches exceptions.
        /// </summary>
        private void OnMarkerMoved(object sender, System.EventArgs e)
        {
            WaterfallMarkerGroup markerGroup = (WaterfallMarkerGroup)sender;

            int groupIndex = secondaryWaterfall.MarkerGroups.IndexOf(markerGroup);
            double markerX = secondaryWaterfall.MarkerGroups[groupIndex].Markers[0].Position.X;
            string markerText = String.Format(StringTable.GetMessage(76054), (markerX));



            DataRow[] rows;
            string mzm = StringTable.GetMessage(51053) + markerText + StringTable.GetMessage(21220);
            rows = channelTable.Select(mzm);


            if (rows.Length != 0)
            {
                dataSource.TuneVfoAToSpot(markerText, System.Convert.ToString(rows[0][0]), System.Convert.ToString(rows[0][2]));
            }




        }

        /// <summary>
        /// Refreshes waterfall markers with message 76092 only while the filtered table is not
        /// ready; otherwise it does nothing.
        /// </summary>
        private void OnTimerTick(object source, System.Timers.ElapsedEventArgs e)
        {
            if (PageCacheForm.FilteredTableReady == false)
            {
                RefreshWaterfallMarkers(StringTable.GetMessage(76092));
            }


        }

        /// <summary>
        /// Once the filtered table is ready, rebuilds the scope labels and then hides waterfall
        /// marker groups 0..104.
        /// </summary>
        private void OnHideTimer(object source, System.Timers.ElapsedEventArgs e)
        {
            if (PageCacheForm.FilteredTableReady == true)
            {
                RebuildLabels(StringTable.GetMessage(76092));

                // Invoke runs the loop on the UI thread and waits for it to finish.
                Invoke(new Action(() =>
                {
                    for (int i = 0; i < 105; i++)
                    {
                        secondaryWaterfall.MarkerGroups[i].Visible = false;
                    }
                }));


            }
        }
        /// <summary>
        /// Redraws spot labels on the scope and re-enters itself on the UI thread when called from
        /// another thread. It clears channels 3 and 4 and blanks the names of labels 0..149. When
        /// peak hold is checked, it copies FilteredTable, sorts by the 24919 column and places up
        /// to 105 labels for rows inside the visible x ticks. Any exception is swallowed, so labels
        /// placed before a failure stay as drawn.
        /// </summary>
        private void RebuildLabels(string text)
         {


            if (InvokeRequired)
            {
                var resultObj = Invoke(new Action<string>(RebuildLabels), text);

            }
            else
            {

                try
                {
                    spectrumScope.Channels[4].Data.Clear();
                    spectrumScope.Channels[3].Data.Clear();
                    double maxz, minz;
                    // Erase all previous labels for each call, to remove "ghosts"
                    for (int i= 0; i < 150; i++)
                    {
                        spectrumScope.Labels[i].Name = "";
                    }

                    maxz = spectrumScope.Zooming.YMax;
                    minz = spectrumScope.Zooming.YMin;
                    maxz = spectrumScope.Zooming.YMax;
                    minz = spectrumScope.Zooming.YMin;
                    double RangeVal = maxz - minz;

                    // incz is 15% of the visible y range, and labels step down by half of it.
                    // Example: YMax 100 and YMin 0 give col 1, 3, 5, 7 and Y 92.5, 77.5, 62.5,
                    // 47.5; col 9 exceeds 8 and resets to 1.
                    double incz = RangeVal * .15;
                    if (peakHoldCheckBox.Checked == true)
                    {

                        DataRow drx = memoryTable.NewRow();
                        memoryTable = PageCacheForm.FilteredTable.Copy();
                        DataView viewx = memoryTable.DefaultView;
                        viewx.Sort = StringTable.GetMessage(24919);

                        // Passing true keeps distinct combinations of the three columns, in the
                        // sorted order of the view.
                        DataTable dtSortedx = viewx.ToTable(true, StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643));


                        // The return still runs inside the try, so an empty result leaves all
                        // labels blank and both channels empty.
                        if (dtSortedx.Rows.Count == 0) { return; }

                        int LabelIndex = 0;
                        //store
                        double amax = spectrumScope.XAxis.Min.Tick.Value;
                        // amax takes the axis minimum tick and amin the maximum; the visibility
                        // test below uses amax as the lower bound and amin as the upper.
                        double amin = spectrumScope.XAxis.Max.Tick.Value;

                        amax = spectrumScope.XAxis.Min.Tick.Value;
                        amin = spectrumScope.XAxis.Max.Tick.Value;

                        double wattsf = spectrumScope.XAxis.Max.Value;
                        wattsf = 8192;

                        // The visible span is scaled to 8192 units. Example: ticks 7000..7300 give
                        // 8192 / 300 ≈ 27.31, so a spot at 7150 maps to about 4096 before the
                        // division by FftSize / bufferLength.
                        double range = wattsf / (amin - amax);

                        double col = 1;
                        string preCX = "";
                        DataRow[] resultx = dtSortedx.Select(); // select all rows from  datatable into datarow array

                        foreach (DataRow dr1 in resultx)
                        {

                            // DO THIS ONLY IF CX is within the visible range.
                            if (Convert.ToDouble(dr1[0]) < amin && Convert.ToDouble(dr1[0]) > amax)
                            {
                                // Distinct rows can share the first column, and sorting puts
                                // repeats next to each other; preCX skips a repeat so only its
                                // first row gets a label.
                                if (Convert.ToString(dr1[0]) != preCX)
                                {

                                    double bug = range * (Convert.ToDouble(Convert.ToString(dr1[0])) - amax);

                                    bug = bug / (FftSize / bufferLength);
                                    spectrumScope.Labels[LabelIndex].Position.X = Convert.ToDouble(Convert.ToString(dr1[0]));

                                    double wonly = maxz - incz * 0.5 * (col);
                                    spectrumScope.Labels[LabelIndex].Position.Y = wonly;
                                    string ww = Convert.ToString(dr1[1]);
                                    // The prefix repeats message 18468 twice per character of the
                                    // label text. Example: "ABC" gets 6 copies.
                                    int pad = ww.Length * 2;

                                    string myStringPad = "";
                                    for (int i = 0; i < pad; i++)
                                    {
                                        myStringPad = myStringPad + StringTable.GetMessage(18468);
                                    }

                                    string sendit = myStringPad + ww;


                                    spectrumScope.Labels[LabelIndex].Name = sendit;

                                    spectrumScope.Labels[LabelIndex].Font.Color = Color.White;

                                    // Each label adds two points at the same x: one on channel 3
                                    // half a step below the label, and one on channel 4 at y 0.
                                    spectrumScope.Channels[3].Data.AddXYPoint(bug, wonly - incz * 0.5);
                                    spectrumScope.Channels[4].Data.AddXYPoint(bug, 0);
                                    preCX = Convert.ToString(dr1[0]);
                                }
                                // The index moves on even for a skipped repeat, so that slot keeps
                                // the blank name set earlier.
                                LabelIndex++;
                                col = col + 2;
                                if (col > 8)
                                {
                                    col = 1;
                                }
                            }
                            // Caps labels at 105, matching the 105 marker groups hidden in
                            // OnHideTimer; labels 105..149 stay blank.
                            if (LabelIndex == 105)
                            {
                                break;
                            }
                        }

                    }
                }
                catch
                {



                }
            }
        }
    }
}
