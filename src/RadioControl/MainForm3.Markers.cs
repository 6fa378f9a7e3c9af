/*
 * Keeps spot markers on a band scope chart and an overview waterfall in step with a spot table,
 * and turns pointer or marker movement into tuning calls on instrument. UpdateMarkers runs
 * directly or from a timer thread through Invoke. It copies SpotForm.SpotTable into markerTable
 * and places up to 60 waterfall marker groups and chart labels for rows inside the visible X axis.
 * ChartMouseMove and MarkerGroupMoved then query that same markerTable: the first converts the
 * pointer position into a frequency, finds a label through FindLabel and tunes VFO B, and the
 * second tunes VFO A to a dragged marker. markerTable is shared state, so lookups only see spots
 * from the last UpdateMarkers pass made with gridCheck checked.
 */
namespace RadioControl {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Timers;
    using System.Windows.Forms;
    
    
    public partial class MainForm3 : System.Windows.Forms.Form {
        
        /// <summary>
        /// Maps the pointer's X position to a chart frequency by linear interpolation across the
        /// zoomed X range, then searches for a nearby labelled spot and tunes VFO B to it if one
        /// matches. The pixel span is the control width minus 80, and the pointer X is offset by
        /// 55. Example: width 880 gives 800 pixels, a zoom of 14.0 to 14.4 gives 0.0005 per pixel,
        /// and pointer X 255 gives 14.0 + 0.0005 × 200 = 14.1.
        /// </summary>
        private void ChartMouseMove(object sender, System.EventArgs e) {
            // Any exception from parsing, lookup or tuning is swallowed by the empty catch, so
            // pointer movement never raises an error to the form.
            try {
                System.Drawing.Point pt = BandScope.PointToClient(Control.MousePosition);
                double chart_width = (BandScope.Size.Width - 80);
                double x_range = (BandScope.XAxis.Zooming.Max - BandScope.XAxis.Zooming.Min);
                double x_val_per_pix = (x_range / chart_width);
                string freq_click;
                string segment;
                double freq_click_double = (BandScope.XAxis.Zooming.Min + (x_val_per_pix * (pt.X - 55)));
                freq_click = string.Format(StringTable.Get(76054), freq_click_double);
                // FindLabel needs an exact match on the formatted frequency, so a miss here starts
                // a widening search.
                segment = this.FindLabel(freq_click);
                // Neighbour probes run in a fixed order, +0.1, +0.2, +0.3, then −0.1, −0.2, −0.3,
                // each starting again from the formatted click value rounded to two places and
                // stopping at the first non-empty label. If the formatted text parses to 14.07,
                // the probes are 14.17, 14.27, 14.37, 13.97, 13.87 and 13.77.
                if ((segment == "")) {
                    // Rounding again after each offset keeps floating-point residue such as
                    // 14.170000000000002 out of the probe value before it is formatted.
                    double rounded = System.Math.Round(Convert.ToDouble(freq_click), 2);
                    rounded = System.Math.Round((rounded + 0.1), 2);
                    segment = this.FindLabel(string.Format(StringTable.Get(76054), rounded));
                    if ((segment == "")) {
                        rounded = System.Math.Round(Convert.ToDouble(freq_click), 2);
                        rounded = System.Math.Round((rounded + 0.2), 2);
                        segment = this.FindLabel(string.Format(StringTable.Get(76054), rounded));
                    }
                    if ((segment == "")) {
                        rounded = System.Math.Round(Convert.ToDouble(freq_click), 2);
                        rounded = System.Math.Round((rounded + 0.3), 2);
                        segment = this.FindLabel(string.Format(StringTable.Get(76054), rounded));
                    }
                    if ((segment == "")) {
                        rounded = System.Math.Round(Convert.ToDouble(freq_click), 2);
                        rounded = System.Math.Round((rounded - 0.1), 2);
                        segment = this.FindLabel(string.Format(StringTable.Get(76054), rounded));
                    }
                    if ((segment == "")) {
                        rounded = System.Math.Round(Convert.ToDouble(freq_click), 2);
                        rounded = System.Math.Round((rounded - 0.2), 2);
                        segment = this.FindLabel(string.Format(StringTable.Get(76054), rounded));
                    }
                    if ((segment == "")) {
                        rounded = System.Math.Round(Convert.ToDouble(freq_click), 2);
                        rounded = System.Math.Round((rounded - 0.3), 2);
                        segment = this.FindLabel(string.Format(StringTable.Get(76054), rounded));
                    }
                }
                // The label text only decides the agency prefix; the spot row itself is looked up
                // again below by agency and whole-number frequency.
                if ((segment != "")) {
                    DataRow[] foundRows;
                    string filter;
                    string agency = "";
                    // The agency is the text before the first ':' when the label contains the
                    // first table string, otherwise the text before the first ' ' when it contains
                    // the second; if neither is present the agency stays empty and goes into the
                    // filter as is.
                    if (segment.Contains(StringTable.Get(17618))) {
                        agency = segment.Substring(0, segment.IndexOf(':'));
                    }
                    else if (segment.Contains(StringTable.Get(18468))) {
                        agency = segment.Substring(0, segment.IndexOf(' '));
                    }
                    string freq;
                    // The frequency part of the filter is the floor of the clicked value, not the
                    // frequency that matched a label above.
                    freq = System.Convert.ToString(System.Math.Floor(freq_click_double));
                    filter = (StringTable.Get(76571) 
                                + (agency 
                                + (StringTable.Get(76588) 
                                + (freq + StringTable.Get(76623)))));
                    foundRows = markerTable.Select(filter);
                    // On no match the whole-number frequency is tried as floor(click + 1) and then
                    // floor(click − 2); a click at 7.6 tries 7, then 8, then 5.
                    if ((System.Linq.Enumerable.Count(foundRows) == 0)) {
                        freq = System.Convert.ToString(System.Math.Floor((freq_click_double + 1)));
                        filter = (StringTable.Get(76571) 
                                    + (agency 
                                    + (StringTable.Get(76588) 
                                    + (freq + StringTable.Get(76623)))));
                        foundRows = markerTable.Select(filter);
                        if ((System.Linq.Enumerable.Count(foundRows) == 0)) {
                            freq = System.Convert.ToString(System.Math.Floor((freq_click_double - 2)));
                            filter = (StringTable.Get(76571) 
                                        + (agency 
                                        + (StringTable.Get(76588) 
                                        + (freq + StringTable.Get(76623)))));
                            foundRows = markerTable.Select(filter);
                        }
                    }
                    // Only the first matching row is used. Columns 3, 0 and 2 are passed to
                    // TuneVfoBToSpot in that order.
                    if ((System.Linq.Enumerable.Count(foundRows) != 0)) {
                        instrument.TuneVfoBToSpot(Convert.ToString(foundRows[0][3]), Convert.ToString(foundRows[0][0]), Convert.ToString(foundRows[0][2]));
                    }
                }
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Tunes VFO A when a waterfall marker group is dragged: the group's first marker X is
        /// formatted and matched exactly against markerTable, and the first matching row supplies
        /// columns 0 and 2. Unlike ChartMouseMove there is no neighbour search, so only an exact
        /// formatted match tunes.
        /// </summary>
        private void MarkerGroupMoved(object sender, System.EventArgs e) {
            Mitov.PlotLab.WaterfallMarkerGroup group = ((Mitov.PlotLab.WaterfallMarkerGroup)(sender));
            // The sender is resolved back to its index in MarkerGroups, and the position is read
            // through that index.
            int index = overviewWaterfall.MarkerGroups.IndexOf(group);
            double freq_click = overviewWaterfall.MarkerGroups[index].Markers[0].Position.X;
            string freq_click_str = string.Format(StringTable.Get(76054), freq_click);
            DataRow[] foundRows;
            string filter_expr = (StringTable.Get(51053) 
                        + (freq_click_str + StringTable.Get(21220)));
            foundRows = markerTable.Select(filter_expr);
            if ((System.Linq.Enumerable.Count(foundRows) != 0)) {
                // The formatted frequency, not a row value, is sent as the tuning frequency.
                instrument.TuneVfoAToSpot(freq_click_str, Convert.ToString(foundRows[0][0]), Convert.ToString(foundRows[0][2]));
            }
        }
        
        /// <summary>
        /// Runs on a System.Timers thread pool thread, so it checks the form's lifetime first and
        /// leaves UpdateMarkers to marshal onto the UI thread. Markers are refreshed only while
        /// PageCacheForm.FilteredTableReady is false.
        /// </summary>
        private void RefreshTimerElapsed(object sender, System.Timers.ElapsedEventArgs e) {
            // Invoke needs a live window handle; returning here avoids calling it on a form that
            // is closing or not yet shown.
            if ((this.IsDisposed || (this.Disposing || !this.IsHandleCreated))) {
                return;
            }
            // The form can still be disposed between the check above and the Invoke inside
            // UpdateMarkers, so ObjectDisposedException from that race is ignored.
            try {
                if (!PageCacheForm.FilteredTableReady) {
                    this.UpdateMarkers(StringTable.Get(76092));
                }
            }
            catch (System.ObjectDisposedException) {
            }
        }
        
        /// <summary>
        /// Rebuilds both marker displays from a fresh copy of SpotForm.SpotTable; the text argument
        /// is not read in the body. Capacity is fixed at 60 chart labels and 60 waterfall marker
        /// groups, indexed together by j, and unused slots are hidden at the end.
        /// </summary>
        private void UpdateMarkers(string text) {
            // When called from the timer thread, this re-enters itself through the synchronous
            // Invoke and returns, so all control access below happens on the UI thread.
            if (this.InvokeRequired) {
                this.Invoke(new System.Action<string>(this.UpdateMarkers), new object[] {
                            text});
                return;
            }
            // Any exception, for example a failed number conversion of column 1, ends the pass
            // silently and leaves whatever was placed so far on screen.
            try {
                // Channels 3 and 4 carry the label leader points added below, and all 60 label
                // names are blanked, so no old text stays visible even if the method returns
                // early.
                this.BandScope.Channels[4].Data.Clear();
                this.BandScope.Channels[3].Data.Clear();
                for (int l = 0; (l < 60); l = (l + 1)) {
                    this.BandScope.Labels[l].Name = "";
                }
                double max;
                double min;
                max = this.BandScope.Zooming.YMax;
                min = this.BandScope.Zooming.YMin;
                double range = (max - min);
                // label_mid is 15% of the current Y span and sets the vertical step between
                // staggered labels.
                double label_mid = (range * 0.15);
                // With gridCheck unchecked nothing further happens, so markerTable keeps the rows
                // from the last checked pass and the waterfall groups keep their previous state.
                if (this.gridCheck.Checked) {
                    // Copying detaches markerTable from SpotForm's table, so lookups here are
                    // unaffected by changes there until the next refresh.
                    this.markerTable = SpotForm.SpotTable.Copy();
                    DataView view = this.markerTable.DefaultView;
                    view.Sort = StringTable.Get(15894);
                    // ToTable with distinct set keeps one row per unique combination of the four
                    // listed columns and preserves the view's sort. Rows therefore come out
                    // ordered by column 1, which the loop below relies on to detect repeated
                    // frequencies.
                    DataTable newtable = view.ToTable(true, new string[] {
                                StringTable.Get(15855),
                                StringTable.Get(15894),
                                StringTable.Get(15903),
                                StringTable.Get(15928)});
                    DataRow[] foundRows;
                    string tx_filter = this.ResolveGroupName(this.BandName);
                    string filter_expr;
                    // When paused with the matching group filter, a fixed filter expression is
                    // used; otherwise the filter is built from the group ResolveGroupName returns
                    // for BandName, which is empty for an unknown band.
                    if ((this.isPaused && (this.groupFilter == StringTable.Get(18632)))) {
                        filter_expr = StringTable.Get(76658);
                    }
                    else {
                        filter_expr = (StringTable.Get(76709) 
                                    + (tx_filter + StringTable.Get(21220)));
                    }
                    foundRows = newtable.Select(filter_expr);
                    // No matching rows hides every marker group and returns; labels and channels
                    // were already cleared above.
                    if ((System.Linq.Enumerable.Count(foundRows) == 0)) {
                        for (int i = 0; (i < 60); i = (i + 1)) {
                            this.overviewWaterfall.MarkerGroups[i].Visible = false;
                        }
                        return;
                    }
                    int j = 0;
                    double axis_min = this.BandScope.XAxis.Min.Tick.Value;
                    double axis_max = this.BandScope.XAxis.Max.Tick.Value;
                    // The chart width used for the leader X coordinates is 689 pixels, or 475 for
                    // the two listed device types.
                    int chart_width_pixel = 689;
                    if (((this.deviceType == StringTable.Get(38378)) 
                                || (this.deviceType 
                                == StringTable.Get(20791)))) {
                        chart_width_pixel = 475;
                    }
                    // The ratio is pixels per X-axis unit. Example: 689 pixels over an axis from
                    // 14.0 to 14.35 gives 689 / 0.35 ≈ 1968.57, so a spot at 14.074 lands about
                    // 145.67 pixels in.
                    double range_per_pixel = (chart_width_pixel / (axis_max - axis_min));
                    // offset cycles 1, 3, 5, 7 and back to 1 for each placed row, staggering label
                    // heights in four tiers.
                    double offset = 1;
                    string old_freq = "";
                    foreach (DataRow a in foundRows) {
                        // Rows outside the open interval between the axis tick values are skipped
                        // without using a slot or advancing offset.
                        if (((Convert.ToDouble(Convert.ToString(a[1])) < axis_max) 
                                    && (Convert.ToDouble(Convert.ToString(a[1])) > axis_min))) {
                            this.overviewWaterfall.MarkerGroups[j].Markers[0].Position.X = Convert.ToDouble(Convert.ToString(a[1]));
                            this.overviewWaterfall.MarkerGroups[j].Markers[0].Position.Y = 500;
                            this.overviewWaterfall.MarkerGroups[j].Size = 5;
                            // Only the first row of each frequency run gets label text and leader
                            // points. Because names were blanked at the start, later rows at the
                            // same frequency keep an empty label but still get their own coloured
                            // marker group.
                            if ((Convert.ToString(a[1]) != old_freq)) {
                                double label_x_pixel_delta = (range_per_pixel 
                                            * (Convert.ToDouble(Convert.ToString(a[1])) - axis_min));
                                this.BandScope.Labels[j].Position.X = Convert.ToDouble(Convert.ToString(a[1]));
                                // Example with YMax 0 and YMin −100: label_mid is 15, so tiers sit
                                // at −7.5, −22.5, −37.5 and −52.5, and the channel 3 point is a
                                // further 7.5 below each.
                                double dot_y = (max - label_mid * 0.5 * offset);
                                this.BandScope.Labels[j].Position.Y = dot_y;
                                string segment = Convert.ToString(a[0]);
                                // The label is prefixed with twice as many copies of a table
                                // string as the segment has characters, so a five-character
                                // segment gets ten copies.
                                int segment_len = (segment.Length * 2);
                                string space = "";
                                for (int l = 0; (l < segment_len); l = (l + 1)) {
                                    space = (space + StringTable.Get(18468));
                                }
                                string new_label = (space + segment);
                                this.BandScope.Labels[j].Name = new_label;
                                // Channels 3 and 4 receive the same pixel X, one point half a tier
                                // below the label height and one at Y 0.
                                this.BandScope.Channels[3].Data.AddXYPoint(label_x_pixel_delta, (dot_y - (label_mid * 0.5)));
                                this.BandScope.Channels[4].Data.AddXYPoint(label_x_pixel_delta, 0);
                                old_freq = Convert.ToString(a[1]);
                            }
                            // The column 3 status picks one colour for both the marker group and
                            // the label: three listed values map to activeColor, markerColor and
                            // backgroundColor, while the fourth listed value and any other value
                            // both use axisColor.
                            string spotStatus = Convert.ToString(a[3]);
                            if ((spotStatus == StringTable.Get(18477))) {
                                this.overviewWaterfall.MarkerGroups[j].Brush.Color = this.activeColor;
                                this.BandScope.Labels[j].Font.Color = this.activeColor;
                            }
                            else {
                                if ((spotStatus == StringTable.Get(13216))) {
                                    this.overviewWaterfall.MarkerGroups[j].Brush.Color = this.markerColor;
                                    this.BandScope.Labels[j].Font.Color = this.markerColor;
                                }
                                else {
                                    if ((spotStatus == StringTable.Get(13268))) {
                                        this.overviewWaterfall.MarkerGroups[j].Brush.Color = this.backgroundColor;
                                        this.BandScope.Labels[j].Font.Color = this.backgroundColor;
                                    }
                                    else {
                                        if ((spotStatus == StringTable.Get(13316))) {
                                            this.overviewWaterfall.MarkerGroups[j].Brush.Color = this.axisColor;
                                            this.BandScope.Labels[j].Font.Color = this.axisColor;
                                        }
                                        else {
                                            this.overviewWaterfall.MarkerGroups[j].Brush.Color = this.axisColor;
                                            this.BandScope.Labels[j].Font.Color = this.axisColor;
                                        }
                                    }
                                }
                            }
                            this.overviewWaterfall.MarkerGroups[j].Visible = true;
                            // j and offset advance only for rows that were placed.
                            j = (j + 1);
                            offset = (offset + 2);
                            if ((offset > 8)) {
                                offset = 1;
                            }
                        }
                        // At 60 placed rows the loop stops, so further in-range rows are not
                        // shown.
                        if ((j == 60)) {
                            break;
                        }
                    }
                    // Groups beyond the last placed index are hidden so markers from an earlier,
                    // longer pass don't linger.
                    for (int i = j; (i < 60); i = (i + 1)) {
                        this.overviewWaterfall.MarkerGroups[i].Visible = false;
                    }
                }
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Shows the overview waterfall, and with it its markers, only while gridCheck is checked;
        /// it runs on a mouse event, so it follows the checkbox state at that moment.
        /// </summary>
        private void ToggleMarkersVisible(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (this.gridCheck.Checked) {
                this.overviewWaterfall.Visible = true;
            }
            else {
                this.overviewWaterfall.Visible = false;
            }
        }
        
        /// <summary>
        /// Returns the label text for spots whose frequency matches input_freq exactly in
        /// markerTable. It returns an empty string on no match or on any exception, and the layout
        /// depends on CompactLabels.
        /// </summary>
        private string FindLabel(string input_freq) {
            string section = "";
            string filter = (StringTable.Get(51053) 
                        + (input_freq + StringTable.Get(21220)));
            try {
                DataRow[] foundRows;
                int i = 0;
                foundRows = this.markerTable.Select(filter);
                // Full form: one row gives column 0, a separator and column 1. Several rows give
                // each such pair followed by a second separator, and the last three characters are
                // trimmed off the joined text.
                if ((this.CompactLabels == false)) {
                    if (foundRows.Length == 1) {
                        section = (Convert.ToString(foundRows[0][0])
                                    + (StringTable.Get(76724) 
                                    + Convert.ToString(foundRows[0][1])));
                        return section;
                    }
                    else {
                        if ((foundRows.Length > 1)) {
                            foreach (DataRow dr in foundRows) {
                                section = (section + (Convert.ToString(foundRows[i][0]) 
                                            + (StringTable.Get(76724) 
                                            + (Convert.ToString(foundRows[i][1]) + StringTable.Get(76733)))));
                                i = (i + 1);
                            }
                            section = section.Substring(0, (section.Length - 3));
                            return section;
                        }
                        else {
                            section = "";
                            return section;
                        }
                    }
                }
                else {
                    // Compact form: one row gives column 0, another separator and column 5.
                    // Several rows give the distinct values chosen by
                    // RowSelectors.Instance.SelectField, joined and trimmed the same way.
                    if (foundRows.Length == 1) {
                        section = (Convert.ToString(foundRows[0][0])
                                    + (StringTable.Get(76740) 
                                    + Convert.ToString(foundRows[0][5])));
                        return section;
                    }
                    else {
                        if ((foundRows.Length > 1)) {
                            int additions_seg = 0;
                            IEnumerable<string> distinctRows = System.Linq.Enumerable.Distinct(System.Linq.Enumerable.Select(foundRows, new System.Func<DataRow, string>(MainForm3.RowSelectors.Instance.SelectField)));
                            foreach (string name in distinctRows) {
                                section = (section + (name + StringTable.Get(76733)));
                                additions_seg = (additions_seg + 1);
                            }
                            section = section.Substring(0, (section.Length - 3));
                            // If the rows collapse to a single distinct value, the joined text is
                            // discarded and the single-row form is built from the first row
                            // instead.
                            if ((additions_seg == 1)) {
                                section = (Convert.ToString(foundRows[0][0])
                                            + (StringTable.Get(76740) 
                                            + Convert.ToString(foundRows[0][5])));
                            }
                            return section;
                        }
                        else {
                            section = "";
                            return section;
                        }
                    }
                }
            }
            catch {
                // Any failure, such as a malformed filter or a null markerTable, returns an empty
                // string, which callers treat as no match.
                return "";
            }
        }
        
        /// <summary>
        /// Maps a band name to the group name used in the marker filter. A two-character name is
        /// first prefixed with a table string and then compared against a fixed list: eleven names
        /// map one to one, three names share one group, and anything else yields an empty string.
        /// </summary>
        private string ResolveGroupName(string bandName) {
            if ((bandName.Length == 2)) {
                bandName = (StringTable.Get(76103) + bandName);
            }
            string groupName;
            if ((bandName == StringTable.Get(48281))) {
                groupName = StringTable.Get(18393);
            }
            else if ((bandName == StringTable.Get(48290))) {
                groupName = StringTable.Get(18400);
            }
            else if ((bandName == StringTable.Get(48299))) {
                groupName = StringTable.Get(18405);
            }
            else if ((bandName == StringTable.Get(48308))) {
                groupName = StringTable.Get(18410);
            }
            else if ((bandName == StringTable.Get(48317))) {
                groupName = StringTable.Get(18415);
            }
            else if ((bandName == StringTable.Get(48326))) {
                groupName = StringTable.Get(18420);
            }
            else if ((bandName == StringTable.Get(48335))) {
                groupName = StringTable.Get(18425);
            }
            else if ((bandName == StringTable.Get(48344))) {
                groupName = StringTable.Get(18430);
            }
            else if ((bandName == StringTable.Get(48353))) {
                groupName = StringTable.Get(18435);
            }
            else if ((bandName == StringTable.Get(48362))) {
                groupName = StringTable.Get(18440);
            }
            else if ((bandName == StringTable.Get(48371))) {
                groupName = StringTable.Get(18445);
            }
            else if (((bandName == StringTable.Get(46656)) 
                        || ((bandName == StringTable.Get(46789)) 
                        || (bandName == StringTable.Get(46803))))) {
                groupName = StringTable.Get(18460);
            }
            else {
                groupName = "";
            }
            return groupName;
        }
    }
}
