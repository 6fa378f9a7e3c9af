/*
 * Draws spot bookmarks over a spectrum chart and waterfall, builds the text shown for a bookmarked
 * frequency, and runs stored scope macros. UpdateMarkers copies the spot table into firstTable and
 * keeps rows from a band start found by ExpandCode. For rows inside the current X range it places
 * waterfall marker groups, chart labels and points on two line channels, up to 105 of each.
 * BuildMarkerText queries that same firstTable, so its text reflects the last marker update. The
 * RunScopeNMacro handlers read a saved macro string and either send it straight to the tuner or,
 * when it holds "BAND=", hand it to ApplyMacro, which sends the command part and zooms the chart
 * around centerFrequency.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mitov.SignalLab;

namespace RadioControl
{
    public partial class MainForm7 : Form
    {
        /// <summary>
        /// Rebuilds every spot marker from scratch and can be called from any thread. Off the UI
        /// thread it re-invokes itself on the UI thread, and the body never reads the frequency
        /// argument.
        /// </summary>
        private void UpdateMarkers(string frequency)
        {
            if (InvokeRequired)
            {
                // Invoke blocks until the UI-thread call returns, so the caller resumes only after
                // the markers are rebuilt.
                object result = Invoke(new Action<string>(UpdateMarkers),
                    new object[] { frequency });
            }
            else
            {
                // Any exception during the rebuild is swallowed, so a partly drawn set of markers
                // can remain on the chart.
                try
                {
                    // Channel 3 holds connector points and channel 4 holds vertical bookmark
                    // points. Both are emptied and all 105 label names are blanked, so stale
                    // labels disappear even if no row qualifies later.
                    chart.Channels[4].Data.Clear();
                    chart.Channels[3].Data.Clear();
                    for (int i = 0; i < 105; i++)
                    {
                        ((NamedCollectionItem)chart.Labels[i]).Name = "";
                    }

                    double ymax = chart.Zooming.YMax, ymin = chart.Zooming.YMin;
                    ymax = chart.Zooming.YMax;
                    ymin = chart.Zooming.YMin;
                    // Labels are stacked downward from the top of the visible Y range in steps
                    // based on 15% of that range; e.g. YMin 0 and YMax 100 give offset 15.
                    double range = ymax - ymin;
                    double offset = range * 0.15;
                    // With the spot option off, the chart stays cleared and the marker groups keep
                    // their previous visibility.
                    if (spotBandCheckBox.Checked)
                    {
                        DataRow newrow = firstTable.NewRow();
                        // firstTable is replaced by a fresh copy of the spot table, and
                        // BuildMarkerText later queries this same copy.
                        firstTable = SpotForm.SpotTable.Copy();
                        DataView dv = firstTable.DefaultView;
                        dv.Sort = "frequency";
                        // ToTable with distinct true keeps one row per unique combination of the
                        // four columns, in frequency order. Below, column 0 is bookmarkoffset, 1
                        // is frequency and 3 is mode.
                        DataTable sortedDT = dv.ToTable(true, "bookmarkoffset", "frequency", "label", "mode");
                        DataRow[] foundRowsfilter;
                        // ExpandCode turns FrequencyText into a band start string, or "" when the
                        // code is not in its switch.
                        string bandStart = ExpandCode(FrequencyText);
                        string month;
                        // With a transverter, the filter starts from "0", so it is not limited by the
                        // band start taken from FrequencyText.
                        if (transverterActive)
                        {
                            month = "frequency >=" + '\'' + "0" + '\'';
                        }
                        else
                        {
                            month = "frequency >=" + '\'' + bandStart + '\'';
                        }
                        // e.g. band start "3650" gives the expression frequency >='3650'.
                        foundRowsfilter = sortedDT.Select(month);
                        // With no qualifying rows the method returns before any marker group is
                        // shown or hidden.
                        if (System.Linq.Enumerable.Count(foundRowsfilter) == 0)
                        {
                            return;
                        }
                        int index = 0;
                        double currentLeftFrequency, currentRightFrequency;
                        // Only spots strictly between the visible X-axis minimum and maximum tick
                        // values are drawn.
                        currentLeftFrequency = chart.XAxis.Min.Tick.Value;
                        currentRightFrequency = chart.XAxis.Max.Tick.Value;
                        currentLeftFrequency = chart.XAxis.Min.Tick.Value;
                        currentRightFrequency = chart.XAxis.Max.Tick.Value;
                        var ScopeSampleRate = chart.XAxis.Max.Value;
                        // ratio maps an offset from the left edge onto 0..XAxis.Max.Value. E.g.
                        // Max.Value 1000 over a span of 50 gives 20, so a spot 10 above the left
                        // edge maps to 200 before the SamplesPerFrame/bufferLength division.
                        double ratio = ScopeSampleRate / (currentRightFrequency - currentLeftFrequency);
                        double factor;
                        // factor cycles 1, 3, 5, 7 and back to 1, so successive labels sit at
                        // different heights.
                        factor = 1;
                        // Duplicates in the sorted copy sit next to each other, so comparing with
                        // the previous row's frequency gives one label and line per frequency.
                        string oldfrequency = "";
                        for (int j = 0; j < foundRowsfilter.Length; j++)
                        {
                            if (Convert.ToDouble(Convert.ToString(foundRowsfilter[j][1])) < currentRightFrequency &&
                                Convert.ToDouble(Convert.ToString(foundRowsfilter[j][1])) > currentLeftFrequency)
                            {
                                // Every in-range row, duplicate or not, claims the next marker
                                // group, which is placed at the spot frequency.
                                bookmarkWaterfall.MarkerGroups[index].Markers[0].Position.X = Convert.ToDouble(Convert.ToString(foundRowsfilter[j][1]));
                                bookmarkWaterfall.MarkerGroups[index].Markers[0].Position.Y = 500;
                                bookmarkWaterfall.MarkerGroups[index].Size = 5;

                                if (Convert.ToString(foundRowsfilter[j][1]) != oldfrequency)
                                {
                                    // The line points use this scaled X, while the label and
                                    // waterfall marker use the raw frequency.
                                    double left = ratio * (Convert.ToDouble(Convert.ToString(foundRowsfilter[j][1])) - currentLeftFrequency);
                                    left = left / (SamplesPerFrame / bufferLength);
                                    chart.Labels[index].Position.X = Convert.ToDouble(Convert.ToString(foundRowsfilter[j][1]));
                                    // With YMax 100 and offset 15, factors 1, 3, 5 and 7 put
                                    // labels at 92.5, 77.5, 62.5 and 47.5.
                                    var top = ymax - offset * 0.5 * factor;
                                    chart.Labels[index].Position.Y = top;

                                    string labelText = Convert.ToString(foundRowsfilter[j][0]);
                                    // The padding has twice as many spaces as the text has
                                    // characters; e.g. "CQ" becomes four spaces then "CQ".
                                    int padLength = labelText.Length * 2;
                                    string padding = "";
                                    for (int ti = 0; ti < padLength; ti++)
                                    {
                                        padding += " ";
                                    }

                                    var paddedLabel = padding + labelText;
                                    ((NamedCollectionItem)chart.Labels[index]).Name = paddedLabel;
                                    // The connector point sits half an offset below the label top,
                                    // and the vertical bookmark point sits at Y 0 on the same X.
                                    chart.Channels[3].Data.AddXYPoint(left, top - offset * 0.5); //Channel4_H_Connect
                                    chart.Channels[4].Data.AddXYPoint(left, 0); //Channel5_Vert_Bookmark
                                    oldfrequency = Convert.ToString(foundRowsfilter[j][1]);
                                }
                                

                                // Column 3 is the mode. LSB, USB and AM each get their own colour,
                                // while FM and every other mode share otherscolor for both the
                                // marker and the label font.
                                string spotMode = Convert.ToString(foundRowsfilter[j][3]);
                                switch (spotMode)
                                {
                                    case "LSB":
                                        {
                                            bookmarkWaterfall.MarkerGroups[index].Brush.Color = lsbcolor;
                                            chart.Labels[index].Font.Color = lsbcolor;
                                            break;
                                        }
                                    case "USB":
                                        {
                                            bookmarkWaterfall.MarkerGroups[index].Brush.Color = usbcolor;
                                            chart.Labels[index].Font.Color = usbcolor;
                                            break;
                                        }
                                    case "AM":
                                        {
                                            bookmarkWaterfall.MarkerGroups[index].Brush.Color = amcolor;
                                            chart.Labels[index].Font.Color = amcolor;
                                            break;
                                        }
                                    case "FM":
                                        {
                                            bookmarkWaterfall.MarkerGroups[index].Brush.Color = otherscolor;
                                            chart.Labels[index].Font.Color = otherscolor;
                                            break;
                                        }
                                    default:
                                        {
                                            bookmarkWaterfall.MarkerGroups[index].Brush.Color = otherscolor;
                                            chart.Labels[index].Font.Color = otherscolor;
                                            break;
                                        }
                                }
                                // index and factor advance only for in-range rows, so marker
                                // groups and labels are filled contiguously from 0.
                                bookmarkWaterfall.MarkerGroups[index].Visible = true;
                                index++;
                                factor += 2;
                                if (factor > 8)
                                {
                                    factor = 1;
                                }
                            }
                            // At most 105 groups are used, and later rows are dropped.
                            if (index == 105)
                                break;
                        }
                        // Groups left over from an earlier, longer update are hidden.
                        for (int k = index; k < 105; k++)
                        {
                            bookmarkWaterfall.MarkerGroups[k].Visible = false;
                        }
                    }

                }
                catch (Exception)
                {

                }
            }
                
        }
        /// <summary>
        /// Returns the text for one bookmarked frequency from firstTable, the copy made by the last
        /// UpdateMarkers call. It returns "" when the spot option is off, when nothing matches, or
        /// when any step throws.
        /// </summary>
        private string BuildMarkerText(string frequency)
        {
            //return bookmark label
            string result = "";
            // Single quotes are doubled, as DataTable expression syntax requires, and null becomes
            // ""; e.g. 7074 gives frequency = '7074'.
            string Filter = "frequency = " + '\'' + (frequency ?? "").Replace("'", "''") + '\'';
            if (spotBandCheckBox.Checked)
            {
                try
                {


                    DataRow[] foundRows;
                    int rowIndex = 0;

                    foundRows = firstTable.Select(Filter);
                    // Outside a spot frequency band, each entry is column 0 and column 1 separated
                    // by two spaces.
                    if (!isSpotFrequencyBand)
                    {
                        //Other Bands
                        if (foundRows.Length == 1)
                        {
                            result = Convert.ToString(foundRows[0][0]) + "  " + Convert.ToString(foundRows[0][1]);
                            return result;
                        }
                        else if (foundRows.Length > 1)
                        {
                            foreach (DataRow row in foundRows)
                            {
                                // e.g. two rows build "A  x; B  y; ", and the trailing "; " is
                                // then cut off.
                                result = result + Convert.ToString(foundRows[rowIndex][0]) + "  " + Convert.ToString(foundRows[rowIndex][1]) + "; ";
                                rowIndex++;
                            }
                            result = result.Substring(0, result.Length - 2);
                            return result;
                        }
                        else
                        {
                            result = "";
                            return result;
                        }

                    }
                    else
                    {
                        //Spot Frequency Band
                        if (foundRows.Length == 1)
                        {
                            // In a spot frequency band, the text is column 0, a newline, then
                            // column 5.
                            result = Convert.ToString(foundRows[0][0]) + "\n" + Convert.ToString(foundRows[0][5]);
                            return result;
                        }
                        else if (foundRows.Length > 1)
                        {
                            int count = 0;
                            // Only distinct column-5 values are listed, joined by "; ".
                            var names = from r in foundRows
                                      select r[5].ToString() into name
                                      select name;
                            foreach (var name in names.Distinct())
                            {
                                result = result + name + "; ";
                                count++;
                            }
                            result = result.Substring(0, result.Length - 2);
                            // When all matches share one column-5 value, the list is replaced by
                            // the single-row format, using the first match's column 0.
                            if (count == 1)
                            {
                                result = Convert.ToString(foundRows[0][0]) + "\n" + Convert.ToString(foundRows[0][5]);
                            }
                            return result;
                        }
                        else
                        {
                            result = "";
                            return result;
                        }

                    }
                }
                catch
                {
                    // A filter or column error ends here and yields an empty label.
                    return "";
                }
            }
            else
                return "";
        }
        /// <summary>
        /// Maps a band code to the start value used in the UpdateMarkers row filter. A
        /// two-character code gets a "b" prefix first, so "80" becomes "b80" and returns "3650",
        /// and any code not in the switch after prefixing returns "".
        /// </summary>
        private string ExpandCode(string code)
        {
            if (code.Length == 2)
            {
                code = "b" + code;
            }
            string result;
            switch (code)
            {
                case "80":
                    result = "3500";
                    break;
                case "b80":
                    result = "3650";
                    break;
                case "60":
                    result = "5300";
                    break;
                case "40":
                    result = "7000";
                    break;
                case "30":
                    result = "10100";
                    break;
                case "20":
                    result = "14000";
                    break;
                case "17":
                    result = "18600";
                    break;
                case "15":
                    result = "21000";
                    break;
                case "12":
                    result = "24900";
                    break;
                case "10":
                    result = "28000";
                    break;
                default:
                    result = "";
                    break;
            }
            return result;
        }
        /// <summary>
        /// Mouse handler that shows the bookmark waterfall only while the spot option is checked.
        /// </summary>
        private void UpdateVisibility(
            object sender,
            MouseEventArgs e)
        {
            if (spotBandCheckBox.Checked)
            {
                bookmarkWaterfall.Visible = true;
            }
            else
            {
                bookmarkWaterfall.Visible = false;
            }
        }
        private void OnProcessNotify(
            object sender,
            ProcessComplexNotifyArgs args)
        {

        }
        /// <summary>
        /// Upper-cases the stored macro before the check, so "band=" also reaches ApplyMacro, and
        /// the whole macro is sent upper-cased.
        /// </summary>
        private void RunScope1Macro(object sender, EventArgs e)
        {
            // The button turns highlightColor before the macro is sent and secondaryColor
            // afterwards, both inside this handler.
            Scope1Button.ForeColor = highlightColor;
            string macro = WelveTor.Properties.Settings.Default.Scope1Macro;
            macro = macro.ToUpper();
            // A macro containing "BAND=" is split by ApplyMacro, and anything else goes to the
            // tuner unchanged.
            if (macro.Contains("BAND="))
            {
                ApplyMacro(macro);
            }
            else
            {
                tuner.SendCommand(macro);
            }
            Scope1Button.ForeColor = secondaryColor;
        }
        /// <summary>
        /// Scopes 2 to 9 use the stored text as is, so only an upper-case "BAND=" routes to
        /// ApplyMacro.
        /// </summary>
        private void RunScope2Macro(object sender, EventArgs e)
        {
            Scope2Button.ForeColor = highlightColor;
            string macro = WelveTor.Properties.Settings.Default.Scope2Macro;
            if (macro.Contains("BAND="))
            {
                ApplyMacro(macro);
            }
            else
            {
                tuner.SendCommand(macro);
            }
            Scope2Button.ForeColor = secondaryColor;
        }
        private void RunScope3Macro(object sender, EventArgs e)
        {
            Scope3Button.ForeColor = highlightColor;
            string macro = WelveTor.Properties.Settings.Default.Scope3Macro;
            if (macro.Contains("BAND="))
            {
                ApplyMacro(macro);
            }
            else
            {
                tuner.SendCommand(macro);
            }
            Scope3Button.ForeColor = secondaryColor;
        }
        private void RunScope4Macro(object sender, EventArgs e)
        {
            Scope4Button.ForeColor = highlightColor;
            string macro = WelveTor.Properties.Settings.Default.Scope4Macro;
            if (macro.Contains("BAND="))
            {
                ApplyMacro(macro);
            }
            else
            {
                tuner.SendCommand(macro);
            }
            Scope4Button.ForeColor = secondaryColor;
        }
        private void RunScope5Macro(object sender, EventArgs e)
        {
            Scope5Button.ForeColor = highlightColor;
            string macro = WelveTor.Properties.Settings.Default.Scope5Macro;
            if (macro.Contains("BAND="))
            {
                ApplyMacro(macro);
            }
            else
            {
                tuner.SendCommand(macro);
            }
            Scope5Button.ForeColor = secondaryColor;
        }
        private void RunScope6Macro(object sender, EventArgs e)
        {
            Scope6Button.ForeColor = highlightColor;
            string macro = WelveTor.Properties.Settings.Default.Scope6Macro;
            if (macro.Contains("BAND="))
            {
                ApplyMacro(macro);
            }
            else
            {
                tuner.SendCommand(macro);
            }
            Scope6Button.ForeColor = secondaryColor;
        }
        private void RunScope7Macro(object sender, EventArgs e)
        {
            Scope7Button.ForeColor = highlightColor;
            string macro = WelveTor.Properties.Settings.Default.Scope7Macro;
            if (macro.Contains("BAND="))
            {
                ApplyMacro(macro);
            }
            else
            {
                tuner.SendCommand(macro);
            }
            Scope7Button.ForeColor = secondaryColor;
        }
        private void RunScope8Macro(object sender, EventArgs e)
        {
            Scope8Button.ForeColor = highlightColor;
            string macro = WelveTor.Properties.Settings.Default.Scope8Macro;
            if (macro.Contains("BAND="))
            {
                ApplyMacro(macro);
            }
            else
            {
                tuner.SendCommand(macro);
            }
            Scope8Button.ForeColor = secondaryColor;
        }
        private void RunScope9Macro(object sender, EventArgs e)
        {
            Scope9Button.ForeColor = highlightColor;
            string macro = WelveTor.Properties.Settings.Default.Scope9Macro;
            if (macro.Contains("BAND="))
            {
                ApplyMacro(macro);
            }
            else
            {
                tuner.SendCommand(macro);
            }
            Scope9Button.ForeColor = secondaryColor;
        }
        /// <summary>
        /// Like Scope1, upper-cases the macro before the check and before sending.
        /// </summary>
        private void RunScope10Macro(object sender, EventArgs e)
        {
            Scope10Button.ForeColor = highlightColor;
            string macro = WelveTor.Properties.Settings.Default.Scope10Macro;
            macro = macro.ToUpper();
            if (macro.Contains("BAND="))
            {
                ApplyMacro(macro);
            }
            else
            {
                tuner.SendCommand(macro);
            }
            Scope10Button.ForeColor = secondaryColor;
        }
        /// <summary>
        /// Splits a macro at the first "BAND=". The text before it is sent to the tuner, and the
        /// number after it sets the chart zoom around centerFrequency.
        /// </summary>
        private void ApplyMacro(string macro)
        {
            try
            {
                int bandIndex = macro.IndexOf("BAND=");
                // Everything from "BAND=" to the end is the band part; e.g. "XY;BAND=250" sends
                // "XY;" and bandPart is "BAND=250".
                string bandPart = macro.Substring(bandIndex, macro.Length - bandIndex);
                macro = macro.Replace(bandPart, "");
                // The command goes out before the value is parsed. A non-numeric value still sends
                // the command but skips the zoom, because the exception is swallowed.
                tuner.SendCommand(macro);
                // Half the value is the zoom half-width; e.g. "BAND=250" gives 125.
                double filtersize = Convert.ToDouble(bandPart.Substring(5, bandPart.Length - 5)) / 2;
                // A half-width of 125 or more sets samplingRate to 2000000, and smaller values
                // leave it unchanged.
                if (filtersize >= 125d)
                {
                    samplingRate = 2000000;
                }
                // isCapturing is set and CaptureAxisLimits runs before the zoom, whose Y limits
                // come from savedYAxisMin and savedYAxisMax.
                isCapturing = true;
                CaptureAxisLimits();
                // e.g. centerFrequency 7000 with half-width 125 zooms X to 6875..7125.
                chart.ZoomTo(
                    centerFrequency - filtersize,
                    centerFrequency + filtersize, savedYAxisMin, savedYAxisMax);
            }
            catch (Exception)
            {

            }
        }


    }

}
