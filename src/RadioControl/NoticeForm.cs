using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl;

/// <summary>
/// First-run notice dialog with fixed-size text sections and one OK button. It stays on top and can
/// only be closed, not resized, minimised or maximised.
/// </summary>
public class NoticeForm : Form
{
	private Label label1;
	private Label label2;
	private Label label3;
	private Label label4;
	private Label label5;
	private Label label6;
	private Button button1;
	private Label label9;
	private Label label10;
	private System.ComponentModel.IContainer components = null;

	public NoticeForm()
	{
		InitializeComponent();
	}

	private void button1_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void NoticeForm_FormClosing(object sender, FormClosingEventArgs e)
	{
	}

	/// <summary>
	/// Releases the designer's component container only when disposing is true, then hands off to
	/// the base form.
	/// </summary>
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
		this.label1 = new Label();
		this.label2 = new Label();
		this.label3 = new Label();
		this.label4 = new Label();
		this.label5 = new Label();
		this.label6 = new Label();
		this.button1 = new Button();
		this.label9 = new Label();
		this.label10 = new Label();
		SuspendLayout();
		//
		// label1
		//
		this.label1.AutoSize = true;
		this.label1.Font = new Font(StringTable.Get(2360), 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
		this.label1.Location = new Point(38, 23);
		this.label1.Name = StringTable.Get(2593);
		this.label1.Size = new Size(205, 16);
		this.label1.TabIndex = 0;
		this.label1.Text = StringTable.Get(4961);
		//
		// label2
		//
		this.label2.AutoSize = true;
		this.label2.Font = new Font(StringTable.Get(2360), 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.label2.Location = new Point(38, 51);
		this.label2.Name = StringTable.Get(2484);
		this.label2.Size = new Size(542, 64);
		this.label2.TabIndex = 1;
		this.label2.Text = resources.GetString(StringTable.Get(5016));
		//
		// label3
		//
		this.label3.AutoSize = true;
		this.label3.Font = new Font(StringTable.Get(2360), 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
		this.label3.Location = new Point(38, 131);
		this.label3.Name = StringTable.Get(4118);
		this.label3.Size = new Size(107, 16);
		this.label3.TabIndex = 2;
		this.label3.Text = StringTable.Get(5039);
		//
		// label4
		//
		this.label4.AutoSize = true;
		this.label4.Font = new Font(StringTable.Get(2360), 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.label4.Location = new Point(38, 163);
		this.label4.Name = StringTable.Get(4212);
		this.label4.Size = new Size(515, 32);
		this.label4.TabIndex = 3;
		this.label4.Text = StringTable.Get(5070);
		//
		// label5
		//
		this.label5.AutoSize = true;
		this.label5.Font = new Font(StringTable.Get(2360), 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
		this.label5.Location = new Point(38, 221);
		this.label5.Name = StringTable.Get(4240);
		this.label5.Size = new Size(97, 16);
		this.label5.TabIndex = 4;
		this.label5.Text = StringTable.Get(5418);
		//
		// label6
		//
		this.label6.AutoSize = true;
		this.label6.Font = new Font(StringTable.Get(2360), 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.label6.Location = new Point(38, 249);
		this.label6.Name = StringTable.Get(4334);
		this.label6.Size = new Size(560, 208);
		this.label6.TabIndex = 5;
		this.label6.Text = resources.GetString(StringTable.Get(5445));
		//
		// button1
		//
		this.button1.Location = new Point(492, 524);
		this.button1.Name = StringTable.Get(5468);
		this.button1.Size = new Size(75, 23);
		this.button1.TabIndex = 6;
		this.button1.Text = StringTable.Get(5483);
		this.button1.UseVisualStyleBackColor = true;
		this.button1.Click += new EventHandler(button1_Click);
		//
		// label9
		//
		this.label9.AutoSize = true;
		this.label9.Font = new Font(StringTable.Get(2360), 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
		this.label9.Location = new Point(38, 472);
		this.label9.Name = StringTable.Get(4362);
		this.label9.Size = new Size(45, 16);
		this.label9.TabIndex = 7;
		this.label9.Text = StringTable.Get(5494);
		//
		// label10
		//
		this.label10.AutoSize = true;
		this.label10.Font = new Font(StringTable.Get(2360), 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.label10.Location = new Point(83, 472);
		this.label10.Name = StringTable.Get(4404);
		this.label10.Size = new Size(455, 32);
		this.label10.TabIndex = 8;
		this.label10.Text = StringTable.Get(5505);
		//
		// NoticeForm
		//
		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(607, 571);
		this.Controls.Add(this.label10);
		this.Controls.Add(this.label9);
		this.Controls.Add(this.button1);
		this.Controls.Add(this.label6);
		this.Controls.Add(this.label5);
		this.Controls.Add(this.label4);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.label1);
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
