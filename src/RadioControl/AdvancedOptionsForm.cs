using System;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// BandEditorForm's advanced-options window. One at a time: closing it clears the owner's
    /// AdvancedFormShown flag.
    /// </summary>
    public class AdvancedOptionsForm : System.Windows.Forms.Form
    {
        private BandEditorForm owner;

        public AdvancedOptionsForm(BandEditorForm owner)
        {
            this.owner = owner;
            ClientSize = new System.Drawing.Size(240, 80);
            FormClosing += new FormClosingEventHandler(OnFormClosing);
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            owner.AdvancedFormShown = false;
        }
    }
}
