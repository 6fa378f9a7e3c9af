/*
 * Shows a small black tool window with the keyboard tune step size from settings for about one
 * second, then closes itself. Its only control is one label, whose designer text is replaced when
 * the form is first shown.
 */
using System;

namespace RadioControl
{
    public class SplashForm3 : System.Windows.Forms.Form 
    {  
        private System.Windows.Forms.Label stepSizeLabel;
        private System.ComponentModel.IContainer components = null;

        public SplashForm3()
        {
            InitializeComponent();
        }

        private void SplashForm3_Shown(object sender, EventArgs e)
        {
            stepSizeLabel.Text = "Step Size: " + WelveTor.Properties.Settings.Default.KeyboardTuneIncrement;
            // Lets the new label text paint before the UI thread sleeps.
            System.Windows.Forms.Application.DoEvents();
            // Blocks the UI thread, so the form ignores input for this second.
            System.Threading.Thread.Sleep(1000);
            Close();
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
             
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            
            this.stepSizeLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // stepSizeLabel
            // 
            this.stepSizeLabel.AutoSize = true;
            this.stepSizeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stepSizeLabel.ForeColor = System.Drawing.Color.Gold;
            this.stepSizeLabel.Location = new System.Drawing.Point(22, 18);
            this.stepSizeLabel.Name = "label1";
            this.stepSizeLabel.Size = new System.Drawing.Size(170, 16);
            this.stepSizeLabel.TabIndex = 0;
            this.stepSizeLabel.Text = "La Petomatic Blows!";
            // 
            // SplashForm3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(213, 58);
            this.Controls.Add(this.stepSizeLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AEL";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "AEL";
            this.Shown += new System.EventHandler(this.SplashForm3_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
