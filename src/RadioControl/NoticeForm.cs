/*
 * Shows a fixed-size, topmost dialog of bold heading labels and regular body labels whose text
 * comes from StringTable or the form's resources; its one button closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl;

public class NoticeForm : Form
{
	private Label titleLabel;
	private Label introLabel;
	private Label headingLabel1;
	private Label bodyLabel1;
	private Label headingLabel2;
	private Label bodyLabel2;
	private Button closeButton;
	private Label headingLabel3;
	private Label bodyLabel3;
	private System.ComponentModel.IContainer components = null;

	public NoticeForm()
	{
		InitializeComponent();
	}

	private void closeButton_Click(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Empty handler, so closing proceeds unchanged.
	/// </summary>
	private void NoticeForm_FormClosing(object sender, FormClosingEventArgs e)
	{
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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoticeForm));
		this.titleLabel = new Label();
		this.introLabel = new Label();
		this.headingLabel1 = new Label();
		this.bodyLabel1 = new Label();
		this.headingLabel2 = new Label();
		this.bodyLabel2 = new Label();
		this.closeButton = new Button();
		this.headingLabel3 = new Label();
		this.bodyLabel3 = new Label();
		SuspendLayout();
		//
		// titleLabel
		//
		this.titleLabel.AutoSize = true;
		this.titleLabel.Font = new Font(StringTable.Get(2360), 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
		this.titleLabel.Location = new Point(38, 23);
		this.titleLabel.Name = StringTable.Get(2593);
		this.titleLabel.Size = new Size(205, 16);
		this.titleLabel.TabIndex = 0;
		this.titleLabel.Text = StringTable.Get(4961);
		//
		// introLabel
		//
		this.introLabel.AutoSize = true;
		this.introLabel.Font = new Font(StringTable.Get(2360), 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.introLabel.Location = new Point(38, 51);
		this.introLabel.Name = StringTable.Get(2484);
		this.introLabel.Size = new Size(542, 64);
		this.introLabel.TabIndex = 1;
		this.introLabel.Text = resources.GetString(StringTable.Get(5016));
		//
		// headingLabel1
		//
		this.headingLabel1.AutoSize = true;
		this.headingLabel1.Font = new Font(StringTable.Get(2360), 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
		this.headingLabel1.Location = new Point(38, 131);
		this.headingLabel1.Name = StringTable.Get(4118);
		this.headingLabel1.Size = new Size(107, 16);
		this.headingLabel1.TabIndex = 2;
		this.headingLabel1.Text = StringTable.Get(5039);
		//
		// bodyLabel1
		//
		this.bodyLabel1.AutoSize = true;
		this.bodyLabel1.Font = new Font(StringTable.Get(2360), 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.bodyLabel1.Location = new Point(38, 163);
		this.bodyLabel1.Name = StringTable.Get(4212);
		this.bodyLabel1.Size = new Size(515, 32);
		this.bodyLabel1.TabIndex = 3;
		this.bodyLabel1.Text = StringTable.Get(5070);
		//
		// headingLabel2
		//
		this.headingLabel2.AutoSize = true;
		this.headingLabel2.Font = new Font(StringTable.Get(2360), 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
		this.headingLabel2.Location = new Point(38, 221);
		this.headingLabel2.Name = StringTable.Get(4240);
		this.headingLabel2.Size = new Size(97, 16);
		this.headingLabel2.TabIndex = 4;
		this.headingLabel2.Text = StringTable.Get(5418);
		//
		// bodyLabel2
		//
		this.bodyLabel2.AutoSize = true;
		this.bodyLabel2.Font = new Font(StringTable.Get(2360), 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.bodyLabel2.Location = new Point(38, 249);
		this.bodyLabel2.Name = StringTable.Get(4334);
		this.bodyLabel2.Size = new Size(560, 208);
		this.bodyLabel2.TabIndex = 5;
		this.bodyLabel2.Text = resources.GetString(StringTable.Get(5445));
		//
		// closeButton
		//
		this.closeButton.Location = new Point(492, 524);
		this.closeButton.Name = StringTable.Get(5468);
		this.closeButton.Size = new Size(75, 23);
		this.closeButton.TabIndex = 6;
		this.closeButton.Text = StringTable.Get(5483);
		this.closeButton.UseVisualStyleBackColor = true;
		this.closeButton.Click += new EventHandler(closeButton_Click);
		//
		// headingLabel3
		//
		this.headingLabel3.AutoSize = true;
		this.headingLabel3.Font = new Font(StringTable.Get(2360), 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
		this.headingLabel3.Location = new Point(38, 472);
		this.headingLabel3.Name = StringTable.Get(4362);
		this.headingLabel3.Size = new Size(45, 16);
		this.headingLabel3.TabIndex = 7;
		this.headingLabel3.Text = StringTable.Get(5494);
		//
		// bodyLabel3
		//
		this.bodyLabel3.AutoSize = true;
		this.bodyLabel3.Font = new Font(StringTable.Get(2360), 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.bodyLabel3.Location = new Point(83, 472);
		this.bodyLabel3.Name = StringTable.Get(4404);
		this.bodyLabel3.Size = new Size(455, 32);
		this.bodyLabel3.TabIndex = 8;
		this.bodyLabel3.Text = StringTable.Get(5505);
		//
		// NoticeForm
		//
		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(607, 571);
		this.Controls.Add(this.bodyLabel3);
		this.Controls.Add(this.headingLabel3);
		this.Controls.Add(this.closeButton);
		this.Controls.Add(this.bodyLabel2);
		this.Controls.Add(this.headingLabel2);
		this.Controls.Add(this.bodyLabel1);
		this.Controls.Add(this.headingLabel1);
		this.Controls.Add(this.introLabel);
		this.Controls.Add(this.titleLabel);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.Get(5771);
		this.Text = StringTable.Get(5771);
		this.TopMost = true;
		this.FormClosing += new FormClosingEventHandler(NoticeForm_FormClosing);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
