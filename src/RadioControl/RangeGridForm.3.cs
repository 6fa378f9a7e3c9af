using System;
using System.Drawing;
using System.Windows.Forms;
using Mitov;
using Mitov.BasicLab;
using Mitov.AudioLab;
using Mitov.PlotLab;

namespace RadioControl
{
    public partial class RangeGridForm : Form
    {
        /// <summary>
        /// Checks an edit in this grid before it is committed. Column 0 holds the lower limit and
        /// column 1 the upper limit, and every row must keep lower &lt;= upper. e.FormattedValue is
        /// the text being typed, while the cell Value is still the last committed value. That is
        /// why the pending text is compared against the other column's stored value.
        /// </summary>
        private void RangeGrid4_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // The new-row placeholder has no stored values yet, so it is skipped. Comparing
                // against its Value would fail on every keystroke commit.
                if (RangeGridOne.Rows[e.RowIndex].IsNewRow) { return; }
                // An empty entry is not allowed. It falls to the else branch, which warns and puts
                // back the committed value.
                if (e.FormattedValue.ToString() != "")
                {

                    if (e.ColumnIndex == 1)
                    {
                        // The committed upper value is captured before the comparison so it can be
                        // written back if the new one is rejected.
                        string sd = RangeGridOne[1, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(RangeGridOne[0, e.RowIndex].Value.ToString()))
                        {
                            DialogResult dialogResult = MessageBox.Show(StringTable.Get(7972));
                            // The edit is not cancelled here. Instead the editor text is reset, so
                            // the old value is what gets committed when validation completes.
                            RangeGridOne.EditingControl.Text = sd;
                        }
                    }
                    else if (e.ColumnIndex == 0)
                    {
                        string sd2 = RangeGridOne[0, e.RowIndex].Value.ToString();
                        // Mirror of the upper check. A typed lower value above the stored upper
                        // value is rejected. Example: upper 20, typed lower 25.
                        if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(RangeGridOne[1, e.RowIndex].Value.ToString()))
                        {
                            DialogResult dialogResult = MessageBox.Show(StringTable.Get(8075));
                            RangeGridOne.EditingControl.Text = sd2;
                        }
                    }

                }
                else
                {
                    // Shown for an empty cell in either column, and then the committed value of
                    // that same column is restored.
                    DialogResult dialogResult = MessageBox.Show(StringTable.Get(8176));
                    if (e.ColumnIndex == 1)
                    {
                        RangeGridOne.EditingControl.Text = RangeGridOne[1, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        RangeGridOne.EditingControl.Text = RangeGridOne[0, e.RowIndex].Value.ToString();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Same lower/upper rules as the handler above, applied to this grid.
        /// </summary>
        private void RangeGrid2_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (RangeGridTwo.Rows[e.RowIndex].IsNewRow) { return; }
                if (e.FormattedValue.ToString() != "")
                {

                    if (e.ColumnIndex == 1)
                    {
                        string sd = RangeGridTwo[1, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(RangeGridTwo[0, e.RowIndex].Value.ToString()))
                        {
                            DialogResult dialogResult = MessageBox.Show(StringTable.Get(7972));
                            RangeGridTwo.EditingControl.Text = sd;
                        }
                    }
                    else if (e.ColumnIndex == 0)
                    {
                        string sd2 = RangeGridTwo[0, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(RangeGridTwo[1, e.RowIndex].Value.ToString()))
                        {
                            MessageBox.Show(StringTable.Get(8075));
                            RangeGridTwo.EditingControl.Text = sd2;
                        }
                    }

                }
                else
                {
                    MessageBox.Show(StringTable.Get(8176));
                    if (e.ColumnIndex == 1)
                    {
                        RangeGridTwo.EditingControl.Text = RangeGridTwo[1, e.RowIndex].Value.ToString();
                    }
                    else
                    {

                        RangeGridTwo.EditingControl.Text = RangeGridTwo[0, e.RowIndex].Value.ToString();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Same lower/upper rules as the first handler, applied to this grid.
        /// </summary>
        private void RangeGrid7_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (RangeGridThree.Rows[e.RowIndex].IsNewRow) { return; }
                if (e.FormattedValue.ToString() != "")
                {

                    if (e.ColumnIndex == 1)
                    {
                        string sd = RangeGridThree[1, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(RangeGridThree[0, e.RowIndex].Value.ToString()))
                        {
                            DialogResult dialogResult = MessageBox.Show(StringTable.Get(7972));
                            RangeGridThree.EditingControl.Text = sd;
                        }
                    }
                    else if (e.ColumnIndex == 0)
                    {
                        string sd2 = RangeGridThree[0, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(RangeGridThree[1, e.RowIndex].Value.ToString()))
                        {
                            DialogResult dialogResult = MessageBox.Show(StringTable.Get(8075));
                            RangeGridThree.EditingControl.Text = sd2;
                        }
                    }

                }
                else
                {
                    MessageBox.Show(StringTable.Get(8176));
                    if (e.ColumnIndex == 1)
                    {
                        RangeGridThree.EditingControl.Text = RangeGridThree[1, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        RangeGridThree.EditingControl.Text = RangeGridThree[0, e.RowIndex].Value.ToString();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Removes the row of each selected cell while the grid has more than two rows. RowCount
        /// includes any new-row placeholder, so stopping at 2 keeps at least one real row when the
        /// placeholder is shown. Example: with 3 rows, one deletion is allowed and the next is
        /// refused.
        /// </summary>
        private void DeleteRowsGrid1_Click(object sender, System.EventArgs e)
        {

            foreach (System.Windows.Forms.DataGridViewCell item in ItemGrid.SelectedCells)
            {
                // The count is checked again for every cell, so deletions stop partway through a
                // selection once the limit is reached. The refusal message then appears once for
                // each remaining selected cell.
                if (ItemGrid.RowCount > 2)
                {
                    // Earlier removals can drop cells from the selection, so only cells still
                    // selected are acted on.
                    if (item.Selected)
                    {

                        ItemGrid.Rows.RemoveAt(item.RowIndex);
                    }
                }
                else
                {
                    MessageBox.Show(StringTable.Get(8237));
                }

            }

        }
        /// <summary>
        /// Same delete rule as the first delete handler: rows are removed only while RowCount
        /// exceeds 2.
        /// </summary>
        private void DeleteRowsGrid9_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in ItemGridSix.SelectedCells)
            {
                if (ItemGridSix.RowCount > 2)
                {
                    if (item.Selected) ItemGridSix.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    DialogResult dialogResult_2 = MessageBox.Show(StringTable.Get(8237));
                }

            }
        }
        /// <summary>
        /// Same delete rule as the first delete handler, applied to this grid.
        /// </summary>
        private void DeleteRowsGrid8_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in ItemGridFive.SelectedCells)
            {
                if (ItemGridFive.RowCount > 2)
                {
                    if (item.Selected) ItemGridFive.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show(StringTable.Get(8237));
                }

            }


        }
        /// <summary>
        /// Same delete rule as the first delete handler, applied to this grid.
        /// </summary>
        private void DeleteRowsGrid10_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in ItemGridSeven.SelectedCells)
            {
                if (ItemGridSeven.RowCount > 2)
                {
                    if (item.Selected) ItemGridSeven.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    MessageBox.Show(StringTable.Get(8237));
                }

            }


        }
        /// <summary>
        /// Same delete rule as the first delete handler, applied to this grid.
        /// </summary>
        private void DeleteRowsGrid12_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in ItemGridNine.SelectedCells)
            {
                if (ItemGridNine.RowCount > 2)
                {
                    if (item.Selected) ItemGridNine.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show(StringTable.Get(8237));
                }

            }


        }
        /// <summary>
        /// Same delete rule as the first delete handler, applied to this grid.
        /// </summary>
        private void DeleteRowsGrid11_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in ItemGridEight.SelectedCells)
            {
                if (ItemGridEight.RowCount > 2)
                {
                    if (item.Selected) ItemGridEight.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show(StringTable.Get(8237));
                }

            }


        }
        /// <summary>
        /// Same delete rule as the first delete handler, applied to this grid.
        /// </summary>
        private void DeleteRowsGrid6_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in ItemGridFour.SelectedCells)
            {
                if (ItemGridFour.RowCount > 2)
                {
                    if (item.Selected) ItemGridFour.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show(StringTable.Get(8237));
                }

            }


        }
        /// <summary>
        /// Same delete rule as the first delete handler, applied to this grid.
        /// </summary>
        private void DeleteRowsGrid5_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in ItemGridThree.SelectedCells)
            {
                if (ItemGridThree.RowCount > 2)
                {
                    if (item.Selected) ItemGridThree.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show(StringTable.Get(8237));
                }

            }


        }
        /// <summary>
        /// Same delete rule as the first delete handler, applied to this grid.
        /// </summary>
        private void DeleteRowsGrid3_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in ItemGridTwo.SelectedCells)
            {
                if (ItemGridTwo.RowCount > 2)
                {
                    if (item.Selected) ItemGridTwo.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    MessageBox.Show(StringTable.Get(8237));
                }

            }


        }
        /// <summary>
        /// Same delete rule as the first delete handler, applied to this grid.
        /// </summary>
        private void DeleteRowsGrid4_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in RangeGridOne.SelectedCells)
            {
                if (RangeGridOne.RowCount > 2)
                {
                    if (item.Selected) RangeGridOne.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    MessageBox.Show(StringTable.Get(8237));
                }

            }


        }

        /// <summary>
        /// Same delete rule as the first delete handler, applied to this grid.
        /// </summary>
        private void DeleteRowsGrid2_Click(object sender, System.EventArgs e)
        {

            foreach (System.Windows.Forms.DataGridViewCell item in RangeGridTwo.SelectedCells)
            {
                if (RangeGridTwo.RowCount > 2)
                {
                    if (item.Selected) RangeGridTwo.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    MessageBox.Show(StringTable.Get(8237));
                }

            }
        }
        /// <summary>
        /// Same delete rule as the first delete handler, applied to this grid.
        /// </summary>
        private void DeleteRowsGrid7_Click(object sender, System.EventArgs e)
        {

            foreach (System.Windows.Forms.DataGridViewCell item in RangeGridThree.SelectedCells)
            {
                if (RangeGridThree.RowCount > 2)
                {
                    if (item.Selected) RangeGridThree.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show(StringTable.Get(8237));
                }

            }
        }
        /// <summary>
        /// Opens at most one companion window. The static flag is shared by every instance of this
        /// form.
        /// </summary>
        private void OpenChildForm_Click(object sender, System.EventArgs e)
        {
            if (!RangeGridForm.IsChildFormOpen)
            {
                // The flag is set before Show so that a second click cannot create another window.
                // Nothing in this method clears it, so a later open depends on the flag being
                // reset elsewhere.
                RangeGridForm.IsChildFormOpen = true;

                ChildForm GUI_ResultDisplay2 = new ChildForm();
                GUI_ResultDisplay2.Show();

            }
        }
        /// <summary>
        /// Takes two colours from the palette helper. Only the first two entries of the returned
        /// array are used.
        /// </summary>
        private void PickColors_Click(object sender, System.EventArgs e)
        {
            Color[] color = new Color[4];
            // This call replaces the four-element array allocated above, so that allocation is
            // never read.
            color = ColorPalette.LoadSkin(ColorPanel);
            PrimaryColor = color[0];
            SecondaryColor = color[1];

        }
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not from the finalizer.
            // This follows the standard Windows Forms disposal pattern.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
