using System.ComponentModel;
using System.Drawing;
using System.ServiceProcess;
using System.Windows.Forms;
 
 
namespace WelveTor
{
    public partial class Form2 : Form
    {

        //=======================================================================
        //====================== SETTINGS FORM  =================================
        //======================================================================


        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            // 
            // label168
            // 
            this.label168.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label168.Location = new System.Drawing.Point(8, 77);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(60, 16);
            this.label168.TabIndex = 128;
            this.label168.Text = "Pwr (%)";
            // 
            // pwr160LimitNUP
            // 
            this.pwr160LimitNUP.Location = new System.Drawing.Point(70, 77);
            this.pwr160LimitNUP.Name = "pwr160LimitNUP";
            this.pwr160LimitNUP.Size = new System.Drawing.Size(48, 20);
            this.pwr160LimitNUP.TabIndex = 127;
            this.pwr160LimitNUP.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label162
            // 
            this.label162.AutoSize = true;
            this.label162.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label162.Location = new System.Drawing.Point(656, 48);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(28, 16);
            this.label162.TabIndex = 126;
            this.label162.Text = "4m";
            // 
            // label163
            // 
            this.label163.AutoSize = true;
            this.label163.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label163.Location = new System.Drawing.Point(606, 48);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size(28, 16);
            this.label163.TabIndex = 125;
            this.label163.Text = "6m";
            // 
            // label164
            // 
            this.label164.AutoSize = true;
            this.label164.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label164.Location = new System.Drawing.Point(549, 48);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(36, 16);
            this.label164.TabIndex = 124;
            this.label164.Text = "10m";
            // 
            // label165
            // 
            this.label165.AutoSize = true;
            this.label165.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label165.Location = new System.Drawing.Point(496, 48);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(36, 16);
            this.label165.TabIndex = 123;
            this.label165.Text = "12m";
            // 
            // label166
            // 
            this.label166.AutoSize = true;
            this.label166.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label166.Location = new System.Drawing.Point(443, 48);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(36, 16);
            this.label166.TabIndex = 122;
            this.label166.Text = "15m";
            // 
            // label167
            // 
            this.label167.AutoSize = true;
            this.label167.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label167.Location = new System.Drawing.Point(392, 48);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size(36, 16);
            this.label167.TabIndex = 121;
            this.label167.Text = "17m";
            // 
            // label161
            // 
            this.label161.AutoSize = true;
            this.label161.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label161.Location = new System.Drawing.Point(339, 48);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(36, 16);
            this.label161.TabIndex = 120;
            this.label161.Text = "20m";
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label148.Location = new System.Drawing.Point(285, 48);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(36, 16);
            this.label148.TabIndex = 119;
            this.label148.Text = "30m";
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label141.Location = new System.Drawing.Point(232, 48);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(36, 16);
            this.label141.TabIndex = 118;
            this.label141.Text = "40m";
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label139.Location = new System.Drawing.Point(181, 48);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(36, 16);
            this.label139.TabIndex = 117;
            this.label139.Text = "60m";
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label138.Location = new System.Drawing.Point(131, 48);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(36, 16);
            this.label138.TabIndex = 116;
            this.label138.Text = "80m";
            // 
            // label137
            // 
            this.label137.AutoSize = true;
            this.label137.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label137.Location = new System.Drawing.Point(70, 48);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(44, 16);
            this.label137.TabIndex = 115;
            this.label137.Text = "160m";
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label136.Location = new System.Drawing.Point(24, 48);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(44, 16);
            this.label136.TabIndex = 114;
            this.label136.Text = "Band";
            // 
            // openHRDFileDialog
            // 
            this.openHRDFileDialog.Filter = "|*.exe|Batch files|*.bat";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 250;
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 250;
            this.toolTip1.ReshowDelay = 50;
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(758, 597);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.saveSettingsBTN);
            this.Controls.Add(this.settingsCancelBTN);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "WelveTor Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form2_FormClosing);
            this.tabPage5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tv2mmHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv2mmLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv1mmHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv1mmLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv2mmAnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv1mmAnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv2mmRf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv1mmRf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv2mmRadioKhz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv1mmRadioKhz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv24High)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv24Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv24Ant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv24Rf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv24RadioKhz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv47High)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv47Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv3High)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv3Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv76High)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv76Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv6cmHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv6cmLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv13High)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv13Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv9High)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv9Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv23High)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv23Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv2High)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv2Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv70High)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv70Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv4High)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv4Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv630High)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv630Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv6High)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv6Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv2200High)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv2200Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv630Ant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv6Ant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv4Ant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv2Ant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv70Ant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv23Ant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv13Ant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv9Ant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv6cmAnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv3Ant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv47Ant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv76Ant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv2200Ant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv630Rf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv6Rf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv4Rf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv2Rf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv70Rf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv23Rf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv13Rf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv9Rf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv6cmRf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv3Rf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv47Rf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv76Rf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv2200Rf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv3RadioKhz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv47RadioKhz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv76RadioKhz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv6cmRadioKhz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv9RadioKhz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv13RadioKhz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv23RadioKhz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv4RadioKhz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv2RadioKhz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv70RadioKhz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv630RadioKhz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv6RadioKhz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tv2200RadioKhz)).EndInit();
            this.tabPage7.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pwr10LimitNUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pwr6LimitNUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pwr4LimitNUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pwr12LimitNUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pwr20LimitNUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pwr17LimitNUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pwr15LimitNUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pwr30LimitNUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pwr80LimitNUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pwr60LimitNUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pwr40LimitNUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pwr160LimitNUP)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
