using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// The program's about box, shown modally from the main windows and the spot window: the
    /// product name and version, and a button that closes it.
    /// </summary>
    public class AboutDialog : Form
    {
        private Label productLabel;
        private Button okButton;

        public AboutDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            productLabel = new Label();
            okButton = new Button();
            SuspendLayout();
            productLabel.AutoSize = true;
            productLabel.Location = new Point(12, 15);
            productLabel.Text = Application.ProductName + " " + Application.ProductVersion;
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(100, 50);
            okButton.Size = new Size(75, 23);
            okButton.Text = "OK";
            AcceptButton = okButton;
            ClientSize = new Size(275, 85);
            Controls.Add(productLabel);
            Controls.Add(okButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Application.ProductName;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
