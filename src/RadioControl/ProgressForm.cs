using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// The small window the main windows show while they close the radio link: it holds the
    /// ProgressPanel with its message.
    /// </summary>
    public class ProgressForm : Form
    {
        private ProgressPanel progressPanel;

        public ProgressForm()
        {
            progressPanel = new ProgressPanel();
            SuspendLayout();
            progressPanel.Dock = DockStyle.Fill;
            ClientSize = progressPanel.Size;
            Controls.Add(progressPanel);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }
    }
}
