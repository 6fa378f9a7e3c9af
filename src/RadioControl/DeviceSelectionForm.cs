/*
 * Lets the user pick one FTDI D3XX device for the owning MainForm7. When the dialog is first shown
 * it lists the attached devices, adds two combo box entries for each device and preselects the
 * first. OK copies the text after the first colon of the chosen entry into the owner's
 * ftdiSerialNumber and closes with OK, while any listing failure shows a message and closes with
 * Abort. Closing is refused until one of those two paths sets deviceChosen.
 */
using FTD3XX_NET;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RadioControl
{
    public class DeviceSelectionForm
      : Form
    {
        private MainForm7 mainForm;
        private List<FTD3XX_NET.FTDI.FT_DEVICE_INFO> deviceList;
        private Label titleLabel;
        private Button okButton;
        private ComboBox deviceComboBox;
        private FTD3XX_NET.FTDI.FT_STATUS ftStatus = FTD3XX_NET.FTDI.FT_STATUS.FT_OK;
        private FTDI ftdi = new FTDI();
        /// <summary>
        /// FormClosing checks this gate, and only the OK and failure paths set it, so every other
        /// attempt to close is cancelled.
        /// </summary>
        private bool deviceChosen = false;
        private IContainer components = null;

        public DeviceSelectionForm(MainForm7 owner)
        {
            this.InitializeComponent();
            this.mainForm = owner;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // With nothing selected the click is ignored and the dialog stays open.
            if (this.deviceComboBox.SelectedItem == null)
            {
                return;
            }
            string selected = this.deviceComboBox.SelectedItem.ToString();
            // For an entry "Name:1234" this stores "1234"; with no colon IndexOf returns -1, so
            // the whole entry is stored.
            this.mainForm.ftdiSerialNumber = selected.Substring(selected.IndexOf(':') + 1);
            this.DialogResult = DialogResult.OK;
            this.deviceChosen = true;
            this.Close();
        }

        private void DeviceSelectionForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // On a non-OK status the failure message is shown and the dialog closes with
                // Abort.
                this.ftStatus = this.ftdi.GetDeviceInfoList(out this.deviceList);
                if (this.ftStatus != FTD3XX_NET.FTDI.FT_STATUS.FT_OK)
                {
                    MessageBox.Show(StringTable.Get(34796));
                    this.DialogResult = DialogResult.Abort;
                    this.deviceChosen = true;
                    this.Close();
                    return;
                }
                foreach (FTD3XX_NET.FTDI.FT_DEVICE_INFO deviceInfo in this.deviceList)
                {
                    string serialNumber = this.ftdi.GetSerialNumber(deviceInfo);
                    string description = this.ftdi.GetDescription(deviceInfo);
                    this.deviceComboBox.Items.Add(description + StringTable.Get(17618) + serialNumber);
                    this.deviceComboBox.Items.Add(description + StringTable.Get(34791));
                }
                // With an empty device list this throws ArgumentOutOfRangeException, which the
                // catch below turns into the failure message and Abort.
                this.deviceComboBox.SelectedIndex = 0;
            }
            catch (Exception)
            {
                MessageBox.Show(StringTable.Get(34796));
                this.DialogResult = DialogResult.Abort;
                this.deviceChosen = true;
                this.Close();
            }
        }

        private void DeviceSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.deviceChosen)
            {
                e.Cancel = true;
            }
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
            this.titleLabel = new Label();
            this.okButton = new Button();
            this.deviceComboBox = new ComboBox();
            this.SuspendLayout();
            // titleLabel
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new Font(StringTable.Get(2360), 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.titleLabel.ForeColor = Color.Gold;
            this.titleLabel.Location = new Point(24, 25);
            this.titleLabel.Name = StringTable.Get(2593);
            this.titleLabel.Size = new Size(228, 24);
            this.titleLabel.TabIndex = 2;
            this.titleLabel.Text = StringTable.Get(34958);
            // okButton
            this.okButton.Location = new Point(28, 116);
            this.okButton.Name = StringTable.Get(4540);
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = StringTable.Get(5820);
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // deviceComboBox
            this.deviceComboBox.FormattingEnabled = true;
            this.deviceComboBox.Location = new Point(39, 66);
            this.deviceComboBox.Name = StringTable.Get(35007);
            this.deviceComboBox.Size = new Size(273, 21);
            this.deviceComboBox.TabIndex = 6;
            // DeviceSelectionForm
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(340, 158);
            this.Controls.Add(this.deviceComboBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.titleLabel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = StringTable.Get(35026);
            this.Text = StringTable.Get(35073);
            this.FormClosing += new FormClosingEventHandler(this.DeviceSelectionForm_FormClosing);
            this.Shown += new EventHandler(this.DeviceSelectionForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
