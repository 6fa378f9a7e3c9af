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
                if (cb4b39517fe17111f119a5437da4bcdbe.Rows[e.RowIndex].IsNewRow) { return; }
                // An empty entry is not allowed. It falls to the else branch, which warns and puts
                // back the committed value.
                if (e.FormattedValue.ToString() != "")
                {

                    if (e.ColumnIndex == 1)
                    {
                        // The committed upper value is captured before the comparison so it can be
                        // written back if the new one is rejected.
                        string sd = cb4b39517fe17111f119a5437da4bcdbe[1, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(cb4b39517fe17111f119a5437da4bcdbe[0, e.RowIndex].Value.ToString()))
                        {
                            DialogResult dialogResult = MessageBox.Show(StringTable.c34ca6e6d54b4cd0769f094c6e3ce023a(7972));
                            // The edit is not cancelled here. Instead the editor text is reset, so
                            // the old value is what gets committed when validation completes.
                            cb4b39517fe17111f119a5437da4bcdbe.EditingControl.Text = sd;
                        }
                    }
                    else if (e.ColumnIndex == 0)
                    {
                        string sd2 = cb4b39517fe17111f119a5437da4bcdbe[0, e.RowIndex].Value.ToString();
                        // Mirror of the upper check. A typed lower value above the stored upper
                        // value is rejected. Example: upper 20, typed lower 25.
                        if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(cb4b39517fe17111f119a5437da4bcdbe[1, e.RowIndex].Value.ToString()))
                        {
                            DialogResult dialogResult = MessageBox.Show(StringTable.c34ca6e6d54b4cd0769f094c6e3ce023a(8075));
                            cb4b39517fe17111f119a5437da4bcdbe.EditingControl.Text = sd2;
                        }
                    }

                }
                else
                {
                    // Shown for an empty cell in either column, and then the committed value of
                    // that same column is restored.
                    DialogResult dialogResult = MessageBox.Show(StringTable.c34ca6e6d54b4cd0769f094c6e3ce023a(8176));
                    if (e.ColumnIndex == 1)
                    {
                        cb4b39517fe17111f119a5437da4bcdbe.EditingControl.Text = cb4b39517fe17111f119a5437da4bcdbe[1, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        cb4b39517fe17111f119a5437da4bcdbe.EditingControl.Text = cb4b39517fe17111f119a5437da4bcdbe[0, e.RowIndex].Value.ToString();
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
                if (cb7dbeb9444f0706edeb25ce6962030d7.Rows[e.RowIndex].IsNewRow) { return; }
                if (e.FormattedValue.ToString() != "")
                {

                    if (e.ColumnIndex == 1)
                    {
                        string sd = cb7dbeb9444f0706edeb25ce6962030d7[1, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(cb7dbeb9444f0706edeb25ce6962030d7[0, e.RowIndex].Value.ToString()))
                        {
                            DialogResult dialogResult = MessageBox.Show(StringTable.c34ca6e6d54b4cd0769f094c6e3ce023a(7972));
                            cb7dbeb9444f0706edeb25ce6962030d7.EditingControl.Text = sd;
                        }
                    }
                    else if (e.ColumnIndex == 0)
                    {
                        string sd2 = cb7dbeb9444f0706edeb25ce6962030d7[0, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(cb7dbeb9444f0706edeb25ce6962030d7[1, e.RowIndex].Value.ToString()))
                        {
                            MessageBox.Show(StringTable.c34ca6e6d54b4cd0769f094c6e3ce023a(8075));
                            cb7dbeb9444f0706edeb25ce6962030d7.EditingControl.Text = sd2;
                        }
                    }

                }
                else
                {
                    MessageBox.Show(StringTable.c34ca6e6d54b4cd0769f094c6e3ce023a(8176));
                    if (e.ColumnIndex == 1)
                    {
                        cb7dbeb9444f0706edeb25ce6962030d7.EditingControl.Text = cb7dbeb9444f0706edeb25ce6962030d7[1, e.RowIndex].Value.ToString();
                    }
                    else
                    {

                        cb7dbeb9444f0706edeb25ce6962030d7.EditingControl.Text = cb7dbeb9444f0706edeb25ce6962030d7[0, e.RowIndex].Value.ToString();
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
                if (cd94bec6f6983a796708932866f30205b.Rows[e.RowIndex].IsNewRow) { return; }
                if (e.FormattedValue.ToString() != "")
                {

                    if (e.ColumnIndex == 1)
                    {
                        string sd = cd94bec6f6983a796708932866f30205b[1, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(cd94bec6f6983a796708932866f30205b[0, e.RowIndex].Value.ToString()))
                        {
                            DialogResult dialogResult = MessageBox.Show(StringTable.c34ca6e6d54b4cd0769f094c6e3ce023a(7972));
                            cd94bec6f6983a796708932866f30205b.EditingControl.Text = sd;
                        }
                    }
                    else if (e.ColumnIndex == 0)
                    {
                        string sd2 = cd94bec6f6983a796708932866f30205b[0, e.RowIndex].Value.ToString();
                        if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(cd94bec6f6983a796708932866f30205b[1, e.RowIndex].Value.ToString()))
                        {
                            DialogResult dialogResult = MessageBox.Show(StringTable.c34ca6e6d54b4cd0769f094c6e3ce023a(8075));
                            cd94bec6f6983a796708932866f30205b.EditingControl.Text = sd2;
                        }
                    }

                }
                else
                {
                    MessageBox.Show(StringTable.c34ca6e6d54b4cd0769f094c6e3ce023a(8176));
                    if (e.ColumnIndex == 1)
                    {
                        cd94bec6f6983a796708932866f30205b.EditingControl.Text = cd94bec6f6983a796708932866f30205b[1, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        cd94bec6f6983a796708932866f30205b.EditingControl.Text = cd94bec6f6983a796708932866f30205b[0, e.RowIndex].Value.ToString();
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

            foreach (System.Windows.Forms.DataGridViewCell item in cc6c80c3dbc73d050da58968be219bbf4.SelectedCells)
            {
                // The count is checked again for every cell, so deletions stop partway through a
                // selection once the limit is reached. The refusal message then appears once for
                // each remaining selected cell.
                if (cc6c80c3dbc73d050da58968be219bbf4.RowCount > 2)
                {
                    // Earlier removals can drop cells from the selection, so only cells still
                    // selected are acted on.
                    if (item.Selected)
                    {

                        cc6c80c3dbc73d050da58968be219bbf4.Rows.RemoveAt(item.RowIndex);
                    }
                }
                else
                {
                    MessageBox.Show(StringTable.c34ca6e6d54b4cd0769f094c6e3ce023a(8237));
                }

            }

        }
        /// <summary>
        /// Same delete rule as the first delete handler: rows are removed only while RowCount
        /// exceeds 2.
        /// </summary>
        private void DeleteRowsGrid9_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in ca8999142b964c08ee911f15dfdd56cbe.SelectedCells)
            {
                if (ca8999142b964c08ee911f15dfdd56cbe.RowCount > 2)
                {
                    if (item.Selected) ca8999142b964c08ee911f15dfdd56cbe.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    DialogResult dialogResult_2 = MessageBox.Show(StringTable.c34ca6e6d54b4cd0769f094c6e3ce023a(8237));
                }

            }
        }
        /// <summary>
        /// Same delete rule as the first delete handler, applied to this grid.
        /// </summary>
        private void DeleteRowsGrid8_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in c16ae334af7d58128a03b1f85c70c4478.SelectedCells)
            {
                if (c16ae334af7d58128a03b1f85c70c4478.RowCount > 2)
                {
                    if (item.Selected) c16ae334af7d58128a03b1f85c70c4478.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show(StringTable.c34ca6e6d54b4cd0769f094c6e3ce023a(8237));
                }

            }


        }
        /// <summary>
        /// Same delete rule as the first delete handler, applied to this grid.
        /// </summary>
        private void DeleteRowsGrid10_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in cf4d55bc3dcbaf81d20d07fbffcef33f4.SelectedCells)
            {
                if (cf4d55bc3dcbaf81d20d07fbffcef33f4.RowCount > 2)
                {
                    if (item.Selected) cf4d55bc3dcbaf81d20d07fbffcef33f4.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    MessageBox.Show(StringTable.c34ca6e6d54b4cd0769f094c6e3ce023a(8237));
                }

            }


        }
        /// <summary>
        /// Same delete rule as the first delete handler, applied to this grid.
        /// </summary>
        private void DeleteRowsGrid12_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in ccc453210023853f220284d969b2e78ac.SelectedCells)
            {
                if (ccc453210023853f220284d969b2e78ac.RowCount > 2)
                {
                    if (item.Selected) ccc453210023853f220284d969b2e78ac.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show(StringTable.c34ca6e6d54b4cd0769f094c6e3ce023a(8237));
                }

            }


        }
        /// <summary>
        /// Same delete rule as the first delete handler, applied to this grid.
        /// </summary>
        private void DeleteRowsGrid11_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in c8e52cf5535d5bcda0514f359d18df221.SelectedCells)
            {
                if (c8e52cf5535d5bcda0514f359d18df221.RowCount > 2)
                {
                    if (item.Selected) c8e52cf5535d5bcda0514f359d18df221.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show(StringTable.c34ca6e6d54b4cd0769f094c6e3ce023a(8237));
                }

            }


        }
        /// <summary>
        /// Same delete rule as the first delete handler, applied to this grid.
        /// </summary>
        private void DeleteRowsGrid6_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in c5d4e8f4e525adf59e6258cbd840ffd7f.SelectedCells)
            {
                if (c5d4e8f4e525adf59e6258cbd840ffd7f.RowCount > 2)
                {
                    if (item.Selected) c5d4e8f4e525adf59e6258cbd840ffd7f.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show(StringTable.c34ca6e6d54b4cd0769f094c6e3ce023a(8237));
                }

            }


        }
        /// <summary>
        /// Same delete rule as the first delete handler, applied to this grid.
        /// </summary>
        private void DeleteRowsGrid5_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in c69ad6388b080634b0d1de9090b012ecc.SelectedCells)
            {
                if (c69ad6388b080634b0d1de9090b012ecc.RowCount > 2)
                {
                    if (item.Selected) c69ad6388b080634b0d1de9090b012ecc.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show(StringTable.c34ca6e6d54b4cd0769f094c6e3ce023a(8237));
                }

            }


        }
        /// <summary>
        /// Same delete rule as the first delete handler, applied to this grid.
        /// </summary>
        private void DeleteRowsGrid3_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in ccbea9861f60abfe04bd9a58ba0d38a4b.SelectedCells)
            {
                if (ccbea9861f60abfe04bd9a58ba0d38a4b.RowCount > 2)
                {
                    if (item.Selected) ccbea9861f60abfe04bd9a58ba0d38a4b.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    MessageBox.Show(StringTable.c34ca6e6d54b4cd0769f094c6e3ce023a(8237));
                }

            }


        }
        /// <summary>
        /// Same delete rule as the first delete handler, applied to this grid.
        /// </summary>
        private void DeleteRowsGrid4_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.DataGridViewCell item in cb4b39517fe17111f119a5437da4bcdbe.SelectedCells)
            {
                if (cb4b39517fe17111f119a5437da4bcdbe.RowCount > 2)
                {
                    if (item.Selected) cb4b39517fe17111f119a5437da4bcdbe.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    MessageBox.Show(StringTable.c34ca6e6d54b4cd0769f094c6e3ce023a(8237));
                }

            }


        }

        /// <summary>
        /// Same delete rule as the first delete handler, applied to this grid.
        /// </summary>
        private void DeleteRowsGrid2_Click(object sender, System.EventArgs e)
        {

            foreach (System.Windows.Forms.DataGridViewCell item in cb7dbeb9444f0706edeb25ce6962030d7.SelectedCells)
            {
                if (cb7dbeb9444f0706edeb25ce6962030d7.RowCount > 2)
                {
                    if (item.Selected) cb7dbeb9444f0706edeb25ce6962030d7.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    MessageBox.Show(StringTable.c34ca6e6d54b4cd0769f094c6e3ce023a(8237));
                }

            }
        }
        /// <summary>
        /// Same delete rule as the first delete handler, applied to this grid.
        /// </summary>
        private void DeleteRowsGrid7_Click(object sender, System.EventArgs e)
        {

            foreach (System.Windows.Forms.DataGridViewCell item in cd94bec6f6983a796708932866f30205b.SelectedCells)
            {
                if (cd94bec6f6983a796708932866f30205b.RowCount > 2)
                {
                    if (item.Selected) cd94bec6f6983a796708932866f30205b.Rows.RemoveAt(item.RowIndex);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show(StringTable.c34ca6e6d54b4cd0769f094c6e3ce023a(8237));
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
            color = ColorPalette.cdd27edfab1bf5ee64a8d571c119fb1d9(c8341c0e0472c11265f3ab66f8989a37c);
            c27b283312b037efe10c0f08ee1751c08 = color[0];
            c8fada5f6809fe54eb3d7559054a98ae9 = color[1];

        }
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not from the finalizer.
            // This follows the standard Windows Forms disposal pattern.
            if (disposing && (c0ea5bc8fc35f08ec17255957f727a83b != null))
            {
                c0ea5bc8fc35f08ec17255957f727a83b.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
