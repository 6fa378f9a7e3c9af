/*
 * Shows a fixed-size dialog of static setup and troubleshooting text for speech features, closed
 * by its OK button. Opening it clears the Checked state of a control on the given connection form
 * and speaks a prompt. Because KeyPreview is on, Ctrl+S is caught at form level: it turns the
 * saved speech setting on, saves it, announces it and closes the dialog.
 */
using System.Windows.Forms;

namespace RadioControl
{
    public class SpeechSettingsForm : Form
    {
        private Button okButton;
        private Label contactLabel;
        private Label reinstallLabel;
        private Label troubleshootingLabel;
        private Label copyStepLabel;
        private Label debugFilesLabel;
        private Label recognitionHeaderLabel;
        private Label ttsInstructionsLabel;
        private Label ttsEnabledLabel;
        private Label ntpLabel;
        private Label microphoneLabel;
        private Label discordLabel;
        private Label zipFileLabel;
        private Label languagePackLabel;
        private Label downloadStepLabel;
        private Label unzipStepLabel;
        private Label addLanguagesLabel;
        private Label perUserLabel;
        private Label fastestWayLabel;
        private Label continuousLabel;
        private Label notWorkingLabel;
        private Label importantLabel;
        private Label titleLabel;
        private Label frameworkNoticeLabel;
        private Label recognitionExtensionLabel;
        private Label languageSettingsLabel;
        private Label fileInstructionsLabel;
        private Label wantItLabel;
        private Label ctrlSLabel;

