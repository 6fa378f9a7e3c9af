/*
 * Two fixed-layout Windows Forms dialogs take their control names, captions and font family by
 * number from StringTable.Get. ConfirmationDialog closes with OK or Cancel from its buttons or
 * keys, while NoticeDialog only shows text.
 */
using System;
using System.Windows.Forms;
namespace RadioControl {
	public class ConfirmationDialog : Form
	{
		Button okButton;
		Button cancelButton;
		Label warningLabel;
		Label detailLabel;
		Label descriptionLabel;
		Label headingLabel;
		Label titleLabel;
		Label footerLabel;
		System.ComponentModel.IContainer components = null;
		public             ConfirmationDialog               (       )
		{
			InitializeComponent(       );
		}
		void OnOkClick(       object  sender, EventArgs    e)
		{
			DialogResult = DialogResult.OK;
			Close(     );
		}
		void OnCancelClick(       object  sender, EventArgs    e)
		{
			DialogResult = DialogResult.Cancel;
			Close(     );
		}
		/// <summary>
		/// KeyPreview, set in InitializeComponent, routes keys here first: C closes with Cancel,
		/// and any other key, Enter or Escape included, closes with OK.
		/// </summary>
		void OnFormKeyDown(       object  sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.C)
			{
				DialogResult = DialogResult.Cancel;
				Close(     );
			}
			else
			{
				DialogResult = DialogResult.OK;
				Close(     );
			}
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
				components.Dispose(     );
			base.Dispose(disposing);
		}
		void               InitializeComponent(       )
		{
			System.ComponentModel.ComponentResourceManager resources 
				= new System.ComponentModel.ComponentResourceManager(typeof(ConfirmationDialog));
			okButton = new System.Windows.Forms.Button();
			cancelButton = new System.Windows.Forms.Button();
			warningLabel = new System.Windows.Forms.Label();
			detailLabel = new System.Windows.Forms.Label();
			descriptionLabel = new System.Windows.Forms.Label();
			headingLabel = new System.Windows.Forms.Label();
			titleLabel = new System.Windows.Forms.Label();
			footerLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// okButton
			// 
			okButton.Location =  new System.Drawing.Point(392, 296);
			okButton.Name =  StringTable.Get(25611);
			okButton.Size =  new System.Drawing.Size(75, 23);
			okButton.TabIndex =  23;
			okButton.Text =  StringTable.Get(11359);
			okButton.UseVisualStyleBackColor =  true;
			okButton.Click += new System.EventHandler(OnOkClick);
			// 
			// cancelButton
			// 
			cancelButton.Location =  new System.Drawing.Point(44, 296);
			cancelButton.Name =  StringTable.Get(25626);
			cancelButton.Size =  new System.Drawing.Size(75, 23);
			cancelButton.TabIndex =  22;
			cancelButton.Text =  StringTable.Get(25649);
			cancelButton.UseVisualStyleBackColor =  true;
			cancelButton.Click += new System.EventHandler(OnCancelClick);
			// 
			// warningLabel
			// 
			warningLabel.AutoSize =  true;
			warningLabel.Font =  new System.Drawing.Font(StringTable.Get(2360),  9.75F,  System.Drawing.FontStyle.Bold
            						,   System.Drawing.GraphicsUnit.Point,  	0);
			warningLabel.Location =  new System.Drawing.Point(51, 185);
			warningLabel.Name =  StringTable.Get(4612);
			warningLabel.Size =  new System.Drawing.Size(429, 48);
			warningLabel.TabIndex =  20;
			warningLabel.Text =  StringTable.Get(25666);
			// 
			// detailLabel
			// 
			detailLabel.AutoSize =  true;
			detailLabel.Font =  new System.Drawing.Font(StringTable.Get(2360),  9.75F,  System.Drawing.FontStyle.Regular
            						,   System.Drawing.GraphicsUnit.Point,  	0);
			detailLabel.Location =  new System.Drawing.Point(57, 139);
			detailLabel.Name =  StringTable.Get(4404);
			detailLabel.Size =  new System.Drawing.Size(384, 32);
			detailLabel.TabIndex =  19;
			detailLabel.Text =  StringTable.Get(25942);
			// 
			// descriptionLabel
			// 
			descriptionLabel.AutoSize =  true;
			descriptionLabel.Font =  new System.Drawing.Font(StringTable.Get(2360),  9.75F,  System.Drawing.FontStyle.Regular
            						,   System.Drawing.GraphicsUnit.Point,  	0);
			descriptionLabel.Location =  new System.Drawing.Point(57, 78);
			descriptionLabel.Name =  StringTable.Get(4212);
			descriptionLabel.Size =  new System.Drawing.Size(410, 48);
			descriptionLabel.TabIndex =  15;
			descriptionLabel.Text =  StringTable.Get(26116);
			// 
			// headingLabel
			// 
			headingLabel.AutoSize =  true;
			headingLabel.Font =  new System.Drawing.Font(StringTable.Get(2360),  9.75F,  System.Drawing.FontStyle.Bold
            						,   System.Drawing.GraphicsUnit.Point,  	0);
			headingLabel.Location =  new System.Drawing.Point(51, 52);
			headingLabel.Name =  StringTable.Get(2484);
			headingLabel.Size =  new System.Drawing.Size(369, 16);
			headingLabel.TabIndex =  13;
			headingLabel.Text =  StringTable.Get(26448);
			// 
			// titleLabel
			// 
			titleLabel.AutoSize =  true;
			titleLabel.Font =  new System.Drawing.Font(StringTable.Get(2360),  12F,  System.Drawing.FontStyle.Bold
            						,   System.Drawing.GraphicsUnit.Point,  	0);
			titleLabel.Location =  new System.Drawing.Point(21, 20);
			titleLabel.Name =  StringTable.Get(2593);
			titleLabel.Size =  new System.Drawing.Size(352, 20);
			titleLabel.TabIndex =  12;
			titleLabel.Text =  StringTable.Get(26557);
			// 
			// footerLabel
			// 
			footerLabel.AutoSize =  true;
			footerLabel.Font =  new System.Drawing.Font(StringTable.Get(2360),  9.75F,  System.Drawing.FontStyle.Regular
            						,   System.Drawing.GraphicsUnit.Point,  	0);
			footerLabel.Location =  new System.Drawing.Point(57, 249);
			footerLabel.Name =  StringTable.Get(4763);
			footerLabel.Size =  new System.Drawing.Size(402, 32);
			footerLabel.TabIndex =  21;
			footerLabel.Text =  StringTable.Get(26642);
			// 
			// this
			// 
			this.AutoScaleDimensions =  new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode =  System.Windows.Forms.AutoScaleMode.Font;
			ClientSize =  new System.Drawing.Size(502, 335);
			this.Controls.Add(okButton);
			this.Controls.Add(cancelButton);
			this.Controls.Add(footerLabel);
			this.Controls.Add(warningLabel);
			this.Controls.Add(detailLabel);
			this.Controls.Add(descriptionLabel);
			this.Controls.Add(headingLabel);
			this.Controls.Add(titleLabel);
			FormBorderStyle =  System.Windows.Forms.FormBorderStyle.FixedSingle;
			Icon =  (System.Drawing.Icon)resources.GetObject(StringTable.Get(3884));
			KeyPreview =  true;
			MaximizeBox =  false;
			MinimizeBox =  false;
			this.Name =  StringTable.Get(26834);
			this.Text =  StringTable.Get(26869);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(OnFormKeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
	/// <summary>
	/// Has no buttons, so nothing here sets DialogResult; its body text comes from form resources,
	/// not StringTable.
	/// </summary>
	public class NoticeDialog : Form
	{
		Label footerLabel;
		Label warningLabel;
		Label bodyLabel;
		Label headingLabel;
		System.ComponentModel.IContainer components = null;
		public             NoticeDialog               (       )
		{
			InitializeComponent(       );
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
				components.Dispose(     );
			base.Dispose(disposing);
		}
		void               InitializeComponent(       )
		{
			System.ComponentModel.ComponentResourceManager resources 
				= new System.ComponentModel.ComponentResourceManager(typeof(NoticeDialog));
			footerLabel = new System.Windows.Forms.Label();
			warningLabel = new System.Windows.Forms.Label();
			bodyLabel = new System.Windows.Forms.Label();
			headingLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// footerLabel
			// 
			footerLabel.AutoSize =  true;
			footerLabel.Font =  new System.Drawing.Font(StringTable.Get(2360),  9.75F,  System.Drawing.FontStyle.Regular
           																			,   System.Drawing.GraphicsUnit.Point,  	0);
			footerLabel.Location =  new System.Drawing.Point(182, 315);
			footerLabel.Name =  StringTable.Get(4763);
			footerLabel.Size =  new System.Drawing.Size(439, 32);
			footerLabel.TabIndex =  13;
			footerLabel.Text =  StringTable.Get(26904);
			// 
			// warningLabel
			// 
			warningLabel.AutoSize =  true;
			warningLabel.Font =  new System.Drawing.Font(StringTable.Get(2360),  9.75F,  System.Drawing.FontStyle.Bold
           																			,   System.Drawing.GraphicsUnit.Point,  	0);
			warningLabel.Location =  new System.Drawing.Point(179, 257);
			warningLabel.Name =  StringTable.Get(4612);
			warningLabel.Size =  new System.Drawing.Size(438, 48);
			warningLabel.TabIndex =  12;
			warningLabel.Text =  StringTable.Get(27152);
			// 
			// bodyLabel
			// 
			bodyLabel.AutoSize =  true;
			bodyLabel.Font =  new System.Drawing.Font(StringTable.Get(2360),  9.75F,  System.Drawing.FontStyle.Regular
           																			,   System.Drawing.GraphicsUnit.Point,  	0);
			bodyLabel.Location =  new System.Drawing.Point(182, 138);
			bodyLabel.Name =  StringTable.Get(4334);
			bodyLabel.Size =  new System.Drawing.Size(415, 112);
			bodyLabel.TabIndex =  11;
			bodyLabel.Text =  resources.GetString(StringTable.Get(5445));
			// 
			// headingLabel
			// 
			headingLabel.AutoSize =  true;
			headingLabel.Font =  new System.Drawing.Font(StringTable.Get(2360),  9.75F,  System.Drawing.FontStyle.Bold
           																			,   System.Drawing.GraphicsUnit.Point,  	0);
			headingLabel.Location =  new System.Drawing.Point(179, 104);
			headingLabel.Name =  StringTable.Get(4240);
			headingLabel.Size =  new System.Drawing.Size(416, 16);
			headingLabel.TabIndex =  10;
			headingLabel.Text =  StringTable.Get(27426);
			// 
			// this
			// 
			this.AutoScaleDimensions =  new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode =  System.Windows.Forms.AutoScaleMode.Font;
			ClientSize =  new System.Drawing.Size(800, 450);
			this.Controls.Add(footerLabel);
			this.Controls.Add(warningLabel);
			this.Controls.Add(bodyLabel);
			this.Controls.Add(headingLabel);
			this.Name =  StringTable.Get(27543);
			this.Text =  StringTable.Get(27543);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
