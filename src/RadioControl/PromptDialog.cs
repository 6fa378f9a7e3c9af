/*
 * Provides a German yes/no license prompt, a small splash window, and a wrapper that registers a
 * native hook and raises a .NET event from its callback. The caller sets TargetName before showing
 * the prompt, because the Load handler builds the message and title from that name. ShowPrompt
 * then reports whether OK closed the dialog. WinEventHook stays registered until Unhook or Dispose
 * runs.
 */
using System;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    internal class PromptDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label messageLabel;

        private System.Windows.Forms.Button okButton;

        private System.Windows.Forms.Button cancelButton;

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Empty by default, so an unset target leaves blanks in the formatted message and title.
		/// </summary>
		internal string targetName = "";

		public PromptDialog()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null)
					components.Dispose();

			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            messageLabel = new System.Windows.Forms.Label();
            okButton = new System.Windows.Forms.Button();
            cancelButton = new System.Windows.Forms.Button();
            SuspendLayout();

            messageLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            messageLabel.Location = new System.Drawing.Point(12, 9);
            messageLabel.Name = "i_txText";
            messageLabel.Size = new System.Drawing.Size(624, 158);
            messageLabel.TabIndex = 0;
            messageLabel.Text = "WelveTor";
            messageLabel.TextAlign = ContentAlignment.TopCenter;

            okButton.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            okButton.DialogResult = DialogResult.OK;
            okButton.ImageAlign = ContentAlignment.MiddleLeft;
            okButton.Location = new System.Drawing.Point(133, 181);
            okButton.Name = "i_btOk";
            okButton.Size = new System.Drawing.Size(378, 43);
            okButton.TabIndex = 1;
            okButton.Text = "Ja";

            cancelButton.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.ImageAlign = ContentAlignment.MiddleLeft;
            cancelButton.Location = new System.Drawing.Point(133, 230);
            cancelButton.Name = "i_btCancel";
            cancelButton.Size = new System.Drawing.Size(378, 43);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Nein";

            AcceptButton = okButton;
            BackColor = System.Drawing.Color.White;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(648, 285);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(messageLabel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form1";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Form1";
            Load += new System.EventHandler(PromptDialog_Load);
            ResumeLayout(false);
        }

		internal static System.Drawing.Bitmap LoadEmbeddedBitmap(string resourceName)
		{
            // GetManifestResourceStream returns null when no resource has that name, and the
            // finally block disposes the stream whether or not the Bitmap is built.
            Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);

            try
			{
				return new System.Drawing.Bitmap(stream);
			}
			finally
			{
                if(stream!=null)
     				stream.Dispose();
			}
		}

		private void PromptDialog_Load(object sender, System.EventArgs e)
		{
			messageLabel.Text = string.Format("Die {0} ist nicht aktiviert.\nDie Ausstattung steht nur in der freigeschalteten {0} zur Verfügung.\nDie freie Version ist lediglich eine Demoversion!\n\nSollen weitere Informationen über die {0} angezeigt werden?", targetName);
            Text = string.Format("Lizenzprüfung der {0}", targetName);
			
			// Failures while loading the icons are swallowed, so the dialog still opens with
			// text-only buttons.
			try
			{
                okButton.Image = LoadEmbeddedBitmap("WelveTor.Resources.ok_16x16.gif");
                cancelButton.Image = LoadEmbeddedBitmap("WelveTor.Resources.cancel_16x16.gif");
			}
			catch
			{
			}
		}
			
		public string TargetName
		{
			get{return targetName;}
			set{targetName = value;}
		}

		public bool ShowPrompt(System.Windows.Forms.IWin32Window owner)
		{
			System.Windows.Forms.DialogResult result = ShowDialog();
			
			// True only when the dialog closed with OK, either from the OK button or from Enter
			// through AcceptButton; Escape or Cancel give false.
			return DialogResult == System.Windows.Forms.DialogResult.OK;
		}
	}
	
	public class SplashForm : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label textLabel;

		private System.ComponentModel.IContainer components = null;
		public SplashForm()
		{
			InitializeComponent();
			CenterToScreen();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null)
					components.Dispose();
			
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            textLabel = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // i_lbText
            // 
            textLabel.AutoSize = true;
            textLabel.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            textLabel.ForeColor = Color.Gold;
            textLabel.Location = new System.Drawing.Point(25, 22);
            textLabel.Name = "i_lbText";
            textLabel.Size = new System.Drawing.Size(212, 24);
            textLabel.TabIndex = 0;
            textLabel.Text = "Strg4IcomSuite wird gestartet...";
            // 
            // SplashForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Black;
            ClientSize = new System.Drawing.Size(269, 76);
            ControlBox = false;
            Controls.Add(textLabel);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "ckcff674dabb44d6840961ea993270d00";
            Text = "ckcff674dabb44d6840961ea993270d00";
            ResumeLayout(false);
            PerformLayout();
		}
	}

    [System.Security.SuppressUnmanagedCodeSecurity]
    internal class WinEventHook : IDisposable
    {
        private nint hookHandle;

        /// <summary>
        /// Holding the delegate in a field keeps it reachable for as long as this object lives,
        /// while native code may still call it.
        /// </summary>
        private WaitCallbackHandler callback;

        private System.EventHandler eventHandler;

        /// <summary>
        /// Environment.TickCount in milliseconds at the moment registration succeeded.
        /// </summary>
        internal int StartTick;

        internal WinEventHook(uint firstValue, uint secondValue, System.EventHandler eventHandler)
        {
            this.eventHandler = eventHandler;
            callback = new WaitCallbackHandler(OnHookCallback);
            var registered = NativeMethods.CreateHook(
                ref hookHandle,
                NativeMethods.HookTarget,
                callback,
                IntPtr.Zero,
                firstValue,
                secondValue,
                32u);
            // Construction fails with a plain Exception when native registration reports failure,
            // so no instance exists without a hook.
            if (registered == false)
                throw new Exception();
            StartTick = System.Environment.TickCount;
        }

        private void OnHookCallback(nint handle, int count)
        {
            if (eventHandler != null)
                eventHandler(this, EventArgs.Empty);
        }
        /// <summary>
        /// Disposes object and unregisters the client
        /// </summary>
        void IDisposable.Dispose()
        {
            Unhook();
        }

        internal void Unhook()
        {
            if (hookHandle != IntPtr.Zero)
            {
                var removed = NativeMethods.RemoveHook(IntPtr.Zero, hookHandle, IntPtr.Zero);
                // Zeroing the handle makes later Unhook or Dispose calls do nothing.
                hookHandle = IntPtr.Zero;
            }
        }
    }
}
