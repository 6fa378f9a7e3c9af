/*
 * Edits four auxiliary slots, each with an auto-VFO check box and a rate spinner limited to
 * 500–2000, in a fixed-size, always-on-top window. When the form is shown, the controls load from
 * application settings. OK writes them back and saves; Cancel closes without writing. Every exit
 * path sets Accepted to false on the ConnectionForm passed in.
 */
namespace RadioControl {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using WelveTor.Properties;

  public class AuxAutoVfoForm : Form {
    private ConnectionForm connectionForm;
    private NoticeForm noticeForm;
    private Label aux1TitleLabel;
    public CheckBox Aux1AutoVfoCheck;
    private NumericUpDown aux1RateUpDown;
    private Label aux1RateLabel;
    private Panel aux1Panel;
    private Panel aux2Panel;
    public CheckBox Aux2AutoVfoCheck;
    private Label aux2RateLabel;
    private NumericUpDown aux2RateUpDown;
    private Label aux2TitleLabel;
    private Panel aux3Panel;
    public CheckBox Aux3AutoVfoCheck;
    private Label aux3RateLabel;
    private NumericUpDown aux3RateUpDown;
    private Label aux3TitleLabel;
    private Panel aux4Panel;
    public CheckBox Aux4AutoVfoCheck;
    private Label aux4RateLabel;
    private NumericUpDown aux4RateUpDown;
    private Label aux4TitleLabel;
    private Label infoLabel1;
    public Button OkButton;
    public new Button CancelButton;
    public new Button HelpButton;
    private Label infoLabel2;
    private Label infoLabel3;
    /// <summary>
    /// HelpButton_Click opens a notice window only while this is false; nothing in this class sets
    /// it.
    /// </summary>
    public bool helpOpen = false;
    private IContainer components = null;
    /// <summary>
    /// The stored ConnectionForm is written on every close, so it must not be null.
    /// </summary>
    public AuxAutoVfoForm(ConnectionForm connectionForm) {
      this.InitializeComponent();
      this.connectionForm = connectionForm;
    }

    private void AuxAutoVfoForm_Shown(object sender, EventArgs e) {
      this.Aux1AutoVfoCheck.Checked = Settings.Default.Aux1AutoVFOA;
      this.Aux2AutoVfoCheck.Checked = Settings.Default.Aux2AutoVFOA;
      this.Aux3AutoVfoCheck.Checked = Settings.Default.Aux3AutoVFOA;
      this.Aux4AutoVfoCheck.Checked = Settings.Default.Aux4AutoVFOA;
      // The NumericUpDown Value setter throws if a stored rate lies outside 500–2000.
      this.aux1RateUpDown.Value = Settings.Default.Aux1AutoRate;
      this.aux2RateUpDown.Value = Settings.Default.Aux2AutoRate;
      this.aux3RateUpDown.Value = Settings.Default.Aux3AutoRate;
      this.aux4RateUpDown.Value = Settings.Default.Aux4AutoRate;
    }

    private void OkButton_Click(object sender, EventArgs e) {
      Settings.Default.Aux1AutoVFOA = this.Aux1AutoVfoCheck.Checked;
      Settings.Default.Aux2AutoVFOA = this.Aux2AutoVfoCheck.Checked;
      Settings.Default.Aux3AutoVFOA = this.Aux3AutoVfoCheck.Checked;
      Settings.Default.Aux4AutoVFOA = this.Aux4AutoVfoCheck.Checked;
      Settings.Default.Aux1AutoRate = this.aux1RateUpDown.Value;
      Settings.Default.Aux2AutoRate = this.aux2RateUpDown.Value;
      Settings.Default.Aux3AutoRate = this.aux3RateUpDown.Value;
      Settings.Default.Aux4AutoRate = this.aux4RateUpDown.Value;
      // Without Save the new values last only for the current run.
      Settings.Default.Save();
      // FormClosing sets the same flag again when Close runs.
      this.connectionForm.Accepted = false;
      this.Close();
    }

    private void CancelButton_Click(object sender, EventArgs e) {
      this.connectionForm.Accepted = false;
      this.Close();
    }

    private void HelpButton_Click(object sender, EventArgs e) {
      if (!this.helpOpen) {
        this.noticeForm = new NoticeForm();
        // Passing this as owner makes the notice window an owned, non-modal window of this form.
        this.noticeForm.Show(this);
      }
    }

    private void AuxAutoVfoForm_FormClosing(object sender, FormClosingEventArgs e) {
      this.connectionForm.Accepted = false;
    }

