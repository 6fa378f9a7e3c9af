/*
 * Shows a fixed-border dialog with five labels and a button that closes it; every string comes
 * from StringTable, and two label texts are read from the form's resources using looked-up keys.
 */
using System;
namespace RadioControl
{
	public class NoticeForm3 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button closeButton;

		private System.Windows.Forms.Label resourceTextLabel;

		private System.Windows.Forms.Label headingLabel;

		private System.Windows.Forms.Label detailLabel;

		private System.Windows.Forms.Label titleLabel;

		private System.Windows.Forms.Label noteLabel;

		private System.ComponentModel.IContainer components = null;
		public NoticeForm3()
		{
			InitializeComponent();
		}
		private void closeButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		protected override void Dispose(bool disposing)
		{
			// Frees designer components only on explicit disposal, not during finalization.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(RadioControl.NoticeForm3));
			this.closeButton = new System.Windows.Forms.Button();
			this.resourceTextLabel = new System.Windows.Forms.Label();
			this.headingLabel = new System.Windows.Forms.Label();
			this.detailLabel = new System.Windows.Forms.Label();
			this.titleLabel = new System.Windows.Forms.Label();
			this.noteLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.closeButton.Location = new System.Drawing.Point(32, 360);
			this.closeButton.Name = StringTable.Get(5468);
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.TabIndex = 36;
			this.closeButton.Text = StringTable.Get(5820);
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			this.resourceTextLabel.AutoSize = true;
			this.resourceTextLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.resourceTextLabel.Location = new System.Drawing.Point(43, 261);
			this.resourceTextLabel.Name = StringTable.Get(4212);
			this.resourceTextLabel.Size = new System.Drawing.Size(472, 80);
			this.resourceTextLabel.TabIndex = 43;
			this.resourceTextLabel.Text = componentResourceManager.GetString(StringTable.Get(192573));
			this.headingLabel.AutoSize = true;
			this.headingLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.headingLabel.Location = new System.Drawing.Point(43, 60);
			this.headingLabel.Name = StringTable.Get(2484);
			this.headingLabel.Size = new System.Drawing.Size(505, 60);
			this.headingLabel.TabIndex = 42;
			this.headingLabel.Text = StringTable.Get(192596);
			this.detailLabel.AutoSize = true;
			this.detailLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.detailLabel.Location = new System.Drawing.Point(44, 129);
			this.detailLabel.Name = StringTable.Get(4118);
			this.detailLabel.Size = new System.Drawing.Size(531, 80);
			this.detailLabel.TabIndex = 41;
			this.detailLabel.Text = componentResourceManager.GetString(StringTable.Get(34665));
			this.titleLabel.AutoSize = true;
			this.titleLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.titleLabel.Location = new System.Drawing.Point(28, 30);
			this.titleLabel.Name = StringTable.Get(2593);
			this.titleLabel.Size = new System.Drawing.Size(292, 20);
			this.titleLabel.TabIndex = 40;
			this.titleLabel.Text = StringTable.Get(192862);
			this.noteLabel.AutoSize = true;
			this.noteLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.noteLabel.Location = new System.Drawing.Point(43, 223);
			this.noteLabel.Name = StringTable.Get(4240);
			this.noteLabel.Size = new System.Drawing.Size(409, 20);
			this.noteLabel.TabIndex = 44;
			this.noteLabel.Text = StringTable.Get(192925);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(577, 400);
			this.Controls.Add(this.noteLabel);
			this.Controls.Add(this.resourceTextLabel);
			this.Controls.Add(this.headingLabel);
			this.Controls.Add(this.detailLabel);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = StringTable.Get(193028);
			this.Text = StringTable.Get(193071);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
