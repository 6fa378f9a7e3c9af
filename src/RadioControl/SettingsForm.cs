using System;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// The scope window's settings dialog (MainForm's Settings button). Only one is open at a
    /// time: closing it clears the owner's IsCompanionOpen flag, so the button can open it again.
    /// </summary>
    public class SettingsForm : System.Windows.Forms.Form
    {
        private MainForm owner;

        private System.Windows.Forms.Button closeButton;

        public SettingsForm(MainForm owner)
        {
            this.owner = owner;
            closeButton = new System.Windows.Forms.Button();
            closeButton.Text = "Close";
            closeButton.Dock = DockStyle.Bottom;
            closeButton.Click += new EventHandler(OnCloseClick);
            Controls.Add(closeButton);
            ClientSize = new System.Drawing.Size(240, 80);
            FormClosing += new FormClosingEventHandler(OnFormClosing);
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            owner.IsCompanionOpen = false;
        }
    }
}
