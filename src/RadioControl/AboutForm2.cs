/*
 * Shows a fixed-size about window: a title, an intro and five bold heading and body label pairs on
 * a white bordered panel, with all text taken from StringTable entries or the form's resources.
 * The close button clears ImportForm.ChildFormVisible and then closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace RadioControl
{
    public class AboutForm2
      : Form
    {
        private Button closeButton;
        private Label headingLabel1;
        private Label introLabel;
        private Label titleLabel;
        private Panel contentPanel;
        private Label bodyLabel1;
        private Label bodyLabel4;
        private Label headingLabel4;
        private Label bodyLabel3;
        private Label headingLabel3;
        private Label bodyLabel2;
        private Label headingLabel2;
        private Label bodyLabel5;
        private Label headingLabel5;
        private System.ComponentModel.IContainer components = null;

        public AboutForm2()
        {
            this.InitializeComponent();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // This is a static flag shared with ImportForm, and it is reset here before the form
            // closes.
            ImportForm.ChildFormVisible = false;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm2));
            this.closeButton = new Button();
            this.headingLabel1 = new Label();
            this.introLabel = new Label();
            this.titleLabel = new Label();
            this.contentPanel = new Panel();
            this.bodyLabel4 = new Label();
            this.headingLabel4 = new Label();
            this.bodyLabel3 = new Label();
            this.headingLabel3 = new Label();
            this.bodyLabel2 = new Label();
            this.headingLabel2 = new Label();
            this.bodyLabel1 = new Label();
            this.bodyLabel5 = new Label();
            this.headingLabel5 = new Label();
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();
            // closeButton
            this.closeButton.Location = new Point(196, 540);
            this.closeButton.Name = StringTable.Get(5468);
            this.closeButton.Size = new Size(75, 23);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = StringTable.Get(5483);
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            // headingLabel1
            this.headingLabel1.AutoSize = true;
            this.headingLabel1.Font = new Font(StringTable.Get(2360), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.headingLabel1.Location = new Point(27, 86);
            this.headingLabel1.Name = StringTable.Get(4212);
            this.headingLabel1.Size = new Size(107, 13);
            this.headingLabel1.TabIndex = 3;
            this.headingLabel1.Text = StringTable.Get(33843);
            // introLabel
            this.introLabel.AutoSize = true;
            this.introLabel.Location = new Point(27, 38);
            this.introLabel.Name = StringTable.Get(2484);
            this.introLabel.Size = new Size(400, 39);
            this.introLabel.TabIndex = 1;
            this.introLabel.Text = resources.GetString(StringTable.Get(5016));
            // titleLabel
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new Font(StringTable.Get(2360), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.titleLabel.Location = new Point(18, 15);
            this.titleLabel.Name = StringTable.Get(2593);
            this.titleLabel.Size = new Size(159, 16);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = StringTable.Get(33876);
            // contentPanel
            this.contentPanel.BackColor = Color.White;
            this.contentPanel.BorderStyle = BorderStyle.FixedSingle;
            this.contentPanel.Controls.Add(this.bodyLabel5);
            this.contentPanel.Controls.Add(this.headingLabel5);
            this.contentPanel.Controls.Add(this.bodyLabel4);
            this.contentPanel.Controls.Add(this.headingLabel4);
            this.contentPanel.Controls.Add(this.bodyLabel3);
            this.contentPanel.Controls.Add(this.headingLabel3);
            this.contentPanel.Controls.Add(this.bodyLabel2);
            this.contentPanel.Controls.Add(this.headingLabel2);
            this.contentPanel.Controls.Add(this.bodyLabel1);
            this.contentPanel.Controls.Add(this.headingLabel1);
            this.contentPanel.Controls.Add(this.introLabel);
            this.contentPanel.Controls.Add(this.titleLabel);
            this.contentPanel.Location = new Point(6, 7);
            this.contentPanel.Name = StringTable.Get(960);
            this.contentPanel.Size = new Size(460, 523);
            this.contentPanel.TabIndex = 5;
            // bodyLabel4
            this.bodyLabel4.AutoSize = true;
            this.bodyLabel4.Location = new Point(30, 332);
            this.bodyLabel4.Name = StringTable.Get(4763);
            this.bodyLabel4.Size = new Size(353, 39);
            this.bodyLabel4.TabIndex = 15;
            this.bodyLabel4.Text = resources.GetString(StringTable.Get(33915));
            // headingLabel4
            this.headingLabel4.AutoSize = true;
            this.headingLabel4.Font = new Font(StringTable.Get(2360), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.headingLabel4.Location = new Point(30, 305);
            this.headingLabel4.Name = StringTable.Get(4612);
            this.headingLabel4.Size = new Size(163, 13);
            this.headingLabel4.TabIndex = 14;
            this.headingLabel4.Text = StringTable.Get(33940);
            // bodyLabel3
            this.bodyLabel3.AutoSize = true;
            this.bodyLabel3.Location = new Point(30, 253);
            this.bodyLabel3.Name = StringTable.Get(4404);
            this.bodyLabel3.Size = new Size(304, 39);
            this.bodyLabel3.TabIndex = 13;
            this.bodyLabel3.Text = StringTable.Get(33995);
            // headingLabel3
            this.headingLabel3.AutoSize = true;
            this.headingLabel3.Font = new Font(StringTable.Get(2360), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.headingLabel3.Location = new Point(27, 231);
            this.headingLabel3.Name = StringTable.Get(4362);
            this.headingLabel3.Size = new Size(119, 13);
            this.headingLabel3.TabIndex = 12;
            this.headingLabel3.Text = StringTable.Get(34361);
            // bodyLabel2
            this.bodyLabel2.AutoSize = true;
            this.bodyLabel2.Location = new Point(27, 191);
            this.bodyLabel2.Name = StringTable.Get(4334);
            this.bodyLabel2.Size = new Size(362, 26);
            this.bodyLabel2.TabIndex = 11;
            this.bodyLabel2.Text = StringTable.Get(34398);
            // headingLabel2
            this.headingLabel2.AutoSize = true;
            this.headingLabel2.Font = new Font(StringTable.Get(2360), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.headingLabel2.Location = new Point(27, 169);
            this.headingLabel2.Name = StringTable.Get(4240);
            this.headingLabel2.Size = new Size(115, 13);
            this.headingLabel2.TabIndex = 10;
            this.headingLabel2.Text = StringTable.Get(34628);
            // bodyLabel1
            this.bodyLabel1.AutoSize = true;
            this.bodyLabel1.Location = new Point(27, 104);
            this.bodyLabel1.Name = StringTable.Get(4118);
            this.bodyLabel1.Size = new Size(370, 52);
            this.bodyLabel1.TabIndex = 9;
            this.bodyLabel1.Text = resources.GetString(StringTable.Get(34665));
            // bodyLabel5
            this.bodyLabel5.AutoSize = true;
            this.bodyLabel5.Location = new Point(30, 419);
            this.bodyLabel5.Name = StringTable.Get(9461);
            this.bodyLabel5.Size = new Size(418, 78);
            this.bodyLabel5.TabIndex = 17;
            this.bodyLabel5.Text = resources.GetString(StringTable.Get(34688));
            // headingLabel5
            this.headingLabel5.AutoSize = true;
            this.headingLabel5.Font = new Font(StringTable.Get(2360), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.headingLabel5.Location = new Point(30, 392);
            this.headingLabel5.Name = StringTable.Get(9187);
            this.headingLabel5.Size = new Size(127, 13);
            this.headingLabel5.TabIndex = 16;
            this.headingLabel5.Text = StringTable.Get(34713);
            // AboutForm2
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(472, 575);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.contentPanel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = StringTable.Get(34756);
            this.Text = StringTable.Get(33876);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
