/*
 * Shows a transfer-finished dialog and reports which button closed it through Choice, which the
 * caller reads after the dialog closes. Three buttons each set Choice to an Alignment and close
 * the form, while the abort button calls WhatsNewHelper.OpenUrl and leaves the dialog open. When
 * the constructor flag is set, OnLoad hides the question, details and three buttons and shrinks
 * the form so only the top labels and the return button remain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// The button a ChoiceDialog was closed with: Leading (the default, also when the dialog is
    /// simply closed), Centered or Trailing.
    /// </summary>
    public enum Alignment
    {
        Leading,
        Centered,
        Trailing
    }

    public class ChoiceDialog : Form
    {
        /// <summary>
        /// Only read in OnLoad, so the compact layout runs once the designer controls exist.
        /// </summary>
        private readonly Boolean compact;
        private Label introLabel;
        private Label titleLabel;
        private Button returnButton;
        private Button keepButton;
        private Button formatButton;
        private Button abortButton;
        private Label questionLabel;
        private Label detailsLabel;
        private Label doneLabel;
        private Label waitLabel;
        private Label noteLabel;

        public ChoiceDialog() : this(false) {}

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Alignment choice = Alignment.Leading;
        private IContainer components = null;
        public ChoiceDialog(Boolean compact) {
            InitializeComponent();
            this.compact = compact;
        }

        public Alignment Choice {
            get => choice;
            private set => choice = value;
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            if (compact) ApplyCompactLayout();
        }

        private void ApplyCompactLayout() {
            // The same set both hides controls and keeps them out of the height measurement below.
            HashSet<Control> hidden = new HashSet<Control>() {
                doneLabel, detailsLabel,
                questionLabel, abortButton,
                formatButton, keepButton
            };
            SuspendLayout();
            foreach (Control control in hidden) control.Visible = false;
            Int32 bottom = 0;
            // With the unscaled designer sizes, the lowest visible label is noteLabel at
            // 116+28=144, so bottom is 144; margin 18 gives top 162, client height 162+30+18=210,
            // and button x 488-117-18=353.
            foreach (Control control in Controls) {
                if (control == returnButton || hidden.Contains(control)) continue;
                bottom = Math.Max(bottom, control.Bottom);
            }
            Int32 margin = doneLabel.Left, top = bottom + margin;
            // A Top|Left anchor keeps the following resize from moving the button before it is
            // placed.
            returnButton.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            ClientSize = new Size(ClientSize.Width, top + returnButton.Height + margin);
            returnButton.Location = new Point(ClientSize.Width - returnButton.Width - margin, top);
            AcceptButton = returnButton;
            // Escape is left with no button, so closing that way keeps Choice at Leading.
            CancelButton = null;
            ResumeLayout();
        }

        private void AbortButton_Click(Object sender, EventArgs e) {
            WhatsNewHelper.OpenUrl(StringTable.Get(163716));
        }

        private void FormatButton_Click(Object sender, EventArgs e) {
            WhatsNewHelper.OpenUrl(StringTable.Get(163811));
            Choice = Alignment.Centered;
            Close();
        }

        /// <summary>
        /// keepButton also carries DialogResult.Cancel, so under ShowDialog the form closes with
        /// that result as well.
        /// </summary>
        private void KeepButton_Click(Object sender, EventArgs e) {
            Choice = Alignment.Leading;
            Close();
        }

        private void ReturnButton_Click(Object sender, EventArgs e) {
            Choice = Alignment.Trailing;
            Close();
        }

        protected override void Dispose(Boolean disposing) {
            if (disposing && components != null) {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChoiceDialog));
            this.introLabel = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.returnButton = new System.Windows.Forms.Button();
            this.keepButton = new System.Windows.Forms.Button();
            this.formatButton = new System.Windows.Forms.Button();
            this.abortButton = new System.Windows.Forms.Button();
            this.questionLabel = new System.Windows.Forms.Label();
            this.detailsLabel = new System.Windows.Forms.Label();
            this.doneLabel = new System.Windows.Forms.Label();
            this.waitLabel = new System.Windows.Forms.Label();
            this.noteLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // introLabel
            // 
            this.introLabel.Location = new System.Drawing.Point(19, 48);
            this.introLabel.Name = "c36321de4b9ab76974a88de68ba501436";
            this.introLabel.Size = new System.Drawing.Size(431, 40);
            this.introLabel.TabIndex = 22;
            this.introLabel.Text = "Record the audio to disk, if you impatiently skip without practicing your skill w" +
    "ill never improve.";
            // 
            // titleLabel
            // 
            this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.Location = new System.Drawing.Point(18, 20);
            this.titleLabel.Name = "c8bf5ce9c1c89a63b3ccb5752cd897176";
            this.titleLabel.Size = new System.Drawing.Size(432, 28);
            this.titleLabel.TabIndex = 21;
            this.titleLabel.Text = "Transfer Complete";
            // 
            // returnButton
            // 
            this.returnButton.Location = new System.Drawing.Point(352, 343);
            this.returnButton.Name = "c0a7d5fab9515aaf9b861b745009ad14e";
            this.returnButton.Size = new System.Drawing.Size(117, 30);
            this.returnButton.TabIndex = 20;
            this.returnButton.Text = "Return to menu";
            this.returnButton.UseVisualStyleBackColor = true;
            this.returnButton.Click += new System.EventHandler(this.ReturnButton_Click);
            // 
            // keepButton
            // 
            this.keepButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.keepButton.Location = new System.Drawing.Point(242, 343);
            this.keepButton.Name = "ca5b7d513361bcf134d7ffef32efbae48";
            this.keepButton.Size = new System.Drawing.Size(102, 30);
            this.keepButton.TabIndex = 19;
            this.keepButton.Text = "Keep Device";
            this.keepButton.UseVisualStyleBackColor = true;
            this.keepButton.Click += new System.EventHandler(this.KeepButton_Click);
            // 
            // formatButton
            // 
            this.formatButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.formatButton.Location = new System.Drawing.Point(132, 343);
            this.formatButton.Name = "cbdde38e226335457fd4dd1bd57279e8a";
            this.formatButton.Size = new System.Drawing.Size(102, 30);
            this.formatButton.TabIndex = 17;
            this.formatButton.Text = "Format Device";
            this.formatButton.UseVisualStyleBackColor = true;
            this.formatButton.Click += new System.EventHandler(this.FormatButton_Click);
            // 
            // abortButton
            // 
            this.abortButton.Location = new System.Drawing.Point(22, 343);
            this.abortButton.Name = "c289a6741b01a6955434f043393cdc7c2";
            this.abortButton.Size = new System.Drawing.Size(102, 30);
            this.abortButton.TabIndex = 18;
            this.abortButton.Text = "Abort Transfer";
            this.abortButton.UseVisualStyleBackColor = true;
            this.abortButton.Click += new System.EventHandler(this.AbortButton_Click);
            // 
            // questionLabel
            // 
            this.questionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.questionLabel.Location = new System.Drawing.Point(19, 308);
            this.questionLabel.Name = "c39e909ce774763b6609af9b6b06ff109";
            this.questionLabel.Size = new System.Drawing.Size(432, 22);
            this.questionLabel.TabIndex = 16;
            this.questionLabel.Text = "Or you want to wipe the device data?";
            // 
            // detailsLabel
            // 
            this.detailsLabel.Location = new System.Drawing.Point(19, 190);
            this.detailsLabel.Name = "c498dec5dfc8b13b895b80ad744c63813";
            this.detailsLabel.Size = new System.Drawing.Size(431, 109);
            this.detailsLabel.TabIndex = 15;
            this.detailsLabel.Text = resources.GetString("c498dec5dfc8b13b895b80ad744c63813.Text");
            // 
            // doneLabel
            // 
            this.doneLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.doneLabel.Location = new System.Drawing.Point(18, 162);
            this.doneLabel.Name = "c3a1ab806a9a99a24e9c8eccfa3f34f51";
            this.doneLabel.Size = new System.Drawing.Size(432, 28);
            this.doneLabel.TabIndex = 14;
            this.doneLabel.Text = "Select Done when you are finished.";
            // 
            // waitLabel
            // 
            this.waitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.waitLabel.Location = new System.Drawing.Point(18, 88);
            this.waitLabel.Name = "cf6addf88d0b4a0792960654dec839345";
            this.waitLabel.Size = new System.Drawing.Size(432, 28);
            this.waitLabel.TabIndex = 23;
            this.waitLabel.Text = "Wait for all files to copy. See the log window for any errors.";
            // 
            // noteLabel
            // 
            this.noteLabel.Location = new System.Drawing.Point(19, 116);
            this.noteLabel.Name = "c9a671d167d9683728fa6060977f9b126";
            this.noteLabel.Size = new System.Drawing.Size(431, 28);
            this.noteLabel.TabIndex = 24;
            this.noteLabel.Text = "You should do this after each transfer.";
            // 
            // ChoiceDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 389);
            this.Controls.Add(this.noteLabel);
            this.Controls.Add(this.waitLabel);
            this.Controls.Add(this.introLabel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.returnButton);
            this.Controls.Add(this.keepButton);
            this.Controls.Add(this.formatButton);
            this.Controls.Add(this.abortButton);
            this.Controls.Add(this.questionLabel);
            this.Controls.Add(this.detailsLabel);
            this.Controls.Add(this.doneLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "cc66cc16d0345d410e10bf26d8b337f09";
            this.Text = "IcomMemoryTool Transfer Complete";
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

    }
}
