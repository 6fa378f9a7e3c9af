/*
 * Turns the mouse position over the spectrum chart into an axis value and uses it to tune, zoom,
 * label or look up table rows, and keeps the waterfall and overview displays in step with the
 * spectrum zoom. Each cursor handler converts pixels the same way: the plot is taken as the
 * control width minus 80 pixels, starting at a fixed left offset, and the value is the axis Min
 * plus pixels times units per pixel. ZoomAtMouse and UpdateZoomFromCursor recompute the shared
 * isLive and isConnecting members on every call before rounding. OnMainZoomChanged stores the
 * spectrum's axis limits in members that the later ZoomTo calls read.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Maps the cursor X to an axis value, rounds it by the mode chosen below, scales it by
        /// 1000 and hands it to chartLinker as the main or sub frequency, zooming the spectrum in
        /// main mode. Example: width 1080 gives a 1000-pixel plot; with Min 14.0 and Max 14.35 each
        /// pixel is 0.00035, so cursor X 556 gives 14.0 + 0.00035 × 500 = 14.175.
        /// </summary>
        private void ZoomAtMouse()//我要知道游标在哪
        {
            System.Drawing.Point cursor =
                SpectrumDisplay.PointToClient(Control.MousePosition);
            //左右邊界是 56 到 Width - 24 ，因此長度是 Width - 80
            var plotWidth = SpectrumDisplay.Size.Width - 80;
            var xRange =
                SpectrumDisplay.XAxis.Zooming.Max -
                SpectrumDisplay.XAxis.Zooming.Min;

            xRange =
                SpectrumDisplay.XAxis.Zooming.Max -
                SpectrumDisplay.XAxis.Zooming.Min;
            //單位格長度
            var unitLength =
                xRange / plotWidth;
            //游標在dataChart的X座標後=十屬圖的Min + 單位格長 * 游標XposInChart
            var cursorValue =
                SpectrumDisplay.XAxis.Zooming.Min + unitLength *
                (cursor.X - 56);


            // The mode flags are rebuilt on each call. When calibrationDate equals one of these
            // table strings, dataFormat decides them, and otherwise hostAddress does. At most one
            // flag ends up true, and a value that matches neither string clears both, so no
            // rounding is applied.
            if (calibrationDate == StringTable.Get(7205) ||
                calibrationDate == StringTable.Get(7439) ||
                calibrationDate == StringTable.Get(8365) ||
                calibrationDate == StringTable.Get(8370) ||
                calibrationDate == StringTable.Get(42783) ||
                calibrationDate == StringTable.Get(21357))
            {
                if (dataFormat == StringTable.Get(50537))
                {
                    isLive = false;
                    isConnecting = true;
                }
                else if (dataFormat == StringTable.Get(44179))
                {
                    isLive = true;
                    isConnecting = false;
                }
                else
                {
                    isLive = false;
                    isConnecting = false;
                }
            }
            else
            {
                if (hostAddress == StringTable.Get(50537))
                {
                    isLive = false;
                    isConnecting = true;
                }
                else if (hostAddress == StringTable.Get(44179))
                {
                    isLive = true;
                    isConnecting = false;
                }
                else
                {
                    isLive = false;
                    isConnecting = false;
                }
            }


            // Rounds to one decimal place, with halves going up, by scaling by 10: 14.175 becomes
            // 141.75, the fraction 0.75 gives 142, and dividing back gives 14.2.
            if (isLive == true)
            {
                cursorValue = cursorValue * 10;

                var fraction = cursorValue -
                               Math.Floor(cursorValue);
                var whole = Math.Truncate(cursorValue);

                if (fraction >= 0.5)
                {
                    cursorValue = whole + 1;
                }
                else
                {
                    cursorValue = whole;
                }

                cursorValue = cursorValue / 10;
            }

            // Rounds to a whole unit, with halves going up: 14.5 becomes 15 and 14.49 becomes 14.
            // The flags cannot both be true, so this never runs after the block above.
            if (isConnecting)
            {
                var fraction = cursorValue -
                               Math.Floor(cursorValue);
                var whole = Math.Truncate(cursorValue);
                if (fraction >= 0.5)
                {
                    cursorValue = whole + 1;
                }
                else
                {
                    cursorValue = whole;
                }
            }

            // position is the rounded value in thousandths with any fraction dropped, so 14.2
            // becomes 14200. The bound checks below compare it with chartLinker's edges, so those
            // edges must use the same units.
            var position = (Convert.ToDouble(cursorValue * 1000));
            position = Math.Truncate(position);
            // The button's foreground colour acts as the mode flag. The standard colour selects
            // SetFrequency plus a zoom, and any other colour selects SetSubFrequency only.
            if (ModeButton.ForeColor == standardButtonColor)
            {
                // With boundsEnabled set, a cursor outside chartLinker's edges (inclusive) does
                // nothing at all. Inside them, the value sent is an offset from currentTimeMs
                // rather than the absolute position.
                if (boundsEnabled)
                {
                    var lowerBound = chartLinker.GetLowerEdge();
                    var upperBound = chartLinker.GetUpperEdge();
                    if (position >= lowerBound &&
                        position <= upperBound)
                    {
                        // Convert.ToInt32 rounds to the nearest integer before the result is
                        // stored back in the double. Example: cursorValue 14.2 and currentTimeMs
                        // 14000 send 200.
                        position = Convert.ToInt32((cursorValue * 1000) - currentTimeMs);
                        chartLinker.SetFrequency(position);

                        // The zoom centre adds currentTimeMs back in display units to
                        // centerFrequency2. The window spans Bandwidth/1000 on each side and keeps
                        // the Y limits saved by SaveAxisLimits.
                        var center = currentTimeMs / 1000 +
                                     centerFrequency2;
                        SpectrumDisplay.ZoomTo(center - Bandwidth / 1000,
                            center + Bandwidth / 1000,
                            lowerLevel, gainDb);
                    }
                }
                else
                {
                    // Without bounds, the absolute position is sent and the zoom centres on
                    // centerFrequency2 alone.
                    chartLinker.SetFrequency(position);
                    SpectrumDisplay.ZoomTo(centerFrequency2 - Bandwidth / 1000,
                        centerFrequency2 + Bandwidth / 1000,
                        lowerLevel, gainDb);
                }
            }
            else
            {
                // Sub-frequency mode uses the same edge check and offset conversion but never
                // changes the zoom.
                if (boundsEnabled)
                {
                    var lowerBound = chartLinker.GetLowerEdge();
                    var upperBound = chartLinker.GetUpperEdge();
                    if (position >= lowerBound &&
                        position <= upperBound)
                    {
                        position = Convert.ToInt32((cursorValue * 1000) - currentTimeMs);
                        chartLinker.SetSubFrequency(position);
                    }
                }
                else
                {
                    chartLinker.SetSubFrequency(position);
                }
            }
        }


        /// <summary>
        /// Does nothing while autoRefresh is set. Otherwise it retunes and rezooms from wherever
        /// the mouse is when the event fires.
        /// </summary>
        private void OnSyncZoomRequested(object sender,
            EventArgs e)
        {
            if (!autoRefresh)
            {
                UpdateZoomFromCursor();
            }
        }

        /// <summary>
        /// Repeats the mapping, mode choice and dispatch of ZoomAtMouse, but measures from a left
        /// offset of 55 pixels rather than 56. The same mouse X therefore gives a value one pixel's
        /// worth of units higher.
        /// </summary>
        private void UpdateZoomFromCursor()
        {
            System.Drawing.Point cursor =
                SpectrumDisplay.PointToClient(Control.MousePosition);
            //左右邊界是 56 到 Width - 24 ，因此長度是 Width - 80
            var plotWidth = SpectrumDisplay.Size.Width - 80;
            var xRange =
                SpectrumDisplay.XAxis.Zooming.Max -
                SpectrumDisplay.XAxis.Zooming.Min;
            //單位格長度
            var unitLength =
                xRange / plotWidth;
            //游標在dataChart的X座標後=十屬圖的Min + 單位格長 * 游標XposInChart
            var cursorValue =
                SpectrumDisplay.XAxis.Zooming.Min + unitLength *
                (cursor.X - 55);


            // Same flag rules as in ZoomAtMouse: a calibrationDate match selects dataFormat as the
            // deciding value, and otherwise hostAddress decides.
            if (calibrationDate == StringTable.Get(7205) ||
                calibrationDate == StringTable.Get(7439) ||
                calibrationDate == StringTable.Get(8365) ||
                calibrationDate == StringTable.Get(8370) ||
                calibrationDate == StringTable.Get(42783) ||
                calibrationDate == StringTable.Get(21357))
            {
                if (dataFormat == StringTable.Get(50537))
                {
                    isLive = false;
                    isConnecting = true;
                }
                else if (dataFormat == StringTable.Get(44179))
                {
                    isLive = true;
                    isConnecting = false;
                }
                else
                {
                    isLive = false;
                    isConnecting = false;
                }
            }
            else
            {
                if (hostAddress == StringTable.Get(50537))
                {
                    isLive = false;
                    isConnecting = true;
                }
                else if (hostAddress == StringTable.Get(44179))
                {
                    isLive = true;
                    isConnecting = false;
                }
                else
                {
                    isLive = false;
                    isConnecting = false;
                }
            }


            // Rounds to one decimal place with halves going up, via the same scale-by-10 step as
            // in ZoomAtMouse.
            if (isLive == true)
            {
                cursorValue = cursorValue * 10;

                var fraction = cursorValue -
                               Math.Floor(cursorValue);
                var whole = Math.Truncate(cursorValue);
                if (fraction >= 0.5)
                {
                    cursorValue = whole + 1;
                }
                else
                {
                    cursorValue = whole;
                }

                cursorValue = cursorValue / 10;
            }

            if (isConnecting)
            {
                var fraction = cursorValue -
                               Math.Floor(cursorValue);
                var whole = Math.Truncate(cursorValue);

                if (fraction >= 0.5)
                {
                    cursorValue = whole + 1;
                }
                else
                {
                    cursorValue = whole;
                }
            }

            // The value is truncated to thousandths before the edge check, just as in ZoomAtMouse.
            var position = (Convert.ToDouble(cursorValue * 1000));
            position = Math.Truncate(position);
            // The standard button colour selects main-frequency tuning plus zoom, and any other
            // colour selects sub-frequency tuning only.
            if (ModeButton.ForeColor == standardButtonColor)
            {
                if (boundsEnabled)
                {
                    var lowerBound = chartLinker.GetLowerEdge();
                    var upperBound = chartLinker.GetUpperEdge();
                    if (position >= lowerBound &&
                        position <= upperBound)
                    {
                        position = Convert.ToInt32((cursorValue * 1000) - currentTimeMs);
                        chartLinker.SetFrequency(position);

                        var center = currentTimeMs / 1000 +
                                     centerFrequency2;
                        SpectrumDisplay.ZoomTo(center - Bandwidth / 1000,
                            center + Bandwidth / 1000,
                            lowerLevel, gainDb);
                    }
                }
                else
                {
                    chartLinker.SetFrequency(position);
                    SpectrumDisplay.ZoomTo(centerFrequency2 - Bandwidth / 1000,
                        centerFrequency2 + Bandwidth / 1000,
                        lowerLevel, gainDb);
                }
            }
            else
            {
                if (boundsEnabled)
                {
                    var lowerBound = chartLinker.GetLowerEdge();
                    var upperBound = chartLinker.GetUpperEdge();
                    if (position >= lowerBound &&
                        position <= upperBound)
                    {
                        position = Convert.ToInt32((cursorValue * 1000) - currentTimeMs);
                        chartLinker.SetSubFrequency(position);
                    }
                }
                else
                {
                    chartLinker.SetSubFrequency(position);
                }
            }
        }

        /// <summary>
        /// Copies the spectrum's current limits into members. lowerLevel and gainDb become the Y
        /// limits that every ZoomTo call here reuses. savedXMin and centerFrequency (which receives
        /// the X maximum) become the waterfall's Y range in OnMainZoomChanged.
        /// </summary>
        private void SaveAxisLimits()
        {
            savedXMin = SpectrumDisplay.XAxis.CurrentMin;
            centerFrequency = SpectrumDisplay.XAxis.CurrentMax;
            lowerLevel = SpectrumDisplay.YAxis.CurrentMin;
            gainDb = SpectrumDisplay.YAxis.CurrentMax;
        }

        /// <summary>
        /// Runs when the spectrum zoom changes. SaveAxisLimits must come first because
        /// waterfall.ZoomTo reads the limits it stores. The waterfall's own limits are read before
        /// it is rezoomed, so they describe the previous view.
        /// </summary>
        private void OnMainZoomChanged(object sender,
            Mitov.PlotLab.ZoomChangedEventArgs e)
        {
            // Any exception in this block is discarded. Settings applied before the failure stay
            // applied, and the remaining displays keep their old zoom.
            try
            {
                SaveAxisLimits();

                // updateInterval receives the width of the spectrum's current X zoom window.
                updateInterval =
                    SpectrumDisplay.Zooming.XMax - SpectrumDisplay.Zooming.XMin;

                timeWindow = waterfall.XAxis.CurrentMin;
                pixelScale = waterfall.XAxis.CurrentMax;
                scrollPosition = waterfall.YAxis.CurrentMin;
                integrationTime = waterfall.YAxis.CurrentMax;

                // The waterfall gets a fixed 0–1024 X range, and its Y range is the spectrum's X
                // span saved just above.
                waterfall.ZoomTo(0.00f, 1024f, savedXMin, centerFrequency);
                // The tick settings are copied before the overview zooms to the spectrum's X
                // window with a fixed 0–512 Y range.
                overviewWaterfall.XAxis.Min.Tick.Value = SpectrumDisplay.XAxis.Min.Tick.Value;
                overviewWaterfall.XAxis.Max.Tick.Value = SpectrumDisplay.XAxis.Max.Tick.Value;

                overviewWaterfall.ZoomTo(SpectrumDisplay.Zooming.XMin ,
                                         SpectrumDisplay.Zooming.XMax , 0.00f, 512f);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Formats the cursor value with a table format string and asks BuildLabelText for a
        /// matching label. An empty result falls back to the formatted value, and the text is shown
        /// on the waterfall's hit-point label.
        /// </summary>
        private void ShowHoverLabel(object sender,
            MouseEventArgs e)
        {
            System.Drawing.Point cursor =
                SpectrumDisplay.PointToClient(Control.MousePosition);
            //左右邊界是 56 到 Width - 24 ，因此長度是 Width - 80
            var plotWidth = SpectrumDisplay.Size.Width - 80;
            var plotHeight = SpectrumDisplay.Size.Height - 39;
            var xRange =
                SpectrumDisplay.XAxis.Zooming.Max -
                SpectrumDisplay.XAxis.Zooming.Min;
            var yRange =
                SpectrumDisplay.YAxis.Zooming.Max - SpectrumDisplay.YAxis.Zooming.Min;
            var unitLength =
                xRange / plotWidth;
            var unitHeight = yRange / plotHeight;
            string valueText;
            string labelText;
            // Uses the same 55-pixel left offset as UpdateZoomFromCursor.
            var cursorValue = SpectrumDisplay.XAxis.Zooming.Min +
                              unitLength * (cursor.X - 55);
            valueText = string.Format(StringTable.Get(76054), cursorValue);
            labelText = BuildLabelText(valueText);
            if (labelText == "")
            {
                labelText = valueText;
            }

            waterfall.Highlighting.MouseHitPoint.PointLabel.Text = labelText;
        }

        /// <summary>
        /// Each call adds another subscription, so calling this twice makes every click run
        /// OnOverviewClick twice.
        /// </summary>
        private void SubscribeOverviewClick()
        {
            this.overviewWaterfall.Click += this.OnOverviewClick;
        }


        /// <summary>
        /// Finds a label for the clicked value, trying nearby values if there is none, then selects
        /// a matching row from SourceTable and tunes VFO A from it. The position is measured in
        /// SpectrumDisplay's client coordinates and axis.
        /// </summary>
        private void OnOverviewClick(object sender,
            EventArgs e)
        {
            // Every exception in the handler is swallowed, so a failed parse, lookup or substring
            // simply leaves the radio untouched.
            try
            {
                System.Drawing.Point cursor =
                    SpectrumDisplay.PointToClient(Control.MousePosition);
                var plotWidth = SpectrumDisplay.Size.Width - 80;
                var plotHeight = SpectrumDisplay.Size.Height - 39;
                var xRange =
                    SpectrumDisplay.XAxis.Zooming.Max - SpectrumDisplay.XAxis.Zooming.Min;
                var yRange = SpectrumDisplay.YAxis.Zooming.Max -
                             SpectrumDisplay.YAxis.Zooming.Min;
                var unitLength = xRange / plotWidth;
                var unitHeight = yRange / plotHeight;
                string valueText;
                string labelText;
                var cursorValue = SpectrumDisplay.XAxis.Zooming.Min +
                                  unitLength *
                                  (cursor.X - 55);
                valueText = string.Format(StringTable.Get(76054), cursorValue);
                labelText = BuildLabelText(valueText);
                // When the exact value has no label, up to six neighbours are tried in turn: the
                // value rounded to two places plus 0.1, 0.2 and 0.3, then minus 0.1, 0.2 and 0.3.
                // The first one BuildLabelText answers wins. Example: 14.176 rounds to 14.18 and
                // is tried as 14.28, 14.38, 14.48, 14.08, 13.98 and 13.88.
                if (labelText == "")
                {
                    Double roundedValue;
                    roundedValue = Convert.ToDouble(Convert.ToDouble(valueText));
                    roundedValue = Math.Round(roundedValue, 2);
                    roundedValue = roundedValue + 0.1;
                    roundedValue = Math.Round(roundedValue, 2);
                    labelText =
                        BuildLabelText(string.Format(StringTable.Get(76054), roundedValue));
                    if (labelText == "")
                    {
                        roundedValue = Convert.ToDouble(Convert.ToDouble(valueText));
                        roundedValue = Math.Round(roundedValue, 2);
                        roundedValue = roundedValue + 0.2;
                        roundedValue = Math.Round(roundedValue, 2);
                        labelText =
                            BuildLabelText(string.Format(StringTable.Get(76054), roundedValue));
                    }

                    if (labelText == "")
                    {
                        roundedValue = Convert.ToDouble(Convert.ToDouble(valueText));
                        roundedValue = Math.Round(roundedValue, 2);
                        roundedValue = roundedValue + 0.3;
                        roundedValue = Math.Round(roundedValue, 2);
                        labelText =
                            BuildLabelText(string.Format(StringTable.Get(76054), roundedValue));
                    }

                    if (labelText == "")
                    {
                        roundedValue = Convert.ToDouble(Convert.ToDouble(valueText));
                        roundedValue = Math.Round(roundedValue, 2);
                        roundedValue = roundedValue - 0.1;
                        roundedValue = Math.Round(roundedValue, 2);
                        labelText =
                            BuildLabelText(string.Format(StringTable.Get(76054), roundedValue));
                    }

                    if (labelText == "")
                    {
                        roundedValue = Convert.ToDouble(Convert.ToDouble(valueText));
                        roundedValue = Math.Round(roundedValue, 2);
                        roundedValue = roundedValue - 0.2;
                        roundedValue = Math.Round(roundedValue, 2);
                        labelText =
                            BuildLabelText(string.Format(StringTable.Get(76054), roundedValue));
                    }

                    if (labelText == "")
                    {
                        roundedValue = Convert.ToDouble(Convert.ToDouble(valueText));
                        roundedValue = Math.Round(roundedValue, 2);
                        roundedValue = roundedValue - 0.3;
                        roundedValue = Math.Round(roundedValue, 2);
                        labelText =
                            BuildLabelText(string.Format(StringTable.Get(76054), roundedValue));
                    }
                }

                // With no label after all attempts, no row is looked up and nothing is tuned.
                if (labelText != "")
                {
                    DataRow[] rows;
                    string filter =
                        StringTable.Get(51053) +
                        valueText +
                        StringTable.Get(21220);
                    string labelPrefix = "";
                    // The prefix is the text before the first ':' or the first space, depending on
                    // which marker string the label contains. It stays empty when the label
                    // contains neither. If a marker is present but its separator is not, Substring
                    // throws and the handler stops.
                    if (labelText.Contains(StringTable.Get(17618)))
                    {
                        labelPrefix = labelText.Substring(0,
                            labelText.IndexOf(':'));
                    }
                    else if (labelText.Contains(StringTable.Get(18468)))
                    {
                        labelPrefix = labelText.Substring(0,
                            labelText.IndexOf(' '));
                    }

                    // rowKey is the floor of the unrounded cursor value, so 14.176 gives "14".
                    string rowKey = Convert.ToString(Math.Floor(cursorValue));
                    filter = StringTable.Get(76571) + labelPrefix + StringTable.Get(76588) +
                             rowKey +
                             StringTable.Get(76623);

                    rows = SourceTable.Select(filter);

                    // If no row matches, the lookup retries with floor(value + 1) and then
                    // floor(value − 2). For 14.176 the keys tried are 14, 15 and 12.
                    if (rows.Count() == 0)
                    {
                        rowKey =
                            Convert.ToString(Math.Floor(cursorValue + 1));
                        filter =
                            StringTable.Get(76571) + labelPrefix + StringTable.Get(76588) +
                            rowKey +
                            StringTable.Get(76623);

                        rows = SourceTable.Select(filter);
                        if (rows.Count() == 0)
                        {
                            rowKey =
                                Convert.ToString(Math.Floor(cursorValue - 2));
                            filter =
                                StringTable.Get(76571) + labelPrefix + StringTable.Get(76588) +
                                rowKey +
                                StringTable.Get(76623);

                            rows = SourceTable.Select(filter);
                        }
                    }

                    // Only the first matching row is used, passing its columns 3, 0 and 2. When no
                    // key matched, nothing is tuned.
                    if (rows.Count() != 0)
                    {
                        chartLinker.TuneVfoAToSpot(
                            Convert.ToString(rows[0][3]),
                            Convert.ToString(rows[0][0]),
                            Convert.ToString(rows[0][2]));
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// sender must be a WaterfallMarkerGroup, or the cast throws. The group must also be in
        /// overviewWaterfall.MarkerGroups, or IndexOf returns −1 and the indexing throws. There is
        /// no catch here, so either exception leaves the handler.
        /// </summary>
        private void OnMarkerGroupChanged(object sender,
            EventArgs e)
        {
            Mitov.PlotLab.WaterfallMarkerGroup markerGroup =
                (Mitov.PlotLab.WaterfallMarkerGroup)sender;
            var groupIndex =
                overviewWaterfall.MarkerGroups.IndexOf(markerGroup);
            // Only the first marker of the group is read, so the group must hold at least one
            // marker.
            var markerX = overviewWaterfall.MarkerGroups[groupIndex].Markers[0].Position.X;
            var valueText = string.Format(StringTable.Get(76054), markerX);
            DataRow[] rows;
            string filter =
                StringTable.Get(51053) + valueText +
                StringTable.Get(21220);
            rows = SourceTable.Select(filter);

            // The formatted marker X itself is passed as the spot value, together with columns 0
            // and 2 of the first matching row.
            if (rows.Length != 0)
            {
                chartLinker.TuneVfoAToSpot(valueText,
                    Convert.ToString(rows[0][0]), Convert.ToString(rows[0][2]));
            }
        }

        /// <summary>
        /// Returns at once when the form is disposed, disposing or has no window handle.
        /// </summary>
        private void OnPollTimerElapsed(object sender,
            System.Timers.ElapsedEventArgs e)
        {
            if (this.IsDisposed || this.Disposing || !this.IsHandleCreated)
                return;
            try
            {
                // Markers are refreshed only while PageCacheForm.FilteredTableReady is false. An
                // ObjectDisposedException, raised if the form is torn down between the check and
                // the call, is ignored.
                if (!PageCacheForm.FilteredTableReady)
                    this.RefreshMarkers(StringTable.Get(76092));
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}
