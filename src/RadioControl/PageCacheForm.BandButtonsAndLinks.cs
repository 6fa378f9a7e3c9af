/*
 * Drives the band and range buttons, the Frequency button and the grid of a form that filters
 * station rows through the shared DataView filterView. Each band click toggles its button and
 * builds a RowFilter from the band's value pair, the primary filter text and the combined filter.
 * When a primary filter exists, the click also copies the distinct AlbumsID, Date and MemberID
 * rows into FilteredTable. The Frequency button reads the host window's frequency to set an upper
 * kHz bound, and a grid cell click sends that row's value back to the host, scaled by 1000. Button
 * ForeColor records what is selected, while the shared fields rowFilterText, bandRangeFilter and
 * anyFilterSelected let each handler rebuild the filter that the others left.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class PageCacheForm : System.Windows.Forms.Form
    {

        /// <summary>
        /// Toggles the 75 m band. The button's ForeColor is the only record of whether the band is
        /// selected, so a click on a highlighted button clears the band and any other click selects
        /// it.
        /// </summary>
        private void OnBand75mClick(object sender, System.EventArgs e)
        {

            // Any band click first drops the frequency filter and un-highlights the Frequency
            // button, so a band filter and the frequency filter are never applied together.
            ClearFlags();
            frequencyFilter = "";
            resetRequested = false;
            FrequencyButton.ForeColor = activeColor;
            FrequencyButton.FlatStyle = FlatStyle.Popup;


            if (Band75mButton.ForeColor != highlightColor)
            {
               // Each band button uses its own Min/Max pair. Only one band
               // range is kept at a time because each band click overwrites bandRangeFilter.
               bandRangeFilter = "CallArea = " + band75mMin + " AND  CallZone = " + band75mMax;

                // The parts join in a fixed order. With hasPrimaryFilter and extraOn both true the
                // result is "band AND primary AND combined", with only extraOn it is "band AND
                // combined", and with neither it is the band text alone.
                rowFilterText = bandRangeFilter;

                if (hasPrimaryFilter)
                {
                    rowFilterText = rowFilterText + " AND " + primaryFilterText;
                    if (extraOn)
                    {
                        rowFilterText = rowFilterText + " AND " + combinedFilter;
                    }
                }

                else if (extraOn)
                {
                    rowFilterText = bandRangeFilter + " AND " + combinedFilter;
                }

                // The view re-evaluates its rows as soon as RowFilter is assigned, so the
                // filtering takes effect here, before any button styling changes.
                filterView.RowFilter = rowFilterText;
                anyFilterSelected = true;
                band75mSelected = true;

                // This must run before the two lines that highlight this button, because it
                // returns every band button, this one included, to the plain style. That is what
                // keeps only one band highlighted at a time.
                ResetButtonStyles();

                Band75mButton.ForeColor = highlightColor;
                Band75mButton.FlatStyle = FlatStyle.Standard;

                // anyFilterSelected was set true just above, so on this path the copy depends only
                // on hasPrimaryFilter. ToTable(true, ...) keeps one row for each distinct
                // combination of the three columns.
                if ((hasPrimaryFilter) && (anyFilterSelected))
                {
                    FilteredTable = filterView.ToTable(true, "AlbumsID", "Date", "MemberID");
                    FilteredTableReady = true;
                }

                else
                {
                    // Cleared so that a table copied on an earlier click is not marked ready while
                    // no primary filter applies.
                    FilteredTableReady = false;
                }

            }

            else
            {
                // Deselecting rebuilds the filter with no band part. The result is primary then
                // combined, combined alone, or an empty string, which lets the view show every
                // row.
                anyFilterSelected = false;
                band75mSelected = false;

                rowFilterText = "";

                if (hasPrimaryFilter)
                {
                    rowFilterText = primaryFilterText;
                    if (extraOn)
                    {
                        rowFilterText = rowFilterText + " AND " + combinedFilter;
                    }
                }

                else if (extraOn)
                {
                    rowFilterText = combinedFilter;
                }

                filterView.RowFilter = rowFilterText;
                Band75mButton.ForeColor = activeColor;
                Band75mButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;

                // anyFilterSelected was cleared above, so this condition is false on this path and
                // FilteredTableReady always ends false.
                if ((hasPrimaryFilter) && (anyFilterSelected))
                {
                    FilteredTable = filterView.ToTable(true, "AlbumsID", "Date", "MemberID");
                    FilteredTableReady = true;
                }

                else
                {
                    FilteredTableReady = false;
                }

            }

        }



        /// <summary>
        /// Same toggle as the 75 m band, using the 90 m pair and flag.
        /// </summary>
        private void OnBand90mClick(object sender, System.EventArgs e)
        {

            ClearFlags();
            frequencyFilter = "";
            resetRequested = false;
            FrequencyButton.ForeColor = activeColor;
            FrequencyButton.FlatStyle = FlatStyle.Popup;

            if (Band90mButton.ForeColor != highlightColor)
            {
                // This replaces whatever band pair was stored, so a later OnFrequencyClick
                // restores only this band's text.
                bandRangeFilter = "CallArea = " + band90mMin + " AND  CallZone = " + band90mMax;

                rowFilterText = bandRangeFilter;

                if (hasPrimaryFilter)
                {
                    rowFilterText = rowFilterText + " AND " + primaryFilterText;
                    if (extraOn)
                    {
                        rowFilterText = rowFilterText + " AND " + combinedFilter;
                    }
                }

                else if (extraOn)
                {
                    rowFilterText = bandRangeFilter + " AND " + combinedFilter;
                }

                filterView.RowFilter = rowFilterText;
                anyFilterSelected = true;
                band90mSelected = true;

                ResetButtonStyles();

                Band90mButton.ForeColor = highlightColor;
                Band90mButton.FlatStyle = FlatStyle.Standard;

                if ((hasPrimaryFilter) && (anyFilterSelected))
                {
                    FilteredTable = filterView.ToTable(true, "AlbumsID", "Date", "MemberID");
                    FilteredTableReady = true;
                }

                else
                {
                    FilteredTableReady = false;
                }

            }

            else
            {
                anyFilterSelected = false;
                band90mSelected = false;

                 rowFilterText = "";

                if (hasPrimaryFilter)
                {
                     rowFilterText = primaryFilterText;
                    if (extraOn)
                    {
                         rowFilterText = rowFilterText + " AND " + combinedFilter;
                    }
                }

                else if (extraOn)
                {
                     rowFilterText = combinedFilter;
                }

                 filterView.RowFilter =  rowFilterText;
                Band90mButton.ForeColor = activeColor;
                Band90mButton.FlatStyle = FlatStyle.Popup;

                if ((hasPrimaryFilter) && (anyFilterSelected))
                {
                    FilteredTable = filterView.ToTable(true, "AlbumsID", "Date", "MemberID");
                    FilteredTableReady = true;
                }

                else
                {
                    FilteredTableReady = false;
                }

            }

        }
       

        /// <summary>
        /// Same toggle as the 75 m band, using the 16-2496 kHz pair and flag.
        /// </summary>
        private void OnRange16To2496Click(object sender, System.EventArgs e)
        {

            ClearFlags();
            frequencyFilter = "";
            resetRequested = false;
            FrequencyButton.ForeColor = activeColor;
            FrequencyButton.FlatStyle = FlatStyle.Popup;

            if (Range16To2496Button.ForeColor != highlightColor)
            {
                bandRangeFilter = "CallArea = " + range16To2496Min + " AND  CallZone = " + range16To2496Max;

                rowFilterText = bandRangeFilter;

                if (hasPrimaryFilter)
                {
                    rowFilterText = rowFilterText + " AND " + primaryFilterText;
                    if (extraOn)
                    {
                        rowFilterText = rowFilterText + " AND " + combinedFilter;
                    }
                }

                else if (extraOn)
                {
                    rowFilterText = bandRangeFilter + " AND " + combinedFilter;
                }

                filterView.RowFilter = rowFilterText;
                anyFilterSelected = true;
                range16To2496Selected = true;

                ResetButtonStyles();

                Range16To2496Button.ForeColor = highlightColor;
                Range16To2496Button.FlatStyle = FlatStyle.Standard;

                if ((hasPrimaryFilter) && (anyFilterSelected))
                {
                    FilteredTable = filterView.ToTable(true, "AlbumsID", "Date", "MemberID");
                    FilteredTableReady = true;
                }

                else
                {
                    FilteredTableReady = false;
                }

            }

            else
            {
                anyFilterSelected = false;
                range16To2496Selected = false;

                rowFilterText = "";

                if (hasPrimaryFilter)
                {
                    rowFilterText = primaryFilterText;
                    if (extraOn)
                    {
                        rowFilterText = rowFilterText + " AND " + combinedFilter;
                    }
                }

                else if (extraOn)
                {
                    rowFilterText = combinedFilter;
                }

                filterView.RowFilter = rowFilterText;
                Range16To2496Button.ForeColor = activeColor;
                Range16To2496Button.FlatStyle = FlatStyle.Popup;

                if ((hasPrimaryFilter) && (anyFilterSelected))
                {
                    FilteredTable = filterView.ToTable(true, "AlbumsID", "Date", "MemberID");
                    FilteredTableReady = true;
                }

                else
                {
                    FilteredTableReady = false;
                }

            }


        }


        /// <summary>
        /// Returns all sixteen band and range buttons to the unselected look. The Frequency button
        /// is left alone because the band handlers set it themselves.
        /// </summary>
        private void ResetButtonStyles()
        {
            Range16To2496Button.ForeColor = activeColor;
            Range16To2496Button.FlatStyle = FlatStyle.Popup;

            Band90mButton.ForeColor = activeColor;
            Band90mButton.FlatStyle = FlatStyle.Popup;

            Band75mButton.ForeColor = activeColor;
            Band75mButton.FlatStyle = FlatStyle.Popup;

            Range4000To4750Button.ForeColor = activeColor;
            Range4000To4750Button.FlatStyle = FlatStyle.Popup;

            Band60mButton.ForeColor = activeColor;
            Band60mButton.FlatStyle = FlatStyle.Popup;

            Band49mButton.ForeColor = activeColor;
            Band49mButton.FlatStyle = FlatStyle.Popup;

            Band41mButton.ForeColor = activeColor;
            Band41mButton.FlatStyle = FlatStyle.Popup;

            Range7450To9300Button.ForeColor = activeColor;
            Range7450To9300Button.FlatStyle = FlatStyle.Popup;

            Band31mButton.ForeColor = activeColor;
            Band31mButton.FlatStyle = FlatStyle.Popup;

            Band25mButton.ForeColor = activeColor;
            Band25mButton.FlatStyle = FlatStyle.Popup;

            Band22mButton.ForeColor = activeColor;
            Band22mButton.FlatStyle = FlatStyle.Popup;

            Band19mButton.ForeColor = activeColor;
            Band19mButton.FlatStyle = FlatStyle.Popup;

            Band16mButton.ForeColor = activeColor;
            Band16mButton.FlatStyle = FlatStyle.Popup;

            Band15mButton.ForeColor = activeColor;
            Band15mButton.FlatStyle = FlatStyle.Popup;

            Band13mButton.ForeColor = activeColor;
            Band13mButton.FlatStyle = FlatStyle.Popup;

            Band11mButton.ForeColor = activeColor;
            Band11mButton.FlatStyle = FlatStyle.Popup;

        }

        private void ClearFlags()
        {
        }


        private void OpenLink(object sender, EventArgs e)
        {
            try
            {
                // Any failure to launch is caught and ignored, so the form keeps running without a
                // message.
                System.Diagnostics.Process.Start("www.shortwavedatabase.com");
            }

            catch (Exception)
            {
            }
        }

        private void OnFrequencyClick(object sender, System.EventArgs e)
        {


            // A highlighted Frequency button, together with resetRequested, marks the frequency
            // filter as on. Every band click clears both.
            if (FrequencyButton.ForeColor != highlightColor)
            {
                FrequencyButton.ForeColor = highlightColor;
                FrequencyButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                resetRequested = true;

                string l;
                l = hostWindow.GetFrequency();
                double titleValue;
                // If the host's value does not parse, the button and flag are put back and
                // RowFilter stays as it was.
                if (!double.TryParse(l, out titleValue))
                {
                    FrequencyButton.ForeColor = activeColor;
                    FrequencyButton.FlatStyle = FlatStyle.Popup;
                    resetRequested = false;
                    return;
                }

                // The host value is divided by 1000, so "7100000" gives 7100 and the filter
                // "Xmtrkhz < 7100 AND XmtrKhz >= 0 ". The invariant culture keeps a '.' decimal
                // separator, which DataView expressions need whatever the user's locale.
                frequencyFilter = "Xmtrkhz < " + (titleValue / 1000).ToString(System.Globalization.CultureInfo.InvariantCulture) + " AND XmtrKhz >= 0 ";

                // Only the primary filter is added here. Band and combined parts are left out
                // while the frequency filter is on, and FilteredTable is not refreshed.
                if (hasPrimaryFilter)
                {
                    frequencyFilter = frequencyFilter + " AND " + primaryFilterText;
                    filterView.RowFilter = frequencyFilter;

                }

                else
                {
                    filterView.RowFilter = frequencyFilter;

                }

            }

            else
            {
                FrequencyButton.ForeColor = activeColor;
                FrequencyButton.FlatStyle = FlatStyle.Popup;
                resetRequested = false;

                // Turning the frequency filter off rebuilds the filter from the stored parts in
                // the order primary, band, combined. For example, a primary filter with a band
                // selected and extraOn false gives "primary AND band". bandRangeFilter is used
                // only when anyFilterSelected is true, because it still holds the last band's text
                // after that band is deselected.
                rowFilterText = "";

                if (hasPrimaryFilter)
                {
                    rowFilterText = primaryFilterText;
                    if (anyFilterSelected)
                    {
                        rowFilterText = rowFilterText + " AND " + bandRangeFilter;
                    }
                    if (extraOn)
                    {
                        rowFilterText = rowFilterText + " AND " + combinedFilter;
                    }
                }

                else if (anyFilterSelected)
                {
                    rowFilterText = bandRangeFilter;
                    if (extraOn)
                    {
                        rowFilterText = rowFilterText + " AND " + combinedFilter;
                    }
                }

                else if (extraOn)
                {
                    rowFilterText = combinedFilter;
                }

                filterView.RowFilter = rowFilterText;
            }

        }
       
        private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // set a few settings in case they changed
            if (!hostWindow.IsOpen())
            {
                // When the host reports the window as not open, its menu check is cleared and the
                // setting records the window as closed, so the next start can tell the two cases
                // apart.
                hostWindow.UncheckPageCacheMenu(false);
                WelveTor.Properties.Settings.Default.ShortwaveDBOpen = false;
            }
            else
            {
                WelveTor.Properties.Settings.Default.ShortwaveDBOpen = true;
            }
            // The window is restored before Location and Height are read, so the saved values
            // describe the normal window rather than the minimized one.
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            }
            WelveTor.Properties.Settings.Default.ShortWaveDBXposition = this.Location.X;
            WelveTor.Properties.Settings.Default.ShortwaveDBYPosition = this.Location.Y;
            WelveTor.Properties.Settings.Default.ShortwaveYSize = this.Height;
            // The filtered table is marked not ready as the form closes, so the last copy is not
            // reported as current.
            FilteredTableReady = false;
            // Saves the settings, so the position, size and open flag written above are kept for
            // the next run.
            WelveTor.Properties.Settings.Default.Save();
        }

        // Grid cell click - capture clicked Row's Frequency Value and pass it to the host
        private void OnStationCellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            string l;
            double b;
            DataGridView grid = sender as DataGridView;

            if (grid == null)
            {
                return;
            }

            try
            {
                // Cell 0 of the clicked row is read. A header click (RowIndex -1), an empty cell
                // or a non-numeric value throws here, the catch swallows it, and nothing is tuned.
                l = grid.Rows[e.RowIndex].Cells[0].Value.ToString();
                // This is the reverse of the division in OnFrequencyClick. A cell value of 7100
                // becomes "7100000" before it is passed to TuneVfoA.
                b = (Convert.ToDouble(l) * 1000);
                // Convert.ToString formats with the current culture, and the resulting string is
                // handed to the host as is.
                l = Convert.ToString(b);
                hostWindow.TuneVfoA(l);
            }

            catch (Exception)
            {
           
            }
        }

      }
}
