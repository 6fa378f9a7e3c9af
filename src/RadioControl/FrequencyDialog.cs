using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// Modal entry of a frequency in kHz; the caller reads Frequency after OK.
    /// </summary>
    public class FrequencyDialog : Form
    {
        private TextBox frequencyBox;
        private Button okButton;
        private Button cancelButton;

        public FrequencyDialog(IDocumentModel owner)
        {
            frequencyBox = new TextBox();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            frequencyBox.Location = new Point(12, 12);
            frequencyBox.Size = new Size(160, 20);
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(12, 42);
            okButton.Size = new Size(75, 23);
            okButton.Text = "OK";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(97, 42);
            cancelButton.Size = new Size(75, 23);
            cancelButton.Text = "Cancel";
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(184, 77);
            Controls.Add(frequencyBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }

        public string Frequency
        {
            get { return frequencyBox.Text; }
        }
    }
}
