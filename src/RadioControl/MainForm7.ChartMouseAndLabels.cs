/*
 * Maps mouse positions on the chart to axis values, shows a frequency text under the cursor, tunes
 * the tuner from a click or a moved waterfall marker by looking up rows in firstTable, and draws
 * vendor labels from PageCacheForm's filtered table. The mouse handlers share one pixel-to-value
 * conversion: subtract a fixed pixel offset, scale by the zoomed axis range over the chart size
 * less a fixed amount, then add the zoom minimum. PageCacheForm.FilteredTableReady chooses the
 * path: when false the highlight text comes from BuildMarkerText and the refresh timer calls
 * UpdateMarkers. When true the clear timer rebuilds labels through RefreshLabels and hides the
 * marker groups.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Timers;
using Mitov.PlotLab;

namespace RadioControl
{
    public partial class MainForm7 : Form
    {


        /// <summary>
        /// Moves the first marker of marker group 1 to the axis value under the cursor, but only
        /// once dataReady is set.
        /// </summary>
        private void OnChartMouseMove(object sender, MouseEventArgs e)
        {
            if (dataReady)
            {
                // Uses the live cursor position rather than e.Location, converted into chart
                // client pixels.
                Point mousePoint = chart.PointToClient(Cursor.Position);
                double plotWidth = chart.Size.Width - 78;
                double plotHeight = chart.Size.Height - 39;

                double xRange = chart.XAxis.Zooming.Max - chart.XAxis.Zooming.Min;
                double yRange = chart.YAxis.Zooming.Max - chart.YAxis.Zooming.Min;

                // Axis units per pixel. Example: a chart 878 wide gives plotWidth 800, and an X
                // zoom of 0..400 gives xScale 0.5.
                double xScale = xRange / plotWidth;
                double yScale = yRange / plotHeight;

                // Continuing the example, mouse X 255 gives (255 - 55) * 0.5 + 0 = 100.
                chart.MarkerGroups[1].Markers[0].Position.X = (mousePoint.X - 55) * xScale + chart.XAxis.Zooming.Min;
                // Y is inverted because pixel rows grow downward. With height 439, a Y zoom of
                // -100..0 gives yScale 0.25, so mouse Y 130 gives 0 - 100 * 0.25 = -25.
                chart.MarkerGroups[1].Markers[0].Position.Y = chart.YAxis.Zooming.Max - ((mousePoint.Y - 30) * yScale);
            }
        }

        /// <summary>
        /// Sets the waterfall hit-point label to the marker text for the frequency under the
        /// cursor, or else to the formatted frequency alone.
        /// </summary>
        private void UpdateHighlightLabel(object sender, MouseEventArgs e)
        {
            Point mousePoint = chart.PointToClient(Cursor.Position);
            double plotWidth = chart.Size.Width - 80;
            double plotHeight = chart.Size.Height - 39;
            double xRange = chart.XAxis.Zooming.Max - chart.XAxis.Zooming.Min;
            double yRange = chart.YAxis.Zooming.Max - chart.YAxis.Zooming.Min;

            double xScale = xRange / plotWidth;
            double yScale = yRange / plotHeight;

            // Same conversion as the mouse-move handler, but the width here is reduced by 80
            // before scaling.
            double frequency = chart.XAxis.Zooming.Min + xScale * (mousePoint.X - 55);
            string frequencyText = String.Format(StringTable.GetMessage(76054), frequency);
            string markerText;

            // While the filtered table is ready, BuildMarkerText is not called and the label falls
            // back to the plain frequency.
            if (PageCacheForm.FilteredTableReady)
                markerText = "";
            else
                markerText = BuildMarkerText(frequencyText);

            if (markerText == "")
                markerText = frequencyText;

            WaterfallPlot.Highlighting.MouseHitPoint.PointLabel.Text = markerText;
        }

        private void WireClickHandler()
        {
            SecondWaterfall.Click += OnDisplayClick;
        }

        /// <summary>
        /// Turns a click on SecondWaterfall into a tuner command by finding a marker text near the
        /// clicked frequency and then a matching vendor row in firstTable.
        /// </summary>
        private void OnDisplayClick(object sender, EventArgs e)
        {
            try
            {
                Point mousePoint = chart.PointToClient(Cursor.Position);
                double plotWidth = chart.Size.Width - 80;
                double plotHeight = chart.Size.Height - 39;
                double xRange = chart.XAxis.Zooming.Max - chart.XAxis.Zooming.Min;
                double yRange = chart.YAxis.Zooming.Max - chart.YAxis.Zooming.Min;

                double xScale = xRange / plotWidth;
                double yScale = yRange / plotHeight;

                double frequency = chart.XAxis.Zooming.Min + xScale * (mousePoint.X - 55);

                string frequencyText = String.Format(StringTable.GetMessage(76054), frequency);
                string markerText = BuildMarkerText(frequencyText);

                // If no marker text is found, retries at nearby frequencies in the order +0.1,
                // +0.2, +0.3, -0.1, -0.2, -0.3 and stops at the first non-empty result. Example:
                // if frequencyText parses to 14.07, the tries are 14.17, 14.27, 14.37, 13.97,
                // 13.87, 13.77.
                if(markerText == "")
                {
                    // Each retry starts again from the parsed frequencyText, not from the previous
                    // try, and rounds to two decimals so the added offset leaves no float residue.
                    double rounded = Math.Round(Convert.ToDouble(frequencyText), 2);

                    rounded = Math.Round(rounded + 0.1, 2);
                    markerText = BuildMarkerText(String.Format(StringTable.GetMessage(76054), rounded));

                    if (markerText == "")
                    {
                        rounded = Math.Round(Convert.ToDouble(frequencyText), 2);
                        rounded = Math.Round(rounded + 0.2, 2);
                        markerText = BuildMarkerText(String.Format(StringTable.GetMessage(76054), rounded));
                    }

                    if (markerText == "")
                    {
                        rounded = Math.Round(Convert.ToDouble(frequencyText), 2);
                        rounded = Math.Round(rounded + 0.3, 2);
                        markerText = BuildMarkerText(String.Format(StringTable.GetMessage(76054), rounded));
                    }

                    if(markerText == "")
                    {
                        rounded = Math.Round(Convert.ToDouble(frequencyText), 2);
                        rounded = Math.Round(rounded - 0.1, 2);
                        markerText = BuildMarkerText(String.Format(StringTable.GetMessage(76054), rounded));
                    }

                    if (markerText == "")
                    {
                        rounded = Math.Round(Convert.ToDouble(frequencyText), 2);
                        rounded = Math.Round(rounded - 0.2, 2);
                        markerText = BuildMarkerText(String.Format(StringTable.GetMessage(76054), rounded));
                    }

                    if (markerText == "")
                    {
                        rounded = Math.Round(Convert.ToDouble(frequencyText), 2);
                        rounded = Math.Round(rounded - 0.3, 2);
                        markerText = BuildMarkerText(String.Format(StringTable.GetMessage(76054), rounded));
                    }
                }

                if (markerText != "")
                {
                    DataRow[] rows;
                    string query = "Decoder = '" + frequencyText + "'";

                    String vendorName = "";
                    // The vendor is the text before the first colon, or else before the first
                    // space. Example: "ABC: xyz" gives "ABC". Text with neither leaves the vendor
                    // empty.
                    if (markerText.Contains(":"))
                        vendorName = markerText.Substring(0, markerText.IndexOf(':'));
                    else if (markerText.Contains(" "))
                        vendorName = markerText.Substring(0, markerText.IndexOf(' '));

                    // The Decoder lookup uses the whole-number floor of the unshifted click
                    // frequency, even when the marker text came from a shifted retry.
                    string roundedFrequency = (Math.Floor(frequency)).ToString();

                    // Single quotes in the vendor are doubled, as DataTable.Select expressions
                    // require inside a quoted literal.
                    query = "Vendor = '" + vendorName.Replace("'", "''") + "' AND  Decoder='" + roundedFrequency + "'";
                    rows = firstTable.Select(query);

                    // Falls back to floor(frequency + 1), then floor(frequency - 2). Example: 7.6
                    // tries "7", then "8", then "5".
                    if (rows.Count() == 0)
                    {
                        roundedFrequency = (Math.Floor(frequency + 1)).ToString();
                        query = "Vendor = '" + vendorName.Replace("'", "''") + "' AND  Decoder='" + roundedFrequency + "'";
                        rows = firstTable.Select(query);

                        if (rows.Count() == 0)
                        {
                            roundedFrequency = (Math.Floor(frequency -2)).ToString();
                            query = "Vendor = '" + vendorName.Replace("'", "''") + "' AND  Decoder='" + roundedFrequency + "'";
                            rows = firstTable.Select(query);
                        }
                    }

                    if (rows.Count() != 0)
                    {
                        // Only the first matching row is used, passing its columns 3, 0 and 2 to
                        // the tuner.
                        tuner.TuneVfoAToSpot(Convert.ToString(rows[0][3]), Convert.ToString(rows[0][0]), Convert.ToString(rows[0][2]));
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void OnMarkerGroupChanged(object sender, EventArgs e)
        {
            // sender must be a WaterfallMarkerGroup held by SecondWaterfall. The frequency is
            // registered only when a row matches the formatted frequency.
            Mitov.PlotLab.WaterfallMarkerGroup markerGroup = (WaterfallMarkerGroup)sender;

            // IndexOf returns -1 for a group not in the collection, and the indexer on the next
            // line would then throw.
            int groupIndex = SecondWaterfall.MarkerGroups.IndexOf(markerGroup);
            // The group's first marker X is taken as the frequency.
            double frequency = SecondWaterfall.MarkerGroups[groupIndex].Markers[0].Position.X;
            string frequencyText = String.Format(StringTable.GetMessage(76054), frequency);
            DataRow[] rows;
            string query = "Decoder = '" + frequencyText + "'";
            rows = firstTable.Select(query);
            // Unlike the click handler, the formatted frequency itself is passed first, with
            // columns 0 and 2 of the first exact Decoder match.
            if (rows.Count() != 0)
                tuner.TuneVfoAToSpot(frequencyText, Convert.ToString(rows[0][0]), Convert.ToString(rows[0][2]));
        }

        private void OnRefreshTimerElapsed(System.Object sender, ElapsedEventArgs e)
        {
            // Only refreshes markers while the filtered table is not ready, the opposite condition
            // to the clear timer.
            if (!PageCacheForm.FilteredTableReady)
                UpdateMarkers(StringTable.GetMessage(76092));
        }

        private void OnClearTimerElapsed(System.Object sender, ElapsedEventArgs e)
        {
            // The Invoke below runs the hiding loop on the form's UI thread. The loop hides marker
            // groups 0 to 104, the same count RefreshLabels stops at.
            if (PageCacheForm.FilteredTableReady)
            {
                RefreshLabels(StringTable.GetMessage(76092));
                Invoke((Action)(() =>
                {
                    for (int i = 0; i < 105; i++)
                        SecondWaterfall.MarkerGroups[i].Visible = false;
                }));
            }
        }

        /// <summary>
        /// Rebuilds up to 105 chart labels, plus matching points in channels 3 and 4, from the
        /// distinct Decoder, Vendor and Name rows of the filtered table.
        /// </summary>
        private void RefreshLabels(string nameLabel)
        {
            if (InvokeRequired)
            { //ukljuciti ovaj deo koda ako se ovaj metod poziva iz drugog threada
                object result = Invoke((Delegate)(new Action<string>(RefreshLabels)), new object[] { nameLabel });
                return;
            }

            try
            {
                // Old points and all 150 label names are cleared first, so an unchecked LogCheck,
                // an empty table or an exception leaves no stale labels.
                this.chart.Channels[4].Data.Clear();
                this.chart.Channels[3].Data.Clear();
                for(int i=0;i<150;i++)
                    this.chart.Labels[i].Name = "";

                double yMax = this.chart.Zooming.YMax;
                double yMin = this.chart.Zooming.YMin;
                yMax = this.chart.Zooming.YMax;
                yMin = this.chart.Zooming.YMin;
                double yRange = yMax - yMin;
                // Labels are stacked downward from yMax in steps of half of 15% of the Y range.
                // Example: yMax 0 and yMin -100 give labelStep 15.
                double labelStep = yRange * 0.15;

                if (LogCheck.Checked)
                {
                    DataRow newRow = this.secondTable.NewRow();
                    this.secondTable = PageCacheForm.FilteredTable.Copy();
                    DataView sortedView = this.secondTable.DefaultView;
                    sortedView.Sort = "Decoder";
                    // The distinct rows can still repeat a Decoder value when Vendor or Name
                    // differ.
                    DataTable distinctTable = sortedView.ToTable(true, new string[] { "Decoder", "Vendor", "Name" });
                    if (distinctTable.Rows.Count == 0)
                    {
                        return;
                    }
                    int i = 0;

                    var tickMin = chart.XAxis.Min.Tick.Value;
                    var tickMax = chart.XAxis.Max.Tick.Value;

                    tickMin = chart.XAxis.Min.Tick.Value;
                    tickMax = chart.XAxis.Max.Tick.Value;
                    double plotWidth = chart.XAxis.Max.Value;

                    double pixelScale = plotWidth / (tickMax - tickMin);

                    double rowOffset = 1;
                    string lastFrequency = "";
                    DataRow[] rows = distinctTable.Select();
                    foreach(DataRow row in rows)
                    {
                        // Only Decoder values strictly inside the tick range are drawn. Rows
                        // outside it use no label slot.
                        if ( Convert.ToDouble(row[0]) < tickMax && Convert.ToDouble(row[0]) > tickMin)
                        {
                            // A row whose Decoder equals the previous drawn one is skipped, but it
                            // still uses up a label index and a stacking step.
                            if (Convert.ToString(row[0]) != lastFrequency)
                            {
                                double xPosition = pixelScale * (Convert.ToDouble(Convert.ToString(row[0])) - tickMin);
                                xPosition = xPosition / (SamplesPerFrame / bufferLength);

                                chart.Labels[i].Position.X = Convert.ToDouble(Convert.ToString(row[0]));
                                // rowOffset cycles through 1, 3, 5, 7. With labelStep 15 the
                                // labels sit at -7.5, -22.5, -37.5 and -52.5, then repeat.
                                double labelY = yMax - (labelStep * 0.5 * rowOffset);
                                chart.Labels[i].Position.Y = labelY;
                                string labelText = Convert.ToString(row[1]);

                                // Prepends spaces equal to twice the text length. Example: "ABC"
                                // gets six spaces.
                                int padLength = labelText.Length*2;
                                string padding = "";
                                for (int j = 0; j < padLength; j++)
                                    padding += " ";
                                string paddedText = padding + labelText;
                                this.chart.Labels[i].Name = paddedText;

                                this.chart.Labels[i].Font.Color = Color.White;

                                // Channel 3 gets a point half a step below the label and channel 4
                                // gets one at Y 0, both at the scaled xPosition.
                                this.chart.Channels[3].Data.AddXYPoint(xPosition, labelY - (labelStep * 0.5));
                                this.chart.Channels[4].Data.AddXYPoint(xPosition, 0);

                                lastFrequency = Convert.ToString(row[0]);
                            }

                            i++;
                            rowOffset += 2;
                            if (rowOffset > 8)
                            {
                                rowOffset = 1;
                            }
                        }

                        // Stops after 105 label indices, matching the 105 marker groups the clear
                        // timer hides.
                        if (i == 105)
                            break;
                    }
                }
            }
            catch (Exception EX)
            {
            }
        }
    }
}
