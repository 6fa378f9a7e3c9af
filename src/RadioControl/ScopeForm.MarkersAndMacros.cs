/*
 * Places spot markers and text labels on the spectrum scope and secondary waterfall from a copy of
 * SpotForm.SpotTable. It also builds a summary of the spots held in channelTable at a given
 * frequency, and runs ten scope macros stored in the application settings. RefreshWaterfallMarkers
 * replaces channelTable, which BuildScopeSummary later filters, so a summary reflects the last
 * refresh made with peak hold on. Each macro handler tints its button, then either sends the macro
 * text through dataSource or passes it to ZoomToMacroRange. ZoomToMacroRange strips the span part,
 * sends the rest and zooms the scope around CenterFrequency.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class ScopeForm : Form
    {
        // Scope - - - - - - - - - - - - - - - - - - - - - - - - -
        private void RefreshWaterfallMarkers(string value)
        {
            // When called from another thread, the call is marshalled onto the UI thread and
            // re-entered there with InvokeRequired false, so the scope and waterfall objects are
            // only touched on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new System.Action<string>(RefreshWaterfallMarkers), new object[] { value });
                return;
            }
            // Any exception during the refresh is swallowed, so a failing row leaves the markers
            // as far as they had been updated, and nothing reaches the caller.
            try
            {
                // Channels 3 and 4 receive one point each per labelled frequency below, so
                // clearing them first keeps points from earlier refreshes from accumulating.
                spectrumScope.Channels[4].Data.Clear();
                spectrumScope.Channels[3].Data.Clear();

                // Blanks all 105 label slots. Labels are reused by index, matching the 105
                // waterfall marker groups, rather than created per spot.
                for (int labelIndex = 0; labelIndex < 105; labelIndex++)
                {
                    spectrumScope.Labels[labelIndex].Name = "";
                }

                double yMax = spectrumScope.Zooming.YMax;
                double yMin = spectrumScope.Zooming.YMin;

                yMax = spectrumScope.Zooming.YMax;
                yMin = spectrumScope.Zooming.YMin;
                // labelStep is 15% of the visible vertical span. For example, YMin -120 and YMax 0
                // give 18, so labels on rows 1, 3, 5 and 7 sit 9, 27, 45 and 63 below the top.
                double yRange = yMax - yMin;
                double labelStep = yRange * 0.15;
                // Markers are only rebuilt while peak hold is checked; otherwise the method ends
                // after clearing the channels and label names.
                if (peakHoldCheckBox.Checked)
                {
                    DataRow newRow = channelTable.NewRow();
                    // channelTable is replaced by a full copy of the spot table, and
                    // BuildScopeSummary later reads this copy, including columns not used for
                    // markers.
                    channelTable = SpotForm.SpotTable.Copy();
                    DataView view = channelTable.DefaultView;
                    view.Sort = StringTable.Decode(15894);
                    // ToTable(true, ...) keeps four columns and drops rows identical in all four,
                    // so a duplicate spot yields one marker. The row[0], row[1] and row[3] indexes
                    // below refer to these four columns in this order.
                    DataTable distinctTable = view.ToTable(true, StringTable.Decode(15855), StringTable.Decode(15894), StringTable.Decode(15903), StringTable.Decode(15928));
                    DataRow[] rows;
                    // The band label is mapped to text that is spliced into the row filter; a band
                    // with no mapping puts an empty string into the filter.
                    string timebase = MapTimebaseLabel(CurrentBand);
                    string filter;
                    // With a transverter active, a fixed filter replaces the band-specific one.
                    if (transverterActive)
                    {
                        filter = StringTable.Decode(76658);
                    }
                    else
                    {
                        filter = StringTable.Decode(76709) + timebase + StringTable.Decode(21220);
                    }
                    rows = distinctTable.Select(filter);
                    // An empty result returns before the hide loop at the end. Markers made
                    // visible by an earlier refresh are therefore hidden here in that case.
                    if (rows.Count() == 0)
                    {
                        for (int hiddenIndex = 0; hiddenIndex < 105; hiddenIndex++)
                            secondaryWaterfall.MarkerGroups[hiddenIndex].Visible = false;
                        return;
                    }
                    int markerIndex = 0;
                    double xMin = spectrumScope.XAxis.Min.Tick.Value;
                    double xMax = spectrumScope.XAxis.Max.Tick.Value;
                    xMin = spectrumScope.XAxis.Min.Tick.Value;
                    xMax = spectrumScope.XAxis.Max.Tick.Value;
                    double xRange = spectrumScope.XAxis.Max.Value;
                    xRange = 8192;
                    // pixelsPerUnit scales a frequency offset into an 8192-wide X space. For
                    // example, xMin 14000 and xMax 14350 give 8192 / 350, about 23.41 per unit.
                    double pixelsPerUnit = xRange / (xMax - xMin);
                    double labelRow = 1;
                    // lastFrequency holds the frequency text of the last labelled row, so only
                    // consecutive rows with the same frequency text share one label and one pair
                    // of line points.
                    string lastFrequency = "";
                    foreach (DataRow row in rows)
                    {
                        // Only spots strictly inside the visible X range are drawn. Skipped rows
                        // leave markerIndex unchanged, so the drawn markers fill slots from 0
                        // without gaps.
                        if (Convert.ToDouble(Convert.ToString(row[1])) < xMax && Convert.ToDouble(Convert.ToString(row[1])) > xMin)
                        {
                            secondaryWaterfall.MarkerGroups[markerIndex].Markers[0].Position.X = Convert.ToDouble(Convert.ToString(row[1]));
                            secondaryWaterfall.MarkerGroups[markerIndex].Markers[0].Position.Y = 500;
                            secondaryWaterfall.MarkerGroups[markerIndex].Size = 5;

                            // A row repeating the previous frequency still gets its own marker
                            // group and status color, but no label text or line point. Its label
                            // slot keeps the name blanked at the start.
                            if (Convert.ToString(row[1]) != lastFrequency)
                            {
                                // For example, frequency 14100 with xMin 14000 at 23.41 per unit
                                // gives about 2341 before the division by FftSize / bufferLength.
                                double markerX = pixelsPerUnit * (Convert.ToDouble(Convert.ToString(row[1])) - xMin);
                                markerX /= FftSize / bufferLength;

                                spectrumScope.Labels[markerIndex].Position.X = Convert.ToDouble(Convert.ToString(row[1]));
                                double labelY = yMax - labelStep * 0.5 * labelRow;
                                spectrumScope.Labels[markerIndex].Position.Y = labelY;

                                string callsign = Convert.ToString(row[0]);
                                // The callsign is left-padded with twice as many copies of a
                                // decoded string as it has characters, so a 5-character callsign
                                // gets 10 copies in front.
                                int size = callsign.Length * 2;
                                string sumSpaces = "";
                                for (int i = 0; i < size; i++)
                                    sumSpaces += StringTable.Decode(18468);
                                string labelText = sumSpaces + callsign;
                                spectrumScope.Labels[markerIndex].Name = labelText;

                                // digital marker

                                spectrumScope.Channels[3].Data.AddXYPoint(markerX, labelY - labelStep * 0.5);
                                // Channel 4 gets a point at Y 0 with the same X as the channel 3
                                // point just added, which sits half a label step below the label.
                                spectrumScope.Channels[4].Data.AddXYPoint(markerX, 0);
                                // lastFrequency only changes when a label is drawn, so a run of
                                // equal frequencies compares against the first row of the run.
                                lastFrequency = Convert.ToString(row[1]);
                            }
                            // row[3], the fourth distinct column, picks the marker and label
                            // color. The last two branches both use backgroundColor, so any status
                            // other than the first three gets the background color.
                            string spotStatus = Convert.ToString(row[3]);
                            if (spotStatus == StringTable.Decode(18477))
                            {
                                secondaryWaterfall.MarkerGroups[markerIndex].Brush.Color = gridColor;
                                spectrumScope.Labels[markerIndex].Font.Color = gridColor;
                            }
                            else if (spotStatus == StringTable.Decode(13216))
                            {
                                secondaryWaterfall.MarkerGroups[markerIndex].Brush.Color = traceColor;
                                spectrumScope.Labels[markerIndex].Font.Color = traceColor;
                            }
                            else if (spotStatus == StringTable.Decode(13268))
                            {
                                secondaryWaterfall.MarkerGroups[markerIndex].Brush.Color = confirmedSpotColor;
                                spectrumScope.Labels[markerIndex].Font.Color = confirmedSpotColor;
                            }
                            else if (spotStatus == StringTable.Decode(13316))
                            {
                                secondaryWaterfall.MarkerGroups[markerIndex].Brush.Color = backgroundColor;
                                spectrumScope.Labels[markerIndex].Font.Color = backgroundColor;
                            }
                            else
                            {
                                secondaryWaterfall.MarkerGroups[markerIndex].Brush.Color = backgroundColor;
                                spectrumScope.Labels[markerIndex].Font.Color = backgroundColor;
                            }
                            secondaryWaterfall.MarkerGroups[markerIndex].Visible = true;
                            // markerIndex advances only for drawn markers, and labelRow cycles 1,
                            // 3, 5, 7, 1, so successive labels are staggered down the scope.
                            markerIndex++;
                            labelRow += 2;
                            if (labelRow > 8)
                                labelRow = 1;
                        }
                        // Stops at 105 drawn markers, the number of marker group and label slots,
                        // so any further rows are ignored.
                        if (markerIndex == 105)
                            break;
                    }
                    // Hides the slots after the last drawn marker, which may still be visible from
                    // an earlier refresh that drew more.
                    for (int hiddenIndex = markerIndex; hiddenIndex < 105; hiddenIndex++)
                    {
                        secondaryWaterfall.MarkerGroups[hiddenIndex].Visible = false;
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns text for the channelTable rows matching the given frequency, or an empty string
        /// when peak hold is off, nothing matches, or any step throws. Outside capture it joins
        /// columns 0 and 1 of every match. During capture it uses column 0 with column 5 for one
        /// match, and lists the distinct column 5 values for several.
        /// </summary>
        private string BuildScopeSummary(string frequency)
        {
            string summary = "";
            string filter = StringTable.Decode(51053) + frequency + StringTable.Decode(21220);
            if (peakHoldCheckBox.Checked)
            {
                try
                {
                    int index = 0;
                    // channelTable is read as last assigned, for example by
                    // RefreshWaterfallMarkers, which copies the whole spot table, so column 5 is
                    // present even though the markers use only four columns.
                    DataRow[] matches = channelTable.Select(filter);
                    if (!IsCapturing)
                    {
                        if (matches.Length == 1)
                        {
                            summary = Convert.ToString(matches[0][0]) + StringTable.Decode(76724) + Convert.ToString(matches[0][1]);
                        }
                        else if (matches.Length > 1)
                        {
                            foreach (DataRow match in matches)
                            {
                                // index follows the foreach position, so each match is appended
                                // once, in order, followed by a separator.
                                summary = summary + Convert.ToString(matches[index][0]) + StringTable.Decode(76724) + Convert.ToString(matches[index][1]) + StringTable.Decode(76733);
                                index++;
                            }
                            // Drops the last three characters of the joined text, where the
                            // separator after the final entry was appended.
                            summary = summary.Substring(0, summary.Length - 3);
                        }
                        else
                            summary = "";
                        return summary;
                    }
                    else
                    {
                        if (matches.Length == 1)
                            summary = Convert.ToString(matches[0][0]) + StringTable.Decode(76740) + Convert.ToString(matches[0][5]);
                        else if (matches.Length > 1)
                        {
                            int distinctCount = 0;
                            // During capture only distinct column 5 values are listed. If all
                            // matches share one value, the result falls back to the same format as
                            // a single match.
                            IEnumerable<string> values = matches.Select(r => Convert.ToString(r[5])).Distinct();
                            foreach (var value in values)
                            {
                                summary = summary + value + StringTable.Decode(76733);
                                distinctCount++;
                            }
                            summary = summary.Substring(0, summary.Length - 3);
                            if (distinctCount == 1)
                                summary = Convert.ToString(matches[0][0]) + StringTable.Decode(76740) + Convert.ToString(matches[0][5]);
                        }
                        else
                            summary = "";
                        return summary;
                    }
                }
                catch
                {
                    return "";
                }
            }
            else return "";
        }

        /// <summary>
        /// Maps a band label through eleven fixed pairs, first prefixing a decoded string to
        /// two-character labels so both forms match the same entries. Any other label maps to an
        /// empty string, and a null label throws on Length.
        /// </summary>
        private string MapTimebaseLabel(string label)
        {
            if (label.Length == 2)
                label = StringTable.Decode(76103) + label;
            string result;
            if (label == StringTable.Decode(48281))
                result = StringTable.Decode(18393);
            else if (label == StringTable.Decode(48290))
                result = StringTable.Decode(18400);
            else if (label == StringTable.Decode(48299))
                result = StringTable.Decode(18405);
            else if (label == StringTable.Decode(48308))
                result = StringTable.Decode(18410);
            else if (label == StringTable.Decode(48317))
                result = StringTable.Decode(18415);
            else if (label == StringTable.Decode(48326))
                result = StringTable.Decode(18420);
            else if (label == StringTable.Decode(48335))
                result = StringTable.Decode(18425);
            else if (label == StringTable.Decode(48344))
                result = StringTable.Decode(18430);
            else if (label == StringTable.Decode(48353))
                result = StringTable.Decode(18435);
            else if (label == StringTable.Decode(48362))
                result = StringTable.Decode(18440);
            else if (label == StringTable.Decode(48371))
                result = StringTable.Decode(18445);
            else
                result = "";
            return result;
        }

        // Scope changes 
        private void ToggleWaterfallVisibility(object sender, MouseEventArgs e)
        {
            // Shows the secondary waterfall only while peak hold is checked, the same condition
            // under which RefreshWaterfallMarkers fills its markers.
            if (peakHoldCheckBox.Checked)
            {
                secondaryWaterfall.Visible = true;
            }
            else
            {
                secondaryWaterfall.Visible = false;
            }

        }
        /// <summary>
        /// Tints a button with activeColor, handles the macro, then resets the button to
        /// inactiveColor. Macros containing the decoded span marker go to ZoomToMacroRange, and all
        /// others are sent unchanged.
        /// </summary>
        private void ApplyScope1Macro(object sender, EventArgs e)
        {
            ConnectButton.ForeColor = activeColor;
            string macro = WelveTor.Properties.Settings.Default.Scope1Macro;
            // Macros 1 and 10 are upper-cased before the marker test and before sending; the other
            // eight are used exactly as stored.
            macro = macro.ToUpper();
            if (macro.Contains(StringTable.Decode(148742)))
            {
                ZoomToMacroRange(macro);
            }
            else
            {
                dataSource.SendCommand(macro);
            }
            ConnectButton.ForeColor = inactiveColor;
        }

        /// <summary>
        /// Same pattern as macro 1, using Scope2Macro and RecordButton, without upper-casing.
        /// </summary>
        private void ApplyScope2Macro(object sender, EventArgs e)
        {
            RecordButton.ForeColor = activeColor;
            string macro = WelveTor.Properties.Settings.Default.Scope2Macro;
            if (macro.Contains(StringTable.Decode(148742)))
            {
                ZoomToMacroRange(macro);
            }
            else
            {
                dataSource.SendCommand(macro);
            }
            RecordButton.ForeColor = inactiveColor;

        }

        private void ApplyScope3Macro(object sender, EventArgs e)
        {
            AboutButton.ForeColor = activeColor;
            string macro = WelveTor.Properties.Settings.Default.Scope3Macro;
            if (macro.Contains(StringTable.Decode(148742)))
            {
                ZoomToMacroRange(macro);
            }
            else
            {
                dataSource.SendCommand(macro);
            }
            AboutButton.ForeColor = inactiveColor;

        }

        private void ApplyScope4Macro(object sender, EventArgs e)
        {
            HelpLinkButton.ForeColor = activeColor;
            string macro = WelveTor.Properties.Settings.Default.Scope4Macro;
            if (macro.Contains(StringTable.Decode(148742)))
            {
                ZoomToMacroRange(macro);
            }
            else
            {
                dataSource.SendCommand(macro);
            }
            HelpLinkButton.ForeColor = inactiveColor;

        }

        private void ApplyScope5Macro(object sender, EventArgs e)
        {
            ResetButton.ForeColor = activeColor;
            string macro = WelveTor.Properties.Settings.Default.Scope5Macro;
            if (macro.Contains(StringTable.Decode(148742)))
            {
                ZoomToMacroRange(macro);
            }
            else
            {
                dataSource.SendCommand(macro);
            }
            ResetButton.ForeColor = inactiveColor;

        }

        /// <summary>
        /// Same pattern with Scope6Macro and HelpButton; the text is tested and sent as stored.
        /// </summary>
        private void ApplyScope6Macro(object sender, EventArgs e)
        {
            HelpButton.ForeColor = activeColor;
            string macro = WelveTor.Properties.Settings.Default.Scope6Macro;
            if (macro.Contains(StringTable.Decode(148742)))
            {
                ZoomToMacroRange(macro);
            }
            else
            {
                dataSource.SendCommand(macro);
            }
            HelpButton.ForeColor = inactiveColor;

        }

        private void ApplyScope7Macro(object sender, EventArgs e)
        {
            CalibrateButton.ForeColor = activeColor;
            string macro = WelveTor.Properties.Settings.Default.Scope7Macro;
            if (macro.Contains(StringTable.Decode(148742)))
            {
                ZoomToMacroRange(macro);
            }
            else
            {
                dataSource.SendCommand(macro);
            }
            CalibrateButton.ForeColor = inactiveColor;

        }

        private void ApplyScope8Macro(object sender, EventArgs e)
        {
            SaveButton.ForeColor = activeColor;
            string macro = WelveTor.Properties.Settings.Default.Scope8Macro;
            if (macro.Contains(StringTable.Decode(148742)))
            {
                ZoomToMacroRange(macro);
            }
            else
            {
                dataSource.SendCommand(macro);
            }
            SaveButton.ForeColor = inactiveColor;

        }

        private void ApplyScope9Macro(object sender, EventArgs e)
        {
            ApplyButton.ForeColor = activeColor;
            string macro = WelveTor.Properties.Settings.Default.Scope9Macro;
            if (macro.Contains(StringTable.Decode(148742)))
            {
                ZoomToMacroRange(macro);
            }
            else
            {
                dataSource.SendCommand(macro);
            }
            ApplyButton.ForeColor = inactiveColor;

        }

        /// <summary>
        /// Like macro 1, this handler upper-cases Scope10Macro before testing for the span marker.
        /// </summary>
        private void ApplyScope10Macro(object sender, EventArgs e)
        {
            OptionsButton.ForeColor = activeColor;
            string macro = WelveTor.Properties.Settings.Default.Scope10Macro;
            macro = macro.ToUpper();
            if (macro.Contains(StringTable.Decode(148742)))
            {
                ZoomToMacroRange(macro);
            }
            else
            {
                dataSource.SendCommand(macro);
            }
            OptionsButton.ForeColor = inactiveColor;

        }

        // Macro spotting 
        private void ZoomToMacroRange(string macro)
        {

            try
            {
                // Everything from the first span marker to the end of the macro is the span part.
                // Replace removes it, along with any identical text elsewhere, and the remainder
                // is sent before any zooming.
                int spanIndex = macro.IndexOf(StringTable.Decode(148742));
                string spanText = macro.Substring(spanIndex, macro.Length - spanIndex);
                macro = macro.Replace(spanText, "");
                dataSource.SendCommand(macro);
                // The span number is read after skipping the first four characters of the span
                // part and dropping its last one, then halved, so a span of 300 gives halfSpan
                // 150. Non-numeric text throws and the catch ends the method with the command
                // already sent and no zoom.
                double halfSpan = Convert.ToDouble(spanText.Substring(4, spanText.Length - 5)) / 2.0;
                // A half span of 125 or more sets samplingRate to 2000000; smaller spans leave it
                // unchanged.
                if (halfSpan >= 125)
                {
                    samplingRate = 2000000;
                }
                isSweepMode = true;
                // isSweepMode is set and CaptureAxisLimits runs before ZoomTo changes the axes.
                CaptureAxisLimits();
                // Zooms X to CenterFrequency plus or minus halfSpan, with Y from averageLevel and
                // minLevel. For example, center 14200 and halfSpan 150 give 14050 to 14350.
                spectrumScope.ZoomTo(CenterFrequency - halfSpan, CenterFrequency + halfSpan, averageLevel, minLevel);
            }
            catch (Exception)
            {
            }

        }


    }
}
