/*
 * Provides a user control that pairs a message label with a progress bar anchored under it. The
 * three-argument constructor sets the text and the bar's range and position.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RadioControl
{
	class ProgressPanel: System.Windows.Forms.UserControl
	{
		
		private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.ProgressBar progressBar;

        private System.ComponentModel.IContainer components = null;		

		internal ProgressPanel()
		{
            InitializeComponent();
		}

        internal ProgressPanel(string text, int value, int maximum) :
            this()
        {
            // Clamping keeps Value inside 0..maximum so the ProgressBar setter accepts it. For
            // example, 150 with maximum 100 becomes 100, and -5 becomes 0.
            if (value > maximum) value = maximum;
            if (value < 0) value = 0;

            messageLabel.Text = text;
            progressBar.Minimum = 0;
            progressBar.Maximum = maximum;
            progressBar.Value = value;
        }
				 
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            messageLabel = new System.Windows.Forms.Label();
            progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();

            // 
            // messageLabel
            // 
            this.messageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.messageLabel.Location = new System.Drawing.Point(9, 10);
            this.messageLabel.Name = StringTable.Get(295734);
            this.messageLabel.Size = new System.Drawing.Size(179, 34);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = StringTable.Get(138471);
            this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(9, 45);
            this.progressBar.Name = StringTable.Get(295755);
            this.progressBar.Size = new System.Drawing.Size(179, 20);
            this.progressBar.TabIndex = 1;

            // 
            // ProgressPanel
            //
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.messageLabel);
            this.Name = StringTable.Get(295762);
            this.Size = new System.Drawing.Size(201, 78);
            this.ResumeLayout(false);
		}
	   				
	}
}
