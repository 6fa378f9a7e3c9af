using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// The companion window that the range grids open at most once at a time. Closing it clears
    /// RangeGridForm.IsChildFormOpen, so it can be opened again.
    /// </summary>
    public class ChildForm : Form
    {
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            RangeGridForm.IsChildFormOpen = false;
            base.OnFormClosed(e);
        }
    }
}
