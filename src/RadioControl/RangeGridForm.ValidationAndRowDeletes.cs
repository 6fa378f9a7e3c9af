/*
 * Checks edits and removes rows in several DataGridView grids on the form, each pairing a value in
 * column 0 with one in column 1. The validators for grid10m, grid6m and grid2m run on
 * CellValidating. They refuse empty text, refuse non-numeric text, and keep column 0 no greater
 * than column 1, writing the cell's stored text back into the editor when a rule is broken. There
 * is one delete handler per grid; each removes the rows of the selected cells until the grid is
 * down to two rows, then shows a warning instead. The remaining handlers open one ChildForm
 * guarded by a static flag, take two colors from a palette, and release designer components.
 */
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
        /// Runs before a grid10m cell commits its edit. e.FormattedValue is the text being
        /// committed, while grid10m[c, row].Value still holds the old stored value, so the new text
        /// is compared against the other column's stored number. Example: with column 0 at 14.0 and
        /// column 1 at 14.35, typing 13.9 into column 1 fails because 13.9 &lt; 14.0, so a message
        /// is shown and 14.35 is restored in the editor.
        /// </summary>
        private void Validate10mCell(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // The new-row placeholder has no stored values to compare against, so edits there
                // pass unchecked.
                if (grid10m.Rows[e.RowIndex].IsNewRow) { return; }
                if (e.FormattedValue.ToString() != "")
                {

                    if (e.ColumnIndex == 1)
                    {
                        // The old text is read before the comparison so it can be put back if the
                        // new value is rejected.
                        string sd = grid10m[1, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(grid10m[0, e.RowIndex].Value.ToString()))
                        {
                            DialogResult dialogResult = MessageBox.Show(StringTable.Get(7972));
                            // Only the editor text is reset here; e.Cancel stays false on this
                            // path.
                            grid10m.EditingControl.Text = sd;
                        }
                    }
                    else if (e.ColumnIndex == 0)
                    {
                        string sd2 = grid10m[0, e.RowIndex].Value.ToString();
                        // Mirror rule for column 0: the new value may equal column 1 but must not
                        // exceed it, e.g. 14.5 against 14.35 is refused.
                        if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(grid10m[1, e.RowIndex].Value.ToString()))
                        {
                            DialogResult dialogResult = MessageBox.Show(StringTable.Get(8075));
                            grid10m.EditingControl.Text = sd2;
                        }
                    }

                }
                else
                {
                    // Empty text is refused with a message and the stored value is written back;
                    // the branch picks which column's text to restore by e.ColumnIndex.
                    DialogResult dialogResult = MessageBox.Show(StringTable.Get(8176));
                    if (e.ColumnIndex == 1)
                    {
                        grid10m.EditingControl.Text = grid10m[1, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        grid10m.EditingControl.Text = grid10m[0, e.RowIndex].Value.ToString();
                    }
                }
            }
            catch (Exception)
            {
                // Text that is no number is refused; a new row whose other cell is still empty has
                // nothing to compare against, so its number stands.
                e.Cancel = !double.TryParse(Convert.ToString(e.FormattedValue), out _);
            }
        }
        /// <summary>
        /// Same rules as Validate10mCell, applied to grid6m: empty text is refused, column 1 may
        /// not fall below column 0, column 0 may not rise above column 1, and non-numbers are
        /// cancelled in the catch block.
        /// </summary>
        private void Validate6mCell(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (grid6m.Rows[e.RowIndex].IsNewRow) { return; }
                if (e.FormattedValue.ToString() != "")
                {

                    if (e.ColumnIndex == 1)
                    {
                        string sd = grid6m[1, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(grid6m[0, e.RowIndex].Value.ToString()))
                        {
                            DialogResult dialogResult = MessageBox.Show(StringTable.Get(7972));
                            grid6m.EditingControl.Text = sd;
                        }
                    }
                    else if (e.ColumnIndex == 0)
                    {
                        string sd2 = grid6m[0, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(grid6m[1, e.RowIndex].Value.ToString()))
                        {
                            MessageBox.Show(StringTable.Get(8075));
                            grid6m.EditingControl.Text = sd2;
                        }
                    }

                }
                else
                {
                    MessageBox.Show(StringTable.Get(8176));
                    if (e.ColumnIndex == 1)
                    {
                        grid6m.EditingControl.Text = grid6m[1, e.RowIndex].Value.ToString();
                    }
                    else
                    {

                        grid6m.EditingControl.Text = grid6m[0, e.RowIndex].Value.ToString();
                    }
                }
            }
            catch (Exception)
            {
                // A parse failure cancels the edit, so the editor stays open until a number is
                // typed.
                e.Cancel = !double.TryParse(Convert.ToString(e.FormattedValue), out _);
            }
        }
        /// <summary>
        /// Same rules as Validate10mCell, applied to grid2m, with the same editor-text restore on a
        /// broken rule.
        /// </summary>
        private void Validate2mCell(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (grid2m.Rows[e.RowIndex].IsNewRow) { return; }
                if (e.FormattedValue.ToString() != "")
                {

                    if (e.ColumnIndex == 1)
                    {
                        string sd = grid2m[1, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(grid2m[0, e.RowIndex].Value.ToString()))
                        {
                            DialogResult dialogResult = MessageBox.Show(StringTable.Get(7972));
                            grid2m.EditingControl.Text = sd;
                        }
                    }
                    else if (e.ColumnIndex == 0)
                    {
                        string sd2 = grid2m[0, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(grid2m[1, e.RowIndex].Value.ToString()))
                        {
                            DialogResult dialogResult = MessageBox.Show(StringTable.Get(8075));
                            grid2m.EditingControl.Text = sd2;
                        }
                    }

                }
                else
                {
                    MessageBox.Show(StringTable.Get(8176));
                    if (e.ColumnIndex == 1)
                    {
                        grid2m.EditingControl.Text = grid2m[1, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        grid2m.EditingControl.Text = grid2m[0, e.RowIndex].Value.ToString();
                    }
                }
            }
            catch (Exception)
            {
                e.Cancel = !double.TryParse(Convert.ToString(e.FormattedValue), out _);
            }
        }
        /// <summary>
        /// Removes the row of each selected cell in grid160m while more than two rows remain.
        /// RowCount includes the new-row placeholder when the grid shows one. Example: with
        /// RowCount 3 and two data rows selected, removing the first row drops RowCount to 2, and
        /// every later selected cell brings up the StringTable.Get(8237) message instead.
        /// </summary>
        private void Delete160mRows(object sender, System.EventArgs e)
        {

            foreach (System.Windows.Forms.DataGridViewCell item in grid160m.SelectedCells)
            {
                // The count is checked again for each cell, not once before the loop, because it
                // falls with every removal.
                if (grid160m.RowCount > 2)
                {
                    // Earlier removals can drop cells from the selection, so only cells still
                    // selected are acted on. The new-row placeholder cannot be removed and is skipped.
                    if (item.Selected && !item.OwningRow.IsNewRow)
                    {

                        grid160m.Rows.RemoveAt(item.RowIndex);
                    }
                }
                else
                {
                    // Because this runs inside the loop, the message appears once for each
                    // selected cell met after the limit is reached.
                    MessageBox.Show(StringTable.Get(8237));
                }

            }

        }
        /// <summary>
        /// Same removal rule as Delete160mRows, for grid30m: only still-selected cells outside the
        /// placeholder row are removed, and only while RowCount stays above 2.
        /// </summary>
        private void Delete30mRows(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in grid30m.SelectedCells)
            {
                if (grid30m.RowCount > 2)
                {
                    if (item.Selected && !item.OwningRow.IsNewRow) grid30m.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    DialogResult dialogResult_2 = MessageBox.Show(StringTable.Get(8237));
                }

            }
        }
        /// <summary>
        /// Same removal rule as Delete160mRows, applied to grid20m.
        /// </summary>
        private void Delete20mRows(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in grid20m.SelectedCells)
            {
                if (grid20m.RowCount > 2)
                {
                    if (item.Selected && !item.OwningRow.IsNewRow) grid20m.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show(StringTable.Get(8237));
                }

            }


        }
        /// <summary>
        /// Same removal rule as Delete160mRows, applied to grid17m.
        /// </summary>
        private void Delete17mRows(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in grid17m.SelectedCells)
            {
                if (grid17m.RowCount > 2)
                {
                    if (item.Selected && !item.OwningRow.IsNewRow) grid17m.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    MessageBox.Show(StringTable.Get(8237));
                }

            }


        }
        /// <summary>
        /// Same removal rule as Delete160mRows, applied to grid12m.
        /// </summary>
        private void Delete12mRows(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in grid12m.SelectedCells)
            {
                if (grid12m.RowCount > 2)
                {
                    if (item.Selected && !item.OwningRow.IsNewRow) grid12m.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show(StringTable.Get(8237));
                }

            }


        }
        /// <summary>
        /// Same removal rule as Delete160mRows, applied to grid15m.
        /// </summary>
        private void Delete15mRows(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in grid15m.SelectedCells)
            {
                if (grid15m.RowCount > 2)
                {
                    if (item.Selected && !item.OwningRow.IsNewRow) grid15m.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show(StringTable.Get(8237));
                }

            }


        }
        /// <summary>
        /// Same removal rule as Delete160mRows, applied to grid40m.
        /// </summary>
        private void Delete40mRows(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in grid40m.SelectedCells)
            {
                if (grid40m.RowCount > 2)
                {
                    if (item.Selected && !item.OwningRow.IsNewRow) grid40m.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show(StringTable.Get(8237));
                }

            }


        }
        /// <summary>
        /// Same removal rule as Delete160mRows, applied to grid60m.
        /// </summary>
        private void Delete60mRows(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in grid60m.SelectedCells)
            {
                if (grid60m.RowCount > 2)
                {
                    if (item.Selected && !item.OwningRow.IsNewRow) grid60m.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show(StringTable.Get(8237));
                }

            }


        }
        /// <summary>
        /// Same removal rule as Delete160mRows, applied to grid80m.
        /// </summary>
        private void Delete80mRows(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in grid80m.SelectedCells)
            {
                if (grid80m.RowCount > 2)
                {
                    if (item.Selected && !item.OwningRow.IsNewRow) grid80m.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    MessageBox.Show(StringTable.Get(8237));
                }

            }


        }
        /// <summary>
        /// Same removal rule as Delete160mRows, applied to grid10m, whose edits are also checked by
        /// Validate10mCell.
        /// </summary>
        private void Delete10mRows(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in grid10m.SelectedCells)
            {
                if (grid10m.RowCount > 2)
                {
                    if (item.Selected && !item.OwningRow.IsNewRow) grid10m.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    MessageBox.Show(StringTable.Get(8237));
                }

            }


        }

        /// <summary>
        /// Same removal rule as Delete160mRows, applied to grid6m.
        /// </summary>
        private void Delete6mRows(object sender, System.EventArgs e)
        {

            foreach (System.Windows.Forms.DataGridViewCell item in grid6m.SelectedCells)
            {
                if (grid6m.RowCount > 2)
                {
                    if (item.Selected && !item.OwningRow.IsNewRow) grid6m.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    MessageBox.Show(StringTable.Get(8237));
                }

            }
        }
        /// <summary>
        /// Same removal rule as Delete160mRows, applied to grid2m.
        /// </summary>
        private void Delete2mRows(object sender, System.EventArgs e)
        {

            foreach (System.Windows.Forms.DataGridViewCell item in grid2m.SelectedCells)
            {
                if (grid2m.RowCount > 2)
                {
                    if (item.Selected && !item.OwningRow.IsNewRow) grid2m.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show(StringTable.Get(8237));
                }

            }
        }
        /// <summary>
        /// Opens at most one ChildForm while RangeGridForm.IsChildFormOpen is false. The flag is
        /// static, so it is shared by every RangeGridForm instance.
        /// </summary>
        private void OpenChildForm_Click(object sender, System.EventArgs e)
        {
            if (!RangeGridForm.IsChildFormOpen)
            {
                // The flag is set before Show, so further clicks do nothing for as long as it
                // stays true.
                RangeGridForm.IsChildFormOpen = true;

                ChildForm GUI_ResultDisplay2 = new ChildForm();
                // Show is modeless, so the handler returns at once and both forms stay usable.
                GUI_ResultDisplay2.Show();

            }
        }
        /// <summary>
        /// Takes colors from ColorPalette.LoadSkin for ColorPanel and keeps the first two as
        /// PrimaryColor and SecondaryColor; the returned array must hold at least two entries or
        /// the indexing below throws.
        /// </summary>
        private void PickColors_Click(object sender, System.EventArgs e)
        {
            Color[] color = new Color[4];
            color = ColorPalette.LoadSkin(ColorPanel);
            PrimaryColor = color[0];
            SecondaryColor = color[1];

        }
        /// <summary>
        /// Designer dispose pattern: components holds the form's designer-created components and is
        /// released only when disposing is true, meaning an explicit Dispose; base.Dispose runs in
        /// both cases so the Form's own resources are always freed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
