using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// Log window of the terminal: the QSOs logged in this session (its LogTable).
    /// </summary>
    public class ReportBuilder : Form
    {
        public ReportBuilder(MainForm9 owner)
        {
            DataGridView logGrid = new DataGridView();
            logGrid.Dock = DockStyle.Fill;
            logGrid.ReadOnly = true;
            logGrid.DataSource = owner.LogTable;
            Controls.Add(logGrid);
            FormClosed += new FormClosedEventHandler((sender, e) => { owner.isDirty = false; owner.logWindowMenuItem.Checked = false; });
        }
    }
}
