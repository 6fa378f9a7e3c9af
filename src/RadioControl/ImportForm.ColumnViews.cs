/*
 * Switches the import form's memory grid between column layouts and reloads its records. A reset
 * makes bank 5 the active bank, clears the result table and reloads it, and a lookup dialog can
 * feed a chosen repeater row into processing. The three layout handlers toggle fixed sets of named
 * grid columns. The basic and extended layouts also resize the form to suit, while the full layout
 * leaves the size alone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class ImportForm : Form
    {
        /// <summary>
        /// Every bank button is restyled so that only bank 5 looks selected, matching the
        /// ActiveMemoryBank value set below. The rows are cleared before LoadRecords runs, so the
        /// reload starts from an empty result table. The grid is then refreshed to repaint it.
        /// </summary>
        private void ResetView(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            
            Bank1Button.ForeColor = InactiveColor;
            Bank1Button.FlatStyle = FlatStyle.Popup;
            Bank2Button.ForeColor = InactiveColor;
            Bank2Button.FlatStyle = FlatStyle.Popup;
            Bank3Button.ForeColor = InactiveColor;
            Bank3Button.FlatStyle = FlatStyle.Popup;
            Bank4Button.ForeColor = InactiveColor;
            Bank4Button.FlatStyle = FlatStyle.Popup;
            Bank5Button.ForeColor = HighlightColor;
            Bank5Button.FlatStyle = FlatStyle.Standard;
            
            ActiveMemoryBank = 5;
            resultTable.Rows.Clear();
            LoadRecords();
            MemoryGrid.Refresh();
            Cursor.Current = Cursors.Default;
        }

        private void ReadCurrentValue(object sender, EventArgs e)
        {
            string value = DeviceCommands.WriteCourseProgrammedScanStart();
        }

        /// <summary>
        /// The extended layout hides the frequency, tone and contact columns and keeps callsign and
        /// location. It adds the distance, degrees and class columns. Every named column must exist
        /// in MemoryGrid, because the name indexer finds no match otherwise.
        /// </summary>
        private void ShowExtendedColumns(object sender, EventArgs e)
        {
            MemoryGrid.Columns["frqTx"].Visible = false;
            MemoryGrid.Columns["frqOffset"].Visible = false;
            MemoryGrid.Columns["ctcssTx"].Visible = false;
            MemoryGrid.Columns["ctcssRx"].Visible = false;
            MemoryGrid.Columns["country"].Visible = false;
            MemoryGrid.Columns["callsign"].Visible = true;
            MemoryGrid.Columns["location"].Visible = true;
            MemoryGrid.Columns["owner"].Visible = false;
            MemoryGrid.Columns["eMail"].Visible = false;
            MemoryGrid.Columns["urlInfo"].Visible = false;
            MemoryGrid.Columns["telNo"].Visible = false;
            MemoryGrid.Columns["group"].Visible = false;
            MemoryGrid.Columns["emcommType"].Visible = false;
            
            MemoryGrid.Columns["distance"].Visible = true;
            MemoryGrid.Columns["degrees"].Visible = true;
            MemoryGrid.Columns["class"].Visible = true;
            // Only the width changes to 820, and the current height is kept, so the form grows to
            // fit the extra columns.
            int aclientHeight = this.Height;
            this.Size = new Size(820, aclientHeight);
        }

        private void ShowBasicColumns(object sender, EventArgs e)
        {
            MemoryGrid.Columns["frqTx"].Visible = true;
            MemoryGrid.Columns["frqOffset"].Visible = true;
            MemoryGrid.Columns["ctcssTx"].Visible = true;
            MemoryGrid.Columns["ctcssRx"].Visible = true;
            MemoryGrid.Columns["country"].Visible = true;
            MemoryGrid.Columns["callsign"].Visible = false;
            MemoryGrid.Columns["location"].Visible = false;
            MemoryGrid.Columns["owner"].Visible = false;
            MemoryGrid.Columns["eMail"].Visible = false;
            MemoryGrid.Columns["urlInfo"].Visible = false;
            MemoryGrid.Columns["telNo"].Visible = false;
            MemoryGrid.Columns["group"].Visible = false;
            MemoryGrid.Columns["emcommType"].Visible = false;
            
            MemoryGrid.Columns["distance"].Visible = false;
            MemoryGrid.Columns["degrees"].Visible = false;
            MemoryGrid.Columns["class"].Visible = false;
            // Width 735 is narrower than the extended layout's 820, which fits the smaller basic
            // set, and the height stays unchanged.
            int aclientHeight = this.Height;
            this.Size = new Size(735, aclientHeight);

        }

        /// <summary>
        /// Unlike the other two layouts, this one does not resize the form, so some columns may
        /// need horizontal scrolling.
        /// </summary>
        private void ShowAllColumns(object sender, EventArgs e)
        {
            MemoryGrid.Columns["frqTx"].Visible = true;
            MemoryGrid.Columns["frqOffset"].Visible = true;
            MemoryGrid.Columns["ctcssTx"].Visible = true;
            MemoryGrid.Columns["ctcssRx"].Visible = true;
            MemoryGrid.Columns["country"].Visible = true;
            MemoryGrid.Columns["callsign"].Visible = true;
            MemoryGrid.Columns["location"].Visible = true;
            MemoryGrid.Columns["owner"].Visible = true;
            MemoryGrid.Columns["eMail"].Visible = true;
            MemoryGrid.Columns["urlInfo"].Visible = true;
            MemoryGrid.Columns["telNo"].Visible = true;
            MemoryGrid.Columns["group"].Visible = true;
            MemoryGrid.Columns["emcommType"].Visible = true;
            MemoryGrid.Columns["distance"].Visible = true;
            MemoryGrid.Columns["degrees"].Visible = true;
            MemoryGrid.Columns["class"].Visible = true;
        }

        private void OpenRepeaterDialog(object sender, EventArgs e)
        {
            // The comparison is exact and case-sensitive, so any mode other than "Add" or "Edit"
            // makes the handler do nothing.
            if (currentMode == "Add" || currentMode == "Edit")
            {
                using (RepeaterForm editlookup = new RepeaterForm())
                {
                    editlookup.StartPosition = FormStartPosition.CenterScreen;
                    // The modal call blocks until the dialog closes, and the using block disposes
                    // the form only after repeaterData has been read.
                    DialogResult i = editlookup.ShowDialog();
                    if (i == DialogResult.OK)
                    {
                        MemoryViewNames = editlookup.repeaterData;

                        // A null first element means no usable row came back, so ProcessRow is
                        // skipped but MemoryViewNames still holds the returned array.
                        if (MemoryViewNames[0] != null)
                        {
                            ProcessRow(MemoryViewNames);
                        }
                    }
                }
            }
        }
    }
}
