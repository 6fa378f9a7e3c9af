namespace RadioControl
{
    /// <summary>
    /// The help window that BandEditorForm and BandSettingsForm open; it holds no text of its own.
    /// </summary>
    public class HelpForm : System.Windows.Forms.Form
    {
        public HelpForm()
        {
            ClientSize = new System.Drawing.Size(320, 200);
        }
    }
}