    protected override void Dispose(bool disposing) {
      if (disposing && this.components != null) {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out four identical panels at x 6, 154, 301 and 448, with each spinner defaulting to 500
    /// until Shown overwrites it.
    /// </summary>
    private void InitializeComponent() {
      ComponentResourceManager resources = new ComponentResourceManager(typeof (AuxAutoVfoForm));
      this.aux1TitleLabel = new Label();
      this.Aux1AutoVfoCheck = new CheckBox();
      this.aux1RateUpDown = new NumericUpDown();
      this.aux1RateLabel = new Label();
      this.aux1Panel = new Panel();
      this.aux2Panel = new Panel();
      this.Aux2AutoVfoCheck = new CheckBox();
      this.aux2RateLabel = new Label();
      this.aux2RateUpDown = new NumericUpDown();
      this.aux2TitleLabel = new Label();
      this.aux3Panel = new Panel();
      this.Aux3AutoVfoCheck = new CheckBox();
      this.aux3RateLabel = new Label();
      this.aux3RateUpDown = new NumericUpDown();
      this.aux3TitleLabel = new Label();
      this.aux4Panel = new Panel();
      this.Aux4AutoVfoCheck = new CheckBox();
      this.aux4RateLabel = new Label();
      this.aux4RateUpDown = new NumericUpDown();
      this.aux4TitleLabel = new Label();
      this.infoLabel1 = new Label();
      this.OkButton = new Button();
      this.CancelButton = new Button();
      this.HelpButton = new Button();
      this.infoLabel2 = new Label();
      this.infoLabel3 = new Label();
      ((ISupportInitialize)this.aux1RateUpDown).BeginInit();
      this.aux1Panel.SuspendLayout();
      this.aux2Panel.SuspendLayout();
      ((ISupportInitialize)this.aux2RateUpDown).BeginInit();
      this.aux3Panel.SuspendLayout();
      ((ISupportInitialize)this.aux3RateUpDown).BeginInit();
      this.aux4Panel.SuspendLayout();
      ((ISupportInitialize)this.aux4RateUpDown).BeginInit();
      this.SuspendLayout();
      // 
      // aux1TitleLabel
      // 
      this.aux1TitleLabel.AutoSize = true;
      this.aux1TitleLabel.Font = new Font(StringTable.Get(2360), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.aux1TitleLabel.Location = new Point(18, 9);
      this.aux1TitleLabel.Name = StringTable.Get(3926);
      this.aux1TitleLabel.Size = new Size(112, 16);
      this.aux1TitleLabel.TabIndex = 70;
      this.aux1TitleLabel.Text = StringTable.Get(3941);
      // 
      // Aux1AutoVfoCheck
      // 
      this.Aux1AutoVfoCheck.AutoSize = true;
      this.Aux1AutoVfoCheck.Location = new Point(23, 34);
      this.Aux1AutoVfoCheck.Name = StringTable.Get(3970);
      this.Aux1AutoVfoCheck.Size = new Size(79, 17);
      this.Aux1AutoVfoCheck.TabIndex = 74;
      this.Aux1AutoVfoCheck.Text = StringTable.Get(4009);
      this.Aux1AutoVfoCheck.UseVisualStyleBackColor = true;
      // 
      // aux1RateUpDown
      // 
      this.aux1RateUpDown.Location = new Point(40, 81);
      this.aux1RateUpDown.Maximum = new decimal(new int[] {
        2000,
        0,
        0,
        0
        });
      this.aux1RateUpDown.Minimum = new decimal(new int[] {
        500,
        0,
        0,
        0
        });
      this.aux1RateUpDown.Name = StringTable.Get(4030);
      this.aux1RateUpDown.Size = new Size(60, 20);
      this.aux1RateUpDown.TabIndex = 78;
      this.aux1RateUpDown.TextAlign = HorizontalAlignment.Center;
      this.aux1RateUpDown.Value = new decimal(new int[] {
        500,
        0,
        0,
        0
        });
      // 
      // aux1RateLabel
      // 
      this.aux1RateLabel.AutoSize = true;
      this.aux1RateLabel.Location = new Point(43, 62);
      this.aux1RateLabel.Name = StringTable.Get(2593);
      this.aux1RateLabel.Size = new Size(52, 13);
      this.aux1RateLabel.TabIndex = 79;
      this.aux1RateLabel.Text = StringTable.Get(4045);
      // 
      // aux1Panel
      // 
      this.aux1Panel.BorderStyle = BorderStyle.FixedSingle;
      this.aux1Panel.Controls.Add(this.Aux1AutoVfoCheck);
      this.aux1Panel.Controls.Add(this.aux1RateLabel);
      this.aux1Panel.Controls.Add(this.aux1RateUpDown);
      this.aux1Panel.Controls.Add(this.aux1TitleLabel);
      this.aux1Panel.Location = new Point(6, 12);
      this.aux1Panel.Name = StringTable.Get(960);
      this.aux1Panel.Size = new Size(141, 119);
      this.aux1Panel.TabIndex = 80;
      // 
      // aux2Panel
      // 
      this.aux2Panel.BorderStyle = BorderStyle.FixedSingle;
      this.aux2Panel.Controls.Add(this.Aux2AutoVfoCheck);
      this.aux2Panel.Controls.Add(this.aux2RateLabel);
      this.aux2Panel.Controls.Add(this.aux2RateUpDown);
      this.aux2Panel.Controls.Add(this.aux2TitleLabel);
      this.aux2Panel.Location = new Point(154, 12);
      this.aux2Panel.Name = StringTable.Get(2347);
      this.aux2Panel.Size = new Size(141, 119);
      this.aux2Panel.TabIndex = 81;
      // 
      // Aux2AutoVfoCheck
      // 
      this.Aux2AutoVfoCheck.AutoSize = true;
      this.Aux2AutoVfoCheck.Location = new Point(23, 34);
      this.Aux2AutoVfoCheck.Name = StringTable.Get(4064);
      this.Aux2AutoVfoCheck.Size = new Size(79, 17);
      this.Aux2AutoVfoCheck.TabIndex = 74;
      this.Aux2AutoVfoCheck.Text = StringTable.Get(4009);
      this.Aux2AutoVfoCheck.UseVisualStyleBackColor = true;
      // 
      // aux2RateLabel
      // 
      this.aux2RateLabel.AutoSize = true;
      this.aux2RateLabel.Location = new Point(47, 62);
      this.aux2RateLabel.Name = StringTable.Get(2484);
      this.aux2RateLabel.Size = new Size(52, 13);
      this.aux2RateLabel.TabIndex = 79;
      this.aux2RateLabel.Text = StringTable.Get(4045);
      // 
      // aux2RateUpDown
      // 
      this.aux2RateUpDown.Location = new Point(44, 81);
      this.aux2RateUpDown.Maximum = new decimal(new int[] {
        2000,
        0,
        0,
        0
        });
      this.aux2RateUpDown.Minimum = new decimal(new int[] {
        500,
        0,
        0,
        0
        });
      this.aux2RateUpDown.Name = StringTable.Get(4103);
      this.aux2RateUpDown.Size = new Size(60, 20);
      this.aux2RateUpDown.TabIndex = 78;
      this.aux2RateUpDown.TextAlign = HorizontalAlignment.Center;
      this.aux2RateUpDown.Value = new decimal(new int[] {
        500,
        0,
        0,
        0
        });
      // 
      // aux2TitleLabel
      // 
      this.aux2TitleLabel.AutoSize = true;
      this.aux2TitleLabel.Font = new Font(StringTable.Get(2360), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.aux2TitleLabel.Location = new Point(18, 9);
      this.aux2TitleLabel.Name = StringTable.Get(4118);
      this.aux2TitleLabel.Size = new Size(112, 16);
      this.aux2TitleLabel.TabIndex = 70;
      this.aux2TitleLabel.Text = StringTable.Get(4131);
      // 
      // aux3Panel
      // 
      this.aux3Panel.BorderStyle = BorderStyle.FixedSingle;
      this.aux3Panel.Controls.Add(this.Aux3AutoVfoCheck);
      this.aux3Panel.Controls.Add(this.aux3RateLabel);
      this.aux3Panel.Controls.Add(this.aux3RateUpDown);
      this.aux3Panel.Controls.Add(this.aux3TitleLabel);
      this.aux3Panel.Location = new Point(301, 12);
      this.aux3Panel.Name = StringTable.Get(4160);
      this.aux3Panel.Size = new Size(141, 119);
      this.aux3Panel.TabIndex = 82;
      // 
      // Aux3AutoVfoCheck
      // 
      this.Aux3AutoVfoCheck.AutoSize = true;
      this.Aux3AutoVfoCheck.Location = new Point(23, 34);
      this.Aux3AutoVfoCheck.Name = StringTable.Get(4173);
      this.Aux3AutoVfoCheck.Size = new Size(79, 17);
      this.Aux3AutoVfoCheck.TabIndex = 74;
      this.Aux3AutoVfoCheck.Text = StringTable.Get(4009);
      this.Aux3AutoVfoCheck.UseVisualStyleBackColor = true;
      // 
      // aux3RateLabel
      // 
      this.aux3RateLabel.AutoSize = true;
      this.aux3RateLabel.Location = new Point(44, 62);
      this.aux3RateLabel.Name = StringTable.Get(4212);
      this.aux3RateLabel.Size = new Size(52, 13);
      this.aux3RateLabel.TabIndex = 79;
      this.aux3RateLabel.Text = StringTable.Get(4045);
      // 
      // aux3RateUpDown
      // 
      this.aux3RateUpDown.Location = new Point(41, 81);
      this.aux3RateUpDown.Maximum = new decimal(new int[] {
        2000,
        0,
        0,
        0
        });
      this.aux3RateUpDown.Minimum = new decimal(new int[] {
        500,
        0,
        0,
        0
        });
      this.aux3RateUpDown.Name = StringTable.Get(4225);
      this.aux3RateUpDown.Size = new Size(60, 20);
      this.aux3RateUpDown.TabIndex = 78;
      this.aux3RateUpDown.TextAlign = HorizontalAlignment.Center;
      this.aux3RateUpDown.Value = new decimal(new int[] {
        500,
        0,
        0,
        0
        });
      // 
      // aux3TitleLabel
      // 
      this.aux3TitleLabel.AutoSize = true;
      this.aux3TitleLabel.Font = new Font(StringTable.Get(2360), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.aux3TitleLabel.Location = new Point(18, 9);
      this.aux3TitleLabel.Name = StringTable.Get(4240);
      this.aux3TitleLabel.Size = new Size(112, 16);
      this.aux3TitleLabel.TabIndex = 70;
      this.aux3TitleLabel.Text = StringTable.Get(4253);
      // 
      // aux4Panel
      // 
      this.aux4Panel.BorderStyle = BorderStyle.FixedSingle;
      this.aux4Panel.Controls.Add(this.Aux4AutoVfoCheck);
      this.aux4Panel.Controls.Add(this.aux4RateLabel);
      this.aux4Panel.Controls.Add(this.aux4RateUpDown);
      this.aux4Panel.Controls.Add(this.aux4TitleLabel);
      this.aux4Panel.Location = new Point(448, 12);
      this.aux4Panel.Name = StringTable.Get(4282);
      this.aux4Panel.Size = new Size(141, 119);
      this.aux4Panel.TabIndex = 83;
      // 
      // Aux4AutoVfoCheck
      // 
      this.Aux4AutoVfoCheck.AutoSize = true;
      this.Aux4AutoVfoCheck.Location = new Point(23, 34);
      this.Aux4AutoVfoCheck.Name = StringTable.Get(4295);
      this.Aux4AutoVfoCheck.Size = new Size(79, 17);
      this.Aux4AutoVfoCheck.TabIndex = 74;
      this.Aux4AutoVfoCheck.Text = StringTable.Get(4009);
      this.Aux4AutoVfoCheck.UseVisualStyleBackColor = true;
      // 
      // aux4RateLabel
      // 
      this.aux4RateLabel.AutoSize = true;
      this.aux4RateLabel.Location = new Point(43, 62);
      this.aux4RateLabel.Name = StringTable.Get(4334);
      this.aux4RateLabel.Size = new Size(52, 13);
      this.aux4RateLabel.TabIndex = 79;
      this.aux4RateLabel.Text = StringTable.Get(4045);
      // 
      // aux4RateUpDown
      // 
      this.aux4RateUpDown.Location = new Point(40, 81);
      this.aux4RateUpDown.Maximum = new decimal(new int[] {
        2000,
        0,
        0,
        0
        });
      this.aux4RateUpDown.Minimum = new decimal(new int[] {
        500,
        0,
        0,
        0
        });
      this.aux4RateUpDown.Name = StringTable.Get(4347);
      this.aux4RateUpDown.Size = new Size(60, 20);
      this.aux4RateUpDown.TabIndex = 78;
      this.aux4RateUpDown.TextAlign = HorizontalAlignment.Center;
      this.aux4RateUpDown.Value = new decimal(new int[] {
        500,
        0,
        0,
        0
        });
      // 
      // aux4TitleLabel
      // 
      this.aux4TitleLabel.AutoSize = true;
      this.aux4TitleLabel.Font = new Font(StringTable.Get(2360), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.aux4TitleLabel.Location = new Point(18, 9);
      this.aux4TitleLabel.Name = StringTable.Get(4362);
      this.aux4TitleLabel.Size = new Size(112, 16);
      this.aux4TitleLabel.TabIndex = 70;
      this.aux4TitleLabel.Text = StringTable.Get(4375);
      // 
      // infoLabel1
      // 
      this.infoLabel1.AutoSize = true;
      this.infoLabel1.Font = new Font(StringTable.Get(2360), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.infoLabel1.Location = new Point(12, 148);
      this.infoLabel1.Name = StringTable.Get(4404);
      this.infoLabel1.Size = new Size(433, 16);
      this.infoLabel1.TabIndex = 84;
      this.infoLabel1.Text = StringTable.Get(4417);
      // 
      // OkButton
      // 
      this.OkButton.Location = new Point(28, 226);
      this.OkButton.Name = StringTable.Get(4540);
      this.OkButton.Size = new Size(78, 23);
      this.OkButton.TabIndex = 85;
      this.OkButton.Text = StringTable.Get(4551);
      this.OkButton.UseVisualStyleBackColor = true;
      this.OkButton.Click += new EventHandler(this.OkButton_Click);
      // 
      // CancelButton
      // 
      this.CancelButton.Location = new Point(129, 226);
      this.CancelButton.Name = StringTable.Get(4556);
      this.CancelButton.Size = new Size(78, 23);
      this.CancelButton.TabIndex = 86;
      this.CancelButton.Text = StringTable.Get(4575);
      this.CancelButton.UseVisualStyleBackColor = true;
      this.CancelButton.Click += new EventHandler(this.CancelButton_Click);
      // 
      // HelpButton
      // 
      this.HelpButton.Location = new Point(495, 226);
      this.HelpButton.Name = StringTable.Get(4588);
      this.HelpButton.Size = new Size(78, 23);
      this.HelpButton.TabIndex = 87;
      this.HelpButton.Text = StringTable.Get(4603);
      this.HelpButton.UseVisualStyleBackColor = true;
      this.HelpButton.Click += new EventHandler(this.HelpButton_Click);
      // 
      // infoLabel2
      // 
      this.infoLabel2.AutoSize = true;
      this.infoLabel2.Font = new Font(StringTable.Get(2360), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.infoLabel2.Location = new Point(12, 171);
      this.infoLabel2.Name = StringTable.Get(4612);
      this.infoLabel2.Size = new Size(478, 16);
      this.infoLabel2.TabIndex = 88;
      this.infoLabel2.Text = StringTable.Get(4625);
      // 
      // infoLabel3
      // 
      this.infoLabel3.AutoSize = true;
      this.infoLabel3.Font = new Font(StringTable.Get(2360), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.infoLabel3.Location = new Point(12, 197);
      this.infoLabel3.Name = StringTable.Get(4763);
      this.infoLabel3.Size = new Size(384, 16);
      this.infoLabel3.TabIndex = 89;
      this.infoLabel3.Text = StringTable.Get(4778);
      // 
      // AuxAutoVfoForm
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(595, 270);
      this.Controls.Add(this.infoLabel3);
      this.Controls.Add(this.infoLabel2);
      this.Controls.Add(this.HelpButton);
      this.Controls.Add(this.CancelButton);
      this.Controls.Add(this.OkButton);
      this.Controls.Add(this.infoLabel1);
      this.Controls.Add(this.aux4Panel);
      this.Controls.Add(this.aux3Panel);
      this.Controls.Add(this.aux2Panel);
      this.Controls.Add(this.aux1Panel);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.Icon = (Icon)resources.GetObject(StringTable.Get(3884));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = StringTable.Get(4883);
      this.Text = StringTable.Get(4900);
      this.TopMost = true;
      this.FormClosing += new FormClosingEventHandler(this.AuxAutoVfoForm_FormClosing);
      this.Shown += new EventHandler(this.AuxAutoVfoForm_Shown);
      ((ISupportInitialize)this.aux1RateUpDown).EndInit();
      this.aux1Panel.ResumeLayout(false);
      this.aux1Panel.PerformLayout();
      this.aux2Panel.ResumeLayout(false);
      this.aux2Panel.PerformLayout();
      ((ISupportInitialize)this.aux2RateUpDown).EndInit();
      this.aux3Panel.ResumeLayout(false);
      this.aux3Panel.PerformLayout();
      ((ISupportInitialize)this.aux3RateUpDown).EndInit();
      this.aux4Panel.ResumeLayout(false);
      this.aux4Panel.PerformLayout();
      ((ISupportInitialize)this.aux4RateUpDown).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