        private ConnectionForm connectionForm = null;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The controls exist only after InitializeComponent runs. A null connectionForm throws
        /// here. Any speech already playing is stopped before the prompt is spoken.
        /// </summary>
        public SpeechSettingsForm(ConnectionForm connectionForm)
        {
            InitializeComponent();
            this.connectionForm = connectionForm;
            this.connectionForm.c4f2b0b08e45365f2629142fe1927d717.Checked = false;
            SpeechService.StopSpeaking();
            SpeechService.Speak("Controller_OptionsOk1");
        }
        void SpeechSettingsForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Ctrl+S does anything here. The setting is saved before Close so the change
            // outlasts this dialog.
            if (e.Control && e.KeyCode == Keys.S)
            {
                WelveTor.Properties.Settings.Default.SpeechEnable = true;
                WelveTor.Properties.Settings.Default.Save();
                SpeechService.Speak("Speech_On");
                Close();
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The okButton's DialogResult of OK closes the dialog when it is shown modally, so it
        /// needs no click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new System.Windows.Forms.Button();
            this.contactLabel = new System.Windows.Forms.Label();
            this.reinstallLabel = new System.Windows.Forms.Label();
            this.troubleshootingLabel = new System.Windows.Forms.Label();
            this.copyStepLabel = new System.Windows.Forms.Label();
            this.debugFilesLabel = new System.Windows.Forms.Label();
            this.recognitionHeaderLabel = new System.Windows.Forms.Label();
            this.ttsInstructionsLabel = new System.Windows.Forms.Label();
            this.ttsEnabledLabel = new System.Windows.Forms.Label();
            this.ntpLabel = new System.Windows.Forms.Label();
            this.microphoneLabel = new System.Windows.Forms.Label();
            this.discordLabel = new System.Windows.Forms.Label();
            this.zipFileLabel = new System.Windows.Forms.Label();
            this.languagePackLabel = new System.Windows.Forms.Label();
            this.downloadStepLabel = new System.Windows.Forms.Label();
            this.unzipStepLabel = new System.Windows.Forms.Label();
            this.addLanguagesLabel = new System.Windows.Forms.Label();
            this.perUserLabel = new System.Windows.Forms.Label();
            this.fastestWayLabel = new System.Windows.Forms.Label();
            this.continuousLabel = new System.Windows.Forms.Label();
            this.notWorkingLabel = new System.Windows.Forms.Label();
            this.importantLabel = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.frameworkNoticeLabel = new System.Windows.Forms.Label();
            this.recognitionExtensionLabel = new System.Windows.Forms.Label();
            this.languageSettingsLabel = new System.Windows.Forms.Label();
            this.fileInstructionsLabel = new System.Windows.Forms.Label();
            this.wantItLabel = new System.Windows.Forms.Label();
            this.ctrlSLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // OK
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okButton.Location = new System.Drawing.Point(32, 761);
            this.okButton.Name = "OK";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.contactLabel.AutoSize = true;
            this.contactLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contactLabel.Location = new System.Drawing.Point(42, 660);
            this.contactLabel.Name = "label1";
            this.contactLabel.Size = new System.Drawing.Size(441, 16);
            this.contactLabel.TabIndex = 63;
            this.contactLabel.Text = "If you are still having problems, contact WELVERO at helpdesk@mail.example";
            // 
            // label2
            // 
            this.reinstallLabel.AutoSize = true;
            this.reinstallLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.reinstallLabel.Location = new System.Drawing.Point(42, 640);
            this.reinstallLabel.Name = "label2";
            this.reinstallLabel.Size = new System.Drawing.Size(304, 16);
            this.reinstallLabel.TabIndex = 62;
            this.reinstallLabel.Text = "Try downloading and installing the extension files again.";
            // 
            // label3
            // 
            this.troubleshootingLabel.AutoSize = true;
            this.troubleshootingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.troubleshootingLabel.Location = new System.Drawing.Point(29, 616);
            this.troubleshootingLabel.Name = "label3";
            this.troubleshootingLabel.Size = new System.Drawing.Size(125, 16);
            this.troubleshootingLabel.TabIndex = 61;
            this.troubleshootingLabel.Text = "Troubleshooting:";
            // 
            // label4
            // 
            this.copyStepLabel.AutoSize = true;
            this.copyStepLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.copyStepLabel.Location = new System.Drawing.Point(56, 380);
            this.copyStepLabel.Name = "label4";
            this.copyStepLabel.Size = new System.Drawing.Size(394, 48);
            this.copyStepLabel.TabIndex = 60;
            this.copyStepLabel.Text = "5. Copy the two .dll files to: Libraries folder under the install path\r\n(default i" +
    "nstall path is in C:\\Program Files (x86)\\WelveTor\\)";
            // 
            // label5
            // 
            this.debugFilesLabel.AutoSize = true;
            this.debugFilesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.debugFilesLabel.Location = new System.Drawing.Point(42, 356);
            this.debugFilesLabel.Name = "label5";
            this.debugFilesLabel.Size = new System.Drawing.Size(407, 16);
            this.debugFilesLabel.TabIndex = 59;
            this.debugFilesLabel.Text = "4. You will need the \"debug\" version of these files from Microsoft.";
            // 
            // label6
            // 
            this.recognitionHeaderLabel.AutoSize = true;
            this.recognitionHeaderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recognitionHeaderLabel.Location = new System.Drawing.Point(42, 335);
            this.recognitionHeaderLabel.Name = "label6";
            this.recognitionHeaderLabel.Size = new System.Drawing.Size(238, 16);
            this.recognitionHeaderLabel.TabIndex = 58;
            this.recognitionHeaderLabel.Text = "Speech Recognition Extension:";
            // 
            // label7
            // 
            this.ttsInstructionsLabel.AutoSize = true;
            this.ttsInstructionsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttsInstructionsLabel.Location = new System.Drawing.Point(42, 247);
            this.ttsInstructionsLabel.Name = "label7";
            this.ttsInstructionsLabel.Size = new System.Drawing.Size(318, 16);
            this.ttsInstructionsLabel.TabIndex = 57;
            this.ttsInstructionsLabel.Text = "Text-to-Speech Extension File Installation Instructions";
            // 
            // label8
            // 
            this.ttsEnabledLabel.AutoSize = true;
            this.ttsEnabledLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttsEnabledLabel.Location = new System.Drawing.Point(42, 594);
            this.ttsEnabledLabel.Name = "label8";
            this.ttsEnabledLabel.Size = new System.Drawing.Size(209, 16);
            this.ttsEnabledLabel.TabIndex = 56;
            this.ttsEnabledLabel.Text = "Make sure Windows TTS is enabled.";
            // 
            // label9
            // 
            this.ntpLabel.AutoSize = true;
            this.ntpLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ntpLabel.Location = new System.Drawing.Point(42, 573);
            this.ntpLabel.Name = "label9";
            this.ntpLabel.Size = new System.Drawing.Size(255, 16);
            this.ntpLabel.TabIndex = 55;
            this.ntpLabel.Text = "Make sure the computer has NTP running.";
            // 
            // label10
            // 
            this.microphoneLabel.AutoSize = true;
            this.microphoneLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.microphoneLabel.Location = new System.Drawing.Point(42, 550);
            this.microphoneLabel.Name = "label10";
            this.microphoneLabel.Size = new System.Drawing.Size(261, 16);
            this.microphoneLabel.TabIndex = 54;
            this.microphoneLabel.Text = "Make sure the user has microphone rights.";
            // 
            // label11
            // 
            this.discordLabel.AutoSize = true;
            this.discordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.discordLabel.Location = new System.Drawing.Point(42, 529);
            this.discordLabel.Name = "label11";
            this.discordLabel.Size = new System.Drawing.Size(190, 16);
            this.discordLabel.TabIndex = 53;
            this.discordLabel.Text = "Make sure the Discord is closed.";
            // 
            // label12
            // 
            this.zipFileLabel.AutoSize = true;
            this.zipFileLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zipFileLabel.Location = new System.Drawing.Point(364, 311);
            this.zipFileLabel.Name = "label12";
            this.zipFileLabel.Size = new System.Drawing.Size(56, 16);
            this.zipFileLabel.TabIndex = 52;
            this.zipFileLabel.Text = "ZIP file";
            // 
            // label13
            // 
            this.languagePackLabel.AutoSize = true;
            this.languagePackLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.languagePackLabel.Location = new System.Drawing.Point(327, 291);
            this.languagePackLabel.Name = "label13";
            this.languagePackLabel.Size = new System.Drawing.Size(163, 16);
            this.languagePackLabel.TabIndex = 51;
            this.languagePackLabel.Text = "English Language Pack";
            // 
            // label14
            // 
            this.downloadStepLabel.AutoSize = true;
            this.downloadStepLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.downloadStepLabel.Location = new System.Drawing.Point(78, 291);
            this.downloadStepLabel.Name = "label14";
            this.downloadStepLabel.Size = new System.Drawing.Size(243, 16);
            this.downloadStepLabel.TabIndex = 50;
            this.downloadStepLabel.Text = "2. Download and install the English Language";
            // 
            // label15
            // 
            this.unzipStepLabel.AutoSize = true;
            this.unzipStepLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.unzipStepLabel.Location = new System.Drawing.Point(78, 311);
            this.unzipStepLabel.Name = "label15";
            this.unzipStepLabel.Size = new System.Drawing.Size(280, 16);
            this.unzipStepLabel.TabIndex = 49;
            this.unzipStepLabel.Text = "3. Unzip the file and open the English directory.";
            // 
            // label16
            // 
            this.addLanguagesLabel.AutoSize = true;
            this.addLanguagesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addLanguagesLabel.Location = new System.Drawing.Point(42, 270);
            this.addLanguagesLabel.Name = "label16";
            this.addLanguagesLabel.Size = new System.Drawing.Size(422, 16);
            this.addLanguagesLabel.TabIndex = 48;
            this.addLanguagesLabel.Text = "1. Add both languages to Windows Settings — Time & Language — Language";
            // 
            // label17
            // 
            this.perUserLabel.AutoSize = true;
            this.perUserLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.perUserLabel.Location = new System.Drawing.Point(42, 221);
            this.perUserLabel.Name = "label17";
            this.perUserLabel.Size = new System.Drawing.Size(395, 16);
            this.perUserLabel.TabIndex = 47;
            this.perUserLabel.Text = "You will have to do the following steps once per user account.";
            // 
            // label18
            // 
            this.fastestWayLabel.AutoSize = true;
            this.fastestWayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fastestWayLabel.Location = new System.Drawing.Point(42, 177);
            this.fastestWayLabel.Name = "label18";
            this.fastestWayLabel.Size = new System.Drawing.Size(356, 32);
            this.fastestWayLabel.TabIndex = 46;
            this.fastestWayLabel.Text = "The fastest way to use speech recognition with WelveTor is to locate these fi" +
    "les and copy them to the Libraries folder for each user account that you use:";
            // 
            // label19
            // 
            this.continuousLabel.AutoSize = true;
            this.continuousLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.continuousLabel.Location = new System.Drawing.Point(29, 104);
            this.continuousLabel.Name = "label19";
            this.continuousLabel.Size = new System.Drawing.Size(602, 32);
            this.continuousLabel.TabIndex = 45;
            this.continuousLabel.Text = "These are continuous processes and need to be already running when you open contr" +
    "ol panel, otherwise there are delays powering up, or possible dropouts leading t" +
    "o incomplete commands.";
            // 
            // label20
            // 
            this.notWorkingLabel.AutoSize = true;
            this.notWorkingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.notWorkingLabel.Location = new System.Drawing.Point(29, 501);
            this.notWorkingLabel.Name = "label20";
            this.notWorkingLabel.Size = new System.Drawing.Size(136, 16);
            this.notWorkingLabel.TabIndex = 43;
            this.notWorkingLabel.Text = "If it doesn\'t work...";
            // 
            // label21
            // 
            this.importantLabel.AutoSize = true;
            this.importantLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.importantLabel.Location = new System.Drawing.Point(29, 79);
            this.importantLabel.Name = "label21";
            this.importantLabel.Size = new System.Drawing.Size(100, 16);
            this.importantLabel.TabIndex = 42;
            this.importantLabel.Text = "IMPORTANT:";
            // 
            // label22
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.Location = new System.Drawing.Point(28, 5);
            this.titleLabel.Name = "label22";
            this.titleLabel.Size = new System.Drawing.Size(183, 20);
            this.titleLabel.TabIndex = 41;
            this.titleLabel.Text = "WELVERO Notice from ZENBENIX";
            // 
            // label23
            // 
            this.frameworkNoticeLabel.AutoSize = true;
            this.frameworkNoticeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.frameworkNoticeLabel.Location = new System.Drawing.Point(29, 35);
            this.frameworkNoticeLabel.Name = "label23";
            this.frameworkNoticeLabel.Size = new System.Drawing.Size(541, 32);
            this.frameworkNoticeLabel.TabIndex = 66;
            this.frameworkNoticeLabel.Text = "If you are downloading this version of WelveTor for the first time after ear" +
    "ly-September 2021, Then you will need to upgrade to Microsoft .NET framework 4.8" +
    ".1.";
            // 
            // label24
            // 
            this.recognitionExtensionLabel.AutoSize = true;
            this.recognitionExtensionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recognitionExtensionLabel.Location = new System.Drawing.Point(42, 439);
            this.recognitionExtensionLabel.Name = "label24";
            this.recognitionExtensionLabel.Size = new System.Drawing.Size(217, 16);
            this.recognitionExtensionLabel.TabIndex = 67;
            this.recognitionExtensionLabel.Text = "Speech Recognition Extension";
            // 
            // label25
            // 
            this.languageSettingsLabel.AutoSize = true;
            this.languageSettingsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.languageSettingsLabel.Location = new System.Drawing.Point(56, 459);
            this.languageSettingsLabel.Name = "label25";
            this.languageSettingsLabel.Size = new System.Drawing.Size(463, 32);
            this.languageSettingsLabel.TabIndex = 68;
            this.languageSettingsLabel.Text = "1. Search for \"language settings\" on the Windows Start Menu and install the Engli" +
    "sh language pack.";
            // 
            // label26
            // 
            this.fileInstructionsLabel.AutoSize = true;
            this.fileInstructionsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileInstructionsLabel.Location = new System.Drawing.Point(29, 152);
            this.fileInstructionsLabel.Name = "label26";
            this.fileInstructionsLabel.Size = new System.Drawing.Size(192, 16);
            this.fileInstructionsLabel.TabIndex = 69;
            this.fileInstructionsLabel.Text = "File Installation Instructions";
            // 
            // label27
            // 
            this.wantItLabel.AutoSize = true;
            this.wantItLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wantItLabel.Location = new System.Drawing.Point(29, 686);
            this.wantItLabel.Name = "label27";
            this.wantItLabel.Size = new System.Drawing.Size(183, 16);
            this.wantItLabel.TabIndex = 70;
            this.wantItLabel.Text = "If you want it to do this...";
            // 
            // label28
            // 
            this.ctrlSLabel.AutoSize = true;
            this.ctrlSLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlSLabel.Location = new System.Drawing.Point(42, 710);
            this.ctrlSLabel.Name = "label28";
            this.ctrlSLabel.Size = new System.Drawing.Size(531, 32);
            this.ctrlSLabel.TabIndex = 71;
            this.ctrlSLabel.Text = "Press Ctrl+S. Yes, your computer will talk to you through your Radio Options. All " +
    "commands will be spoken to you.";
            // 
            // AnnouncementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(657, 794);
            this.Controls.Add(this.ctrlSLabel);
            this.Controls.Add(this.wantItLabel);
            this.Controls.Add(this.fileInstructionsLabel);
            this.Controls.Add(this.languageSettingsLabel);
            this.Controls.Add(this.recognitionExtensionLabel);
            this.Controls.Add(this.frameworkNoticeLabel);
            this.Controls.Add(this.contactLabel);
            this.Controls.Add(this.reinstallLabel);
            this.Controls.Add(this.troubleshootingLabel);
            this.Controls.Add(this.copyStepLabel);
            this.Controls.Add(this.debugFilesLabel);
            this.Controls.Add(this.recognitionHeaderLabel);
            this.Controls.Add(this.ttsInstructionsLabel);
            this.Controls.Add(this.ttsEnabledLabel);
            this.Controls.Add(this.ntpLabel);
            this.Controls.Add(this.microphoneLabel);
            this.Controls.Add(this.discordLabel);
            this.Controls.Add(this.zipFileLabel);
            this.Controls.Add(this.languagePackLabel);
            this.Controls.Add(this.downloadStepLabel);
            this.Controls.Add(this.unzipStepLabel);
            this.Controls.Add(this.addLanguagesLabel);
            this.Controls.Add(this.perUserLabel);
            this.Controls.Add(this.fastestWayLabel);
            this.Controls.Add(this.continuousLabel);
            this.Controls.Add(this.notWorkingLabel);
            this.Controls.Add(this.importantLabel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "AnnouncementForm";
            this.Text = "WELVERO Notice from ZENBENIX";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpeechSettingsForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
