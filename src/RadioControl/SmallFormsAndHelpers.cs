/*
 * Extension methods wrap the Win32 LockWindowUpdate call to freeze and then release painting of a
 * control's window, with SuspendRedraw and ResumeRedraw doing so only on NT-family Windows.
 * DocumentViewerForm shows read-only text loaded from its resources, can bold fixed character
 * ranges of it, and notifies its owner when closing. ReferenceLevelForm restores its position and
 * level from application settings, pushes the negated level and a checkbox state into its owner,
 * and writes position and level back to the settings on close. UdpReporter takes an address and
 * port from settings, then each report builds one ASCII text message and sends it as a single
 * datagram.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RadioControl
{
    public static partial class WindowUpdateExtensions
    {
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        public static extern bool LockWindowUpdate(IntPtr handle);

        /// <summary>
        /// Win32 keeps at most one window locked at a time, so each call should be paired with
        /// EndUpdate before locking another control; reading Handle creates the window handle if it
        /// does not exist yet.
        /// </summary>
        public static void BeginUpdate(this Control control)
        {
            LockWindowUpdate(control.Handle);
        }

        /// <summary>
        /// Passing a zero handle releases whichever window is currently locked, not specifically
        /// this control.
        /// </summary>
        public static void EndUpdate(this Control control)
        {
            bool result = LockWindowUpdate(IntPtr.Zero);
        }

        public static void SuspendRedraw(this Control target)
        {
            // user32 is there on Windows only; under Mono the terminal goes on without the lock.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) LockWindowUpdate(target.Handle);
        }

        public static void ResumeRedraw(this Control target)
        {
            // Uses the same platform test as SuspendRedraw, so the unlock call is made only where
            // a lock could have been taken.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) LockWindowUpdate(IntPtr.Zero);
        }
    }

    public class DocumentViewerForm : System.Windows.Forms.Form
    {
        public DocumentViewerForm(MainForm9 owner)
        {
            InitializeComponent();
            // The owner is kept for the closing handler, which calls back into it.
            mainForm = owner;
        }

        private void DocumentViewerForm_FormClosing(
            object sender,
            FormClosingEventArgs e
        )
        {
            // The owner is told each time closing begins, so it can react to the viewer going
            // away.
            mainForm.OnHelpClosed();
        }

        private void DocumentViewerForm_Load(object sender, EventArgs e)
        {
            // Offsets are character positions in the resource text, so any change to that text
            // shifts every range below and they must be updated with it; baseFont is read from the
            // first selection before any font is changed.
            richTextBox.Select(0, 30);
            System.Drawing.Font baseFont = richTextBox.SelectionFont;
            richTextBox.SelectionFont = new System.Drawing.Font(StringTable.Get(1237), 14, System.Drawing.FontStyle.Bold);

            richTextBox.Select(440, 8);
            richTextBox.SelectionFont = new System.Drawing.Font(StringTable.Get(1237), 12, System.Drawing.FontStyle.Bold);

            richTextBox.Select(693, 4);
            // Bolding baseFont keeps the body family and size, unlike the ranges that get a
            // table-named font at 12 points.
            richTextBox.SelectionFont = new System.Drawing.Font(baseFont, System.Drawing.FontStyle.Bold);

            richTextBox.Select(1036, 11);
            richTextBox.SelectionFont = new System.Drawing.Font(StringTable.Get(1237), 12, System.Drawing.FontStyle.Bold);

            richTextBox.Select(1323, 8);
            richTextBox.SelectionFont = new System.Drawing.Font(StringTable.Get(1237), 12, System.Drawing.FontStyle.Bold);

            richTextBox.Select(1861, 7);
            richTextBox.SelectionFont = new System.Drawing.Font(baseFont, System.Drawing.FontStyle.Bold);

            richTextBox.Select(1925, 8);
            richTextBox.SelectionFont = new System.Drawing.Font(baseFont, System.Drawing.FontStyle.Bold);

            richTextBox.Select(1990, 11);
            richTextBox.SelectionFont = new System.Drawing.Font(baseFont, System.Drawing.FontStyle.Bold);

            richTextBox.Select(2197, 11);
            richTextBox.SelectionFont = new System.Drawing.Font(baseFont, System.Drawing.FontStyle.Bold);

            richTextBox.Select(2311, 8);
            richTextBox.SelectionFont = new System.Drawing.Font(baseFont, System.Drawing.FontStyle.Bold);

            richTextBox.Select(2360, 8);
            richTextBox.SelectionFont = new System.Drawing.Font(baseFont, System.Drawing.FontStyle.Bold);

            richTextBox.Select(2532, 15);
            richTextBox.SelectionFont = new System.Drawing.Font(baseFont, System.Drawing.FontStyle.Bold);

            // Collapses the selection to the start so no text stays highlighted and the caret sits
            // at the top.
            richTextBox.Select(0, 0);
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentViewerForm));
            printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            richTextBox = new System.Windows.Forms.RichTextBox();
            SuspendLayout();
            // 
            // printPreviewDialog
            // 
            printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            printPreviewDialog.Enabled = true;
            printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(178573))));
            printPreviewDialog.Name = StringTable.Get(178622);
            printPreviewDialog.Visible = false;
            // 
            // richTextBox
            // 
            richTextBox.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            richTextBox.Location = new System.Drawing.Point(36, 20);
            richTextBox.Name = StringTable.Get(178661);
            richTextBox.ReadOnly = true;
            richTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            richTextBox.Size = new System.Drawing.Size(561, 621);
            richTextBox.TabIndex = 2;
            richTextBox.Text = resources.GetString(StringTable.Get(178686));
            // 
            // DocumentViewerForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(633, 670);
            Controls.Add(richTextBox);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(3884))));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.Get(178721);
            Text = StringTable.Get(178746);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(DocumentViewerForm_FormClosing);
            ResumeLayout(false);
        }


        #endregion

        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;

        private System.Windows.Forms.RichTextBox richTextBox;

        private MainForm9 mainForm = null;

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private IContainer components = null;
    }

    public class ReferenceLevelForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel mainPanel;

        private System.Windows.Forms.Label levelLabel;

        private System.Windows.Forms.NumericUpDown levelUpDown;

        /// <summary>
        /// Public so the owning form can read or set the box directly.
        /// </summary>
        public System.Windows.Forms.CheckBox ReferenceCheckBox;

        private System.Windows.Forms.Label titleLabel;

        public ReferenceLevelForm(MainForm7 owner)
        {
            InitializeComponent();
            mainForm = owner;
        }

        private void ReferenceLevelForm_Load(object sender, EventArgs e)
        {
            // Position saved by the closing handler is reused here, so the window reopens where it
            // was last closed.
            int x = WelveTor.Properties.Settings.Default.UDP_FormStartPositionX;
            int y = WelveTor.Properties.Settings.Default.UDP_FormStartPositionY;
            System.Drawing.Point location = new System.Drawing.Point(x, y);
            Location = location;
            this.Text = WelveTor.Properties.Settings.Default.UDP_StreamName;
            // Setting Checked in code does not raise Click, so this only mirrors the owner's flag
            // without pushing it back.
            ReferenceCheckBox.Checked = mainForm.isLogScale;
            // The designer limits the box to -80 through 0, so a saved level outside that range
            // throws here.
            levelUpDown.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.UDP_ReferenceLevel);
            // Set directly as well because ValueChanged does not fire when the saved level equals
            // the current value, for example the designer default -30, which gives 30.
            mainForm.selectedChannel = WelveTor.Properties.Settings.Default.UDP_ReferenceLevel * -1;
        }

        private void ReferenceLevelForm_FormClosing(
            object sender,
            FormClosingEventArgs e
        )
        {
            WelveTor.Properties.Settings.Default.UDP_FormStartPositionX = Location.X;
            WelveTor.Properties.Settings.Default.UDP_FormStartPositionY = Location.Y;

            // Closing this form always clears the owner's mute flag.
            mainForm.isMuted = false;
            WelveTor.Properties.Settings.Default.UDP_ReferenceLevel = Convert.ToInt32(levelUpDown.Value);
            // Save persists every changed setting, including the position and level written just
            // above.
            WelveTor.Properties.Settings.Default.Save();
        }

        private void ReferenceCheckBox_Click(object sender, EventArgs e)
        {
            // Keeps the owner's flag and its ExtraCheckBox in step with this box.
            if (ReferenceCheckBox.Checked)
            {
                mainForm.isLogScale = true;
                mainForm.ExtraCheckBox.Checked = true;
            }
            else
            {
                mainForm.isLogScale = false;
                mainForm.ExtraCheckBox.Checked = false;
            }
        }

        private void levelUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Negates the level into a non-negative number, so -45 becomes 45 and the full range
            // -80..0 maps to 80..0.
            mainForm.selectedChannel = Convert.ToInt32(levelUpDown.Value) * -1;
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            mainPanel = new System.Windows.Forms.Panel();
            levelLabel = new System.Windows.Forms.Label();
            levelUpDown = new System.Windows.Forms.NumericUpDown();
            ReferenceCheckBox = new System.Windows.Forms.CheckBox();
            titleLabel = new System.Windows.Forms.Label();
            mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)levelUpDown).BeginInit();
            SuspendLayout();
            // 
            // mainPanel
            // 
            mainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            mainPanel.Controls.Add(levelLabel);
            mainPanel.Controls.Add(levelUpDown);
            mainPanel.Controls.Add(ReferenceCheckBox);
            mainPanel.Controls.Add(titleLabel);
            mainPanel.Location = new System.Drawing.Point(-3, -2);
            mainPanel.Name = StringTable.Get(10802);
            mainPanel.Size = new System.Drawing.Size(232, 63);
            mainPanel.TabIndex = 56;
            // 
            // levelLabel
            // 
            levelLabel.AutoSize = true;
            levelLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            levelLabel.ForeColor = System.Drawing.Color.Gainsboro;
            levelLabel.Location = new System.Drawing.Point(89, 32);
            levelLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            levelLabel.Name = StringTable.Get(74986);
            levelLabel.Size = new System.Drawing.Size(66, 13);
            levelLabel.TabIndex = 52;
            levelLabel.Text = StringTable.Get(151425);
            // 
            // levelUpDown
            // 
            levelUpDown.Location = new System.Drawing.Point(165, 30);
            levelUpDown.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            levelUpDown.Minimum = new decimal(new int[] { 80, 0, 0, -2147483648 });
            levelUpDown.Name = StringTable.Get(151446);
            levelUpDown.Size = new System.Drawing.Size(56, 20);
            levelUpDown.TabIndex = 51;
            levelUpDown.Value = new decimal(new int[] { 30, 0, 0, -2147483648 });
            levelUpDown.ValueChanged += new System.EventHandler(levelUpDown_ValueChanged);
            // 
            // ReferenceCheckBox
            // 
            ReferenceCheckBox.AutoSize = true;
            ReferenceCheckBox.Font = new System.Drawing.Font(StringTable.Get(2360), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ReferenceCheckBox.ForeColor = System.Drawing.Color.Gainsboro;
            ReferenceCheckBox.Location = new System.Drawing.Point(19, 31);
            ReferenceCheckBox.Name = StringTable.Get(151489);
            ReferenceCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            ReferenceCheckBox.Size = new System.Drawing.Size(65, 17);
            ReferenceCheckBox.TabIndex = 50;
            ReferenceCheckBox.Text = StringTable.Get(135067);
            ReferenceCheckBox.UseVisualStyleBackColor = true;
            ReferenceCheckBox.Click += new System.EventHandler(ReferenceCheckBox_Click);
            // 
            // titleLabel
            // 
            titleLabel.AutoSize = true;
            titleLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            titleLabel.ForeColor = System.Drawing.Color.Gold;
            titleLabel.Location = new System.Drawing.Point(15, 7);
            titleLabel.Name = StringTable.Get(74971);
            titleLabel.Size = new System.Drawing.Size(184, 16);
            titleLabel.TabIndex = 49;
            titleLabel.Text = StringTable.Get(151532);
            // 
            // ReferenceLevelForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Black;
            ClientSize = new System.Drawing.Size(226, 59);
            Controls.Add(mainPanel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = StringTable.Get(151577);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(ReferenceLevelForm_FormClosing);
            Load += new System.EventHandler(ReferenceLevelForm_Load);
            mainPanel.ResumeLayout(false);
            mainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)levelUpDown).EndInit();
            ResumeLayout(false);
        }


        #endregion

        private MainForm7 mainForm = null;

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private IContainer components = null;
    }

    /// <summary>
    /// Holds the destination between calls; Configure must run before SendReport, otherwise the
    /// address is null and the send fails silently.
    /// </summary>
    internal class UdpReporter
    {
		private string message;
		private string streamName;
		private int port;
		private System.Net.IPAddress ipAddress;
		private System.Net.Sockets.UdpClient udpClient;
		private string formatTag = StringTable.Get(18471);

        public UdpReporter()
        {
        }

		/// <summary>
		/// The address is parsed first, so a malformed setting throws before port and name are
		/// assigned and all three keep their earlier values.
		/// </summary>
		public void Configure(string name)
        {
            try
            {
                ipAddress = System.Net.IPAddress.Parse(WelveTor.Properties.Settings.Default.UDP_IPAddress);
                port = WelveTor.Properties.Settings.Default.UDP_Port;
                streamName = name;
            }
            catch (System.Exception)
            {
            }
        }

		public void SendReport(string firstField, string secondField, string pointCount, int offset, double[] values)
        {
            string formattedValues = "";
            // Each report closes the previous client and opens a new one, so a reporter holds at
            // most one socket.
            if (udpClient != null)
            {
                udpClient.Close();
            }
            udpClient = new System.Net.Sockets.UdpClient();
            udpClient.Client.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.ReuseAddress, true);

            // The header interleaves table strings with the stream name, both fields, the format
            // tag and the point count, and the formatted values follow it.
            message = StringTable.Get(178773) + streamName + StringTable.Get(178882) + firstField +
            StringTable.Get(178935) + secondField + StringTable.Get(179016) + formatTag + StringTable.Get(179089) + pointCount + StringTable.Get(179146);

            formattedValues = FormatValues(values, pointCount, offset);
            message = message + formattedValues + StringTable.Get(179199);

            try
            {
                // Connect fixes the default remote end that Send uses; failures in connecting or
                // sending are swallowed, and ASCII encoding turns any non-ASCII character into a
                // question mark.
                udpClient.Connect(ipAddress, port);
                byte[] data = System.Text.Encoding.ASCII.GetBytes(message);
                int bytesSent = udpClient.Send(data, data.Length);
            }
            catch (System.Exception)
            {
            }
        }

		/// <summary>
		/// Each value is rounded by Convert.ToInt32, ties to even, then reduced by offset and
		/// joined with a separator that has no trailing copy; {10.4, 20.6, 30.5} with count 3 and
		/// offset 5 gives 5, 16 and 25.
		/// </summary>
		private string FormatValues(double[] values, string pointCount, int offset)
        {
            string result = "";
            int count = System.Convert.ToInt32(pointCount);

            // The count must not exceed values.Length; the last value is appended after the loop
            // so no separator follows it.
            for (int i = 0; i < count - 1; i++)
            {
                result = result + System.Convert.ToString(System.Convert.ToInt32(values[i]) - offset) + StringTable.Get(18387);
            }

            try
            {
                // With a count of zero this index is -1, the exception is caught, and an empty
                // string is returned.
                result += System.Convert.ToString(System.Convert.ToInt32(values[count - 1]) - offset);
            }
            catch (System.Exception)
            {
            }

            return result;
        }
    }
}
