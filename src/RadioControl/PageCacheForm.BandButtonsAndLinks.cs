using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class PageCacheForm : System.Windows.Forms.Form
    {

        /// <summary>
        /// Toggles band one. The button's ForeColor is the only record of whether the band is
        /// selected, so a click on a highlighted button clears the band and any other click selects
        /// it.
        /// </summary>
        private void OnBandOneClick(object sender, System.EventArgs e)
        {

            ClearFlags();
            // A band selection replaces the frequency filter. The frequency text is dropped and
            // its button is drawn unselected, so the two never apply together.
            frequencyFilter = "";
            resetRequested = false;
            FrequencyButton.ForeColor = activeColor;
            FrequencyButton.FlatStyle = FlatStyle.Popup;


            // Comparing against highlightColor is the toggle test. Anything that recolours this
            // button also changes what the next click does.
            if (BandOneButton.ForeColor != highlightColor)
            {
               // Band one uses the 05/06 pair, band two 03/04 and band three 01/02. Only one band
               // range is kept at a time because each band click overwrites bandRangeFilter.
               bandRangeFilter = "CallArea = " + bandFrequency05 + " AND  CallZone = " + bandFrequency06;

                rowFilterText = bandRangeFilter;

                // The row filter is built as band AND primary AND combined, with each part added
                // only when its flag is set. An empty part would leave a dangling AND, so the
                // flags must match the strings.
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
                bandOneSelected = true;

                // This must run before the highlight below. It recolours every band button, this
                // one included, which deselects the other bands.
                ResetButtonStyles();

                BandOneButton.ForeColor = highlightColor;
                BandOneButton.FlatStyle = FlatStyle.Standard;

                // anyFilterSelected was just set to true, so here the distinct table is built only
                // when a primary filter exists.
                if ((hasPrimaryFilter) && (anyFilterSelected))
                {
                    // With distinct set to true, ToTable keeps one row per unique AlbumsID, Date
                    // and MemberID combination among the currently filtered rows.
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
                // Deselecting clears the shared selection flag, but bandRangeFilter keeps its old
                // text. OnFrequencyClick only reads it when anyFilterSelected is true.
                anyFilterSelected = false;
                bandOneSelected = false;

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
                BandOneButton.ForeColor = activeColor;
                BandOneButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;

                // anyFilterSelected was cleared above, so this branch always ends with
                // FilteredTableReady set to false.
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
        /// Same toggle as band one, using the 03/04 pair and the band two flag.
        /// </summary>
        private void OnBandTwoClick(object sender, System.EventArgs e)
        {

            ClearFlags();
            frequencyFilter = "";
            resetRequested = false;
            FrequencyButton.ForeColor = activeColor;
            FrequencyButton.FlatStyle = FlatStyle.Popup;

            if (BandTwoButton.ForeColor != highlightColor)
            {
                bandRangeFilter = "CallArea = " + bandFrequency03 + " AND  CallZone = " + bandFrequency04;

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
                bandTwoSelected = true;

                ResetButtonStyles();

                BandTwoButton.ForeColor = highlightColor;
                BandTwoButton.FlatStyle = FlatStyle.Standard;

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
                bandTwoSelected = false;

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
                BandTwoButton.ForeColor = activeColor;
                BandTwoButton.FlatStyle = FlatStyle.Popup;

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
        /// Same toggle as band one, using the 01/02 pair and the band three flag.
        /// </summary>
        private void OnBandThreeClick(object sender, System.EventArgs e)
        {

            ClearFlags();
            frequencyFilter = "";
            resetRequested = false;
            FrequencyButton.ForeColor = activeColor;
            FrequencyButton.FlatStyle = FlatStyle.Popup;

            if (BandThreeButton.ForeColor != highlightColor)
            {
                bandRangeFilter = "CallArea = " + bandFrequency01 + " AND  CallZone = " + bandFrequency02;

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
                bandThreeSelected = true;

                ResetButtonStyles();

                BandThreeButton.ForeColor = highlightColor;
                BandThreeButton.FlatStyle = FlatStyle.Standard;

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
                bandThreeSelected = false;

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
                BandThreeButton.ForeColor = activeColor;
                BandThreeButton.FlatStyle = FlatStyle.Popup;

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
        /// Draws every band and filter button as unselected. Because ForeColor doubles as selection
        /// state, this also makes each of those buttons' next click a select.
        /// </summary>
        private void ResetButtonStyles()
        {
            BandThreeButton.ForeColor = activeColor;
            BandThreeButton.FlatStyle = FlatStyle.Popup;

            BandTwoButton.ForeColor = activeColor;
            BandTwoButton.FlatStyle = FlatStyle.Popup;

            BandOneButton.ForeColor = activeColor;
            BandOneButton.FlatStyle = FlatStyle.Popup;

            FilterButton01.ForeColor = activeColor;
            FilterButton01.FlatStyle = FlatStyle.Popup;

            FilterButton09.ForeColor = activeColor;
            FilterButton09.FlatStyle = FlatStyle.Popup;

            FilterButton07.ForeColor = activeColor;
            FilterButton07.FlatStyle = FlatStyle.Popup;

            FilterButton12.ForeColor = activeColor;
            FilterButton12.FlatStyle = FlatStyle.Popup;

            FilterButton02.ForeColor = activeColor;
            FilterButton02.FlatStyle = FlatStyle.Popup;

            FilterButton13.ForeColor = activeColor;
            FilterButton13.FlatStyle = FlatStyle.Popup;

            FilterButton11.ForeColor = activeColor;
            FilterButton11.FlatStyle = FlatStyle.Popup;

            FilterButton10.ForeColor = activeColor;
            FilterButton10.FlatStyle = FlatStyle.Popup;

            FilterButton08.ForeColor = activeColor;
            FilterButton08.FlatStyle = FlatStyle.Popup;

            FilterButton06.ForeColor = activeColor;
            FilterButton06.FlatStyle = FlatStyle.Popup;

            FilterButton05.ForeColor = activeColor;
            FilterButton05.FlatStyle = FlatStyle.Popup;

            FilterButton04.ForeColor = activeColor;
            FilterButton04.FlatStyle = FlatStyle.Popup;

            FilterButton03.ForeColor = activeColor;
            FilterButton03.FlatStyle = FlatStyle.Popup;

        }

        private void ClearFlags()
        {
        }


        private void OpenLink(object sender, EventArgs e)
        {
            try
            {
                // Exceptions are swallowed so that a failure to launch the browser does not close
                // or break the form.
                System.Diagnostics.Process.Start("www.shortwavedatabase.com");
            }

            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Toggles an upper frequency limit taken from the host's title. It replaces any band range
        /// and the combined filter in the view; only the primary filter is kept alongside it.
        /// </summary>
        private void OnFrequencyClick(object sender, System.EventArgs e)
        {


            if (FrequencyButton.ForeColor != highlightColor)
            {
                FrequencyButton.ForeColor = highlightColor;
                FrequencyButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                resetRequested = true;

                string l;
                l = hostWindow.GetFrequency();
                double titleValue;
                if (!double.TryParse(l, out titleValue))
                {
                    FrequencyButton.ForeColor = activeColor;
                    FrequencyButton.FlatStyle = FlatStyle.Popup;
                    resetRequested = false;
                    return;
                }

                // The title value is divided by 1000 to match the list's kHz column. For example,
                // a title of "7100000" gives "Xmtrkhz < 7100 AND XmtrKhz >= 0 ".
                frequencyFilter = "Xmtrkhz < " + (titleValue / 1000).ToString(System.Globalization.CultureInfo.InvariantCulture) + " AND XmtrKhz >= 0 ";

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

                // Switching the frequency filter off rebuilds the view from the primary filter,
                // the last band range if one is selected, and the combined filter.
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
                hostWindow.UncheckPageCacheMenu(false);
                WelveTor.Properties.Settings.Default.ShortwaveDBOpen = false;
            }
            else
            {
                WelveTor.Properties.Settings.Default.ShortwaveDBOpen = true;
            }
            // A minimized window reports a placeholder location rather than its real position.
            // Restoring it first makes the saved X and Y usable on the next open.
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            }
            WelveTor.Properties.Settings.Default.ShortWaveDBXposition = this.Location.X;
            WelveTor.Properties.Settings.Default.ShortwaveDBYPosition = this.Location.Y;
            WelveTor.Properties.Settings.Default.ShortwaveYSize = this.Height;
            // Marks the distinct table as stale so nothing reads it after the form closes. Save()
            // then persists the settings set above.
            FilteredTableReady = false;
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
                // A header click gives RowIndex -1, and a cell can be empty. The resulting
                // exceptions fall into the catch below and the click is ignored.
                l = grid.Rows[e.RowIndex].Cells[0].Value.ToString();
                // This is the reverse of the division in OnFrequencyClick. A cell value of 7100
                // becomes "7100000" before it is passed to TuneVfoA.
                b = (Convert.ToDouble(l) * 1000);
                l = Convert.ToString(b);
                hostWindow.TuneVfoA(l);
            }

            catch (Exception)
            {
           
            }
        }

      }
}
