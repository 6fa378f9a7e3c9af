/*
 * Filters a grid's data view from four search boxes, restores the base filter on reset, opens a
 * help target, and recolours the controls inside bottomPanel for a dark or a light theme.
 * OnSearchClick and OnResetClick share form state: they build rowFilterText (and, in search,
 * combinedFilter) from the boxes plus primaryFilterText and bandRangeFilter, assign it to
 * filterView.RowFilter, and copy rows into FilteredTable. FilteredTableReady is set true only when
 * both hasPrimaryFilter and anyFilterSelected hold. The theme methods set activeColor and
 * highlightColor, which the two click handlers later use to style searchButton, so a theme must
 * run before those colours take effect.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class PageCacheForm : Form
    {
        /// <summary>
        /// Doubles every single quote so a box value can sit inside a quoted literal of a DataView
        /// filter expression, e.g. O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value.Replace("'", "''");
        }

        private void OnSearchClick(object sender, EventArgs e)
        {
            // Cleared up front so no earlier result survives. If an exception is swallowed below,
            // the table stays empty and FilteredTableReady is set to false.
            FilteredTable.Clear();
            try
            {
                // A box holding only spaces counts as filled here, because the test is against the
                // empty string, not trimmed text.
                if (firstBox.Text == "" && keywordBox.Text == "" && codeBox.Text == "" && fourthBox.Text == "")
                {
                    // With every box empty, this branch applies the same filter as OnResetClick
                    // but leaves the boxes untouched.
                    extraOn = false;
                    searchButton.ForeColor = activeColor;
                    searchButton.FlatStyle = FlatStyle.Popup;
                    rowFilterText = "";
                    if (hasPrimaryFilter)
                    {
                        rowFilterText = primaryFilterText;
                        if (anyFilterSelected)
                        {
                            // Here the band range is appended bare after the joining fragment,
                            // unlike the search branches below, which wrap it between the 156484
                            // and 40895 fragments.
                            rowFilterText = rowFilterText + StringTable.GetMessage(156102) + bandRangeFilter;
                        }
                    }
                    else if (anyFilterSelected)
                    {
                        rowFilterText = bandRangeFilter;
                    }
                    filterView.RowFilter = rowFilterText;
                    if (hasPrimaryFilter && anyFilterSelected)
                    {
                        // ToTable(true, ...) keeps only the three named columns and drops rows
                        // that repeat on all three, so FilteredTable holds one row per distinct
                        // combination.
                        FilteredTable = filterView.ToTable(true, StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643));
                        FilteredTableReady = true;
                    }
                    else
                    {
                        FilteredTableReady = false;
                    }
                    return;
                }
                extraOn = true;
                searchButton.ForeColor = highlightColor;
                searchButton.FlatStyle = FlatStyle.Standard;
                rowFilterText = "";
                // The first filled box, in the order first, keyword, code, fourth, picks the
                // branch and its own opening fragment; later filled boxes are appended with their
                // joining fragments, and empty boxes earlier in the order are skipped. For
                // example, with only keywordBox "x" and fourthBox "y" filled, the branch below
                // starts with fragment 156497 plus x, then adds 156447 plus y, each closed by
                // 76623.
                if (firstBox.Text != "")
                {
                    combinedFilter = StringTable.GetMessage(153645) + EscapeFilterValue(firstBox.Text) + StringTable.GetMessage(76623);
                    if (keywordBox.Text != "")
                    {
                        combinedFilter = combinedFilter + StringTable.GetMessage(156363) + EscapeFilterValue(keywordBox.Text) + StringTable.GetMessage(76623);
                    }
                    if (codeBox.Text != "")
                    {
                        combinedFilter = combinedFilter + StringTable.GetMessage(156404) + EscapeFilterValue(codeBox.Text) + StringTable.GetMessage(76623);
                    }
                    if (fourthBox.Text != "")
                    {
                        combinedFilter = combinedFilter + StringTable.GetMessage(156447) + EscapeFilterValue(fourthBox.Text) + StringTable.GetMessage(76623);
                    }
                    rowFilterText = combinedFilter;
                    if (anyFilterSelected)
                    {
                        // The search fragments come first, then the band range, then the primary
                        // filter, the reverse of the order used when the boxes are empty.
                        rowFilterText = rowFilterText + StringTable.GetMessage(156484) + bandRangeFilter + StringTable.GetMessage(40895);
                    }
                    if (hasPrimaryFilter)
                    {
                        rowFilterText = rowFilterText + StringTable.GetMessage(156102) + primaryFilterText;
                    }
                    // Assigning RowFilter re-evaluates the view at once, so a malformed expression
                    // throws here and lands in the catch below.
                    filterView.RowFilter = rowFilterText;
                    // Even with search text present, FilteredTable is filled only when both base
                    // filters are active; otherwise only the view's RowFilter changes.
                    if (hasPrimaryFilter && anyFilterSelected)
                    {
                        FilteredTable = filterView.ToTable(true, StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643));
                        FilteredTableReady = true;
                    }
                    else
                    {
                        FilteredTableReady = false;
                    }
                    return;
                }
                // Reached only when firstBox is empty, so the keyword value opens the expression
                // with its own leading fragment instead of the joining one used at 61.
                if (keywordBox.Text != "")
                {
                    combinedFilter = StringTable.GetMessage(156497) + EscapeFilterValue(keywordBox.Text) + StringTable.GetMessage(76623);
                    if (codeBox.Text != "")
                    {
                        combinedFilter = combinedFilter + StringTable.GetMessage(156404) + EscapeFilterValue(codeBox.Text) + StringTable.GetMessage(76623);
                    }
                    if (fourthBox.Text != "")
                    {
                        combinedFilter = combinedFilter + StringTable.GetMessage(156447) + EscapeFilterValue(fourthBox.Text) + StringTable.GetMessage(76623);
                    }
                    rowFilterText = combinedFilter;
                    if (anyFilterSelected)
                    {
                        rowFilterText = rowFilterText + StringTable.GetMessage(156484) + bandRangeFilter + StringTable.GetMessage(40895);
                    }
                    if (hasPrimaryFilter)
                    {
                        rowFilterText = rowFilterText + StringTable.GetMessage(156102) + primaryFilterText;
                    }
                    filterView.RowFilter = rowFilterText;
                    if (hasPrimaryFilter && anyFilterSelected)
                    {
                        FilteredTable = filterView.ToTable(true, StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643));
                        FilteredTableReady = true;
                    }
                    else
                    {
                        FilteredTableReady = false;
                    }
                    return;
                }
                // Only codeBox and possibly fourthBox can be filled on this path, so just those
                // two are combined.
                if (codeBox.Text != "")
                {
                    combinedFilter = StringTable.GetMessage(156528) + EscapeFilterValue(codeBox.Text) + StringTable.GetMessage(76623);
                    rowFilterText = combinedFilter;
                    if (fourthBox.Text != "")
                    {
                        rowFilterText = rowFilterText + StringTable.GetMessage(156447) + EscapeFilterValue(fourthBox.Text) + StringTable.GetMessage(76623);
                    }
                    if (anyFilterSelected)
                    {
                        rowFilterText = rowFilterText + StringTable.GetMessage(156484) + bandRangeFilter + StringTable.GetMessage(40895);
                    }
                    if (hasPrimaryFilter)
                    {
                        rowFilterText = rowFilterText + StringTable.GetMessage(156102) + primaryFilterText;
                    }
                    filterView.RowFilter = rowFilterText;
                    if (hasPrimaryFilter && anyFilterSelected)
                    {
                        FilteredTable = filterView.ToTable(true, StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643));
                        FilteredTableReady = true;
                    }
                    else
                    {
                        FilteredTableReady = false;
                    }
                    return;
                }
                // By this point the earlier tests have shown the other three boxes empty and the
                // first test ruled out all four being empty, so fourthBox is always filled here.
                if (fourthBox.Text != "")
                {
                    combinedFilter = StringTable.GetMessage(156561) + EscapeFilterValue(fourthBox.Text) + StringTable.GetMessage(76623);
                    rowFilterText = combinedFilter;
                    if (anyFilterSelected)
                    {
                        rowFilterText = rowFilterText + StringTable.GetMessage(156484) + bandRangeFilter + StringTable.GetMessage(40895);
                    }
                    if (hasPrimaryFilter)
                    {
                        rowFilterText = rowFilterText + StringTable.GetMessage(156102) + primaryFilterText;
                    }
                    filterView.RowFilter = rowFilterText;
                    if (hasPrimaryFilter && anyFilterSelected)
                    {
                        FilteredTable = filterView.ToTable(true, StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643));
                        FilteredTableReady = true;
                    }
                    else
                    {
                        FilteredTableReady = false;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception ends the search with FilteredTableReady false, while
                // rowFilterText, extraOn and the button styling keep whatever values they were
                // given before the throw.
                FilteredTableReady = false;
            }
        }

        /// <summary>
        /// Empties all four boxes and combinedFilter, then rebuilds the filter from
        /// primaryFilterText and bandRangeFilter alone, giving the same result as a search with all
        /// boxes empty.
        /// </summary>
        private void OnResetClick(object sender, EventArgs e)
        {
            firstBox.Text = "";
            keywordBox.Text = "";
            codeBox.Text = "";
            fourthBox.Text = "";
            FilteredTable.Clear();
            combinedFilter = "";
            extraOn = false;
            // activeColor is the colour ApplyLightTheme sets to White; until a theme sets it, the
            // field keeps its earlier value.
            searchButton.ForeColor = activeColor;
            searchButton.FlatStyle = FlatStyle.Popup;
            rowFilterText = "";
            if (hasPrimaryFilter)
            {
                rowFilterText = primaryFilterText;
                if (anyFilterSelected)
                {
                    rowFilterText = rowFilterText + StringTable.GetMessage(156102) + bandRangeFilter;
                }
            }
            else if (anyFilterSelected)
            {
                rowFilterText = bandRangeFilter;
            }
            filterView.RowFilter = rowFilterText;
            if (hasPrimaryFilter && anyFilterSelected)
            {
                FilteredTable = filterView.ToTable(true, StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643));
                FilteredTableReady = true;
            }
            else
            {
                FilteredTableReady = false;
            }
        }

        /// <summary>
        /// Passes a string from StringTable to Process.Start and swallows any failure, so a click
        /// that cannot launch anything does nothing visible.
        /// </summary>
        private void OpenHelp(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(StringTable.GetMessage(156588));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Every direct child of bottomPanel must be a Panel, since each foreach casts its elements
        /// to Panel and throws InvalidCastException on any other control type.
        /// </summary>
        private void ApplyDarkTheme()
        {
            foreach (Panel panel in bottomPanel.Controls)
            {
                if (panel != null)
                {
                    panel.BackColor = Color.Black;
                }
            }
            // Buttons lose their background image and get a Gainsboro fill, undoing the image that
            // ApplyLightTheme sets.
            foreach (Panel panel2 in bottomPanel.Controls)
            {
                foreach (Control control in panel2.Controls)
                {
                    if (control is Button)
                    {
                        control.BackgroundImage = null;
                        control.BackColor = Color.Gainsboro;
                    }
                }
            }
            foreach (Panel panel3 in bottomPanel.Controls)
            {
                foreach (Control control2 in panel3.Controls)
                {
                    // The (string) cast turns a null Tag into null, which never matches; a Tag
                    // holding a non-string object makes the cast throw.
                    if ((string)control2.Tag == StringTable.GetMessage(2497))
                    {
                        control2.ForeColor = Color.White;
                    }
                }
            }
            foreach (Panel panel4 in bottomPanel.Controls)
            {
                foreach (Control control3 in panel4.Controls)
                {
                    if ((string)control3.Tag == StringTable.GetMessage(8425))
                    {
                        control3.ForeColor = Color.Gold;
                    }
                }
            }
            // This last pass runs after the tag passes, so a Button whose Tag matches either one
            // ends with black text rather than White or Gold.
            foreach (Panel panel5 in bottomPanel.Controls)
            {
                foreach (Control control4 in panel5.Controls)
                {
                    if (control4 is Button)
                    {
                        control4.ForeColor = Color.Black;
                    }
                }
            }
        }

        /// <summary>
        /// Panel backgrounds are set to Black here just as in ApplyDarkTheme; the two themes differ
        /// in button images, button text colour and the two shared colour fields.
        /// </summary>
        private void ApplyLightTheme()
        {
            foreach (Panel panel in bottomPanel.Controls)
            {
                if (panel != null)
                {
                    panel.BackColor = Color.Black;
                }
            }
            foreach (Panel panel2 in bottomPanel.Controls)
            {
                foreach (Control control in panel2.Controls)
                {
                    if ((string)control.Tag == StringTable.GetMessage(8425))
                    {
                        control.ForeColor = Color.Gold;
                    }
                }
            }
            foreach (Panel panel3 in bottomPanel.Controls)
            {
                foreach (Control control2 in panel3.Controls)
                {
                    if ((string)control2.Tag == StringTable.GetMessage(2497))
                    {
                        control2.ForeColor = Color.White;
                    }
                }
            }
            foreach (Panel panel4 in bottomPanel.Controls)
            {
                foreach (Control control3 in panel4.Controls)
                {
                    if (control3 is Button)
                    {
                        // Each Button gets the blueSky resource stretched to fit, over a Gainsboro
                        // fill that shows where the image does not cover.
                        control3.BackgroundImage = WelveTor.Properties.Resources.blueSky;
                        control3.BackgroundImageLayout = ImageLayout.Stretch;
                        control3.BackColor = Color.Gainsboro;
                    }
                }
            }
            foreach (Panel panel5 in bottomPanel.Controls)
            {
                foreach (Control control4 in panel5.Controls)
                {
                    if (control4 is Button)
                    {
                        // Runs after the Gold and White tag passes, so every Button ends with
                        // white text whatever its Tag.
                        control4.ForeColor = Color.White;
                        // activeColor is assigned only inside this loop, so it stays unchanged
                        // when bottomPanel's panels contain no Button.
                        activeColor = Color.White;
                    }
                }
            }
            // Set unconditionally; OnSearchClick paints searchButton's text in this colour
            // whenever a search box is filled.
            highlightColor = Color.Gold;
        }
    }
}
