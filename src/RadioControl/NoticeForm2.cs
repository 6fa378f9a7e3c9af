/*
 * Shows a small fixed tool window with a bold gold message on black and one button that closes it.
 * The texts come from StringTable, and the form centres itself when first shown.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace RadioControl
{    
	public class NoticeForm2 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.Button closeButton;        

		private System.ComponentModel.IContainer components = null;    
		    
		public NoticeForm2()
		{
			InitializeComponent();
		}

        private void OnCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shown fires once after the first display, so the window is centred then.
        /// </summary>
        private void OnShown(object sender, EventArgs e)
        {
            CenterToScreen();
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
		   
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            messageLabel = new System.Windows.Forms.Label();
            closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();

            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.messageLabel.ForeColor = System.Drawing.Color.Gold;
            this.messageLabel.Location = new System.Drawing.Point(33, 24);
            this.messageLabel.Name = StringTable.Get(2593);
            this.messageLabel.Size = new System.Drawing.Size(320, 24);
            this.messageLabel.TabIndex = 2;
            this.messageLabel.Text = StringTable.Get(75914);

            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(154, 65);
            this.closeButton.Name = StringTable.Get(5468);
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = StringTable.Get(5483);
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.OnCloseClick);

            // 
            // NoticeForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(384, 114);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.messageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = StringTable.Get(75983);
            this.Text = StringTable.Get(76018);
            this.Shown += new System.EventHandler(this.OnShown);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
	}
	
}
