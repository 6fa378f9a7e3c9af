using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// The break-in delay popup that a right click on the break-in button opens: it reads the
    /// radio's delay (DeviceCommands.ReadBreakInDelay) and sends each change (DeviceCommands.WriteBreakInDelay).
    /// </summary>
    public class ConverterForm : Form
    {
        private TrackBar delayBar;
        private Button closeButton;

        public ConverterForm()
        {
            delayBar = new TrackBar();
            closeButton = new Button();
            SuspendLayout();
            delayBar.Location = new Point(12, 12);
            delayBar.Size = new Size(260, 45);
            delayBar.Maximum = 255;
            delayBar.TickFrequency = 16;
            delayBar.Scroll += new EventHandler(OnDelayScroll);
            closeButton.DialogResult = DialogResult.OK;
            closeButton.Location = new Point(105, 60);
            closeButton.Size = new Size(75, 23);
            closeButton.Text = "OK";
            AcceptButton = closeButton;
            ClientSize = new Size(284, 95);
            Controls.Add(delayBar);
            Controls.Add(closeButton);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Load += new EventHandler(OnLoad);
            ResumeLayout(false);
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // A failed read leaves the bar at zero.
            int delay;
            if (int.TryParse(DeviceCommands.ReadBreakInDelay(), out delay) && delay >= 0 && delay <= 255)
                delayBar.Value = delay;
        }

        private void OnDelayScroll(object sender, EventArgs e)
        {
            DeviceCommands.WriteBreakInDelay(delayBar.Value);
        }
    }
}
