/*
 * Sweep-command radio frames are handed to each registered subscription, and each subscription
 * parses them with its own SweepParser filtered to one scope index. Each subscription keeps only
 * the most recent completed sweep. A subscription adds itself to a static list when it is
 * constructed and leaves it on Dispose. Broadcast copies that list under its lock and delivers the
 * frames after releasing it. Consumers poll TryTakeFrame or read LatestFrame, and static helpers
 * scale byte points to 0..1 and map point indices to frequencies. The dialog class lists presets
 * held by MainForm7 and exposes the chosen list index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace RadioControl
{
	public sealed class FrameSubscription : IDisposable
	{
		/// <summary>
		/// latest and hasLatest are guarded by sync, and hasLatest marks a sweep that TryTakeFrame
		/// has not yet handed out.
		/// </summary>
		private SweepFrame latest;
		private bool hasLatest;
		/// <summary>
		/// Volatile because Deliver reads it without taking a lock.
		/// </summary>
		private volatile bool disposed;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _ScopeIndex;

		private readonly SweepParser protocol = new SweepParser();

		private readonly object sync = new object();

		public FrameSubscription(int scopeIndex)
		{
			ScopeIndex = scopeIndex;
			// The parser is told which scope index to accept.
			protocol.requiredScopeIndex = scopeIndex;
			protocol.SweepCompleted += Protocol_SweepCompleted;
			lock (syncInstances)
			{
				allInstances.Add(this);
			}
		}

		// ===== STATIC INSTANCE REGISTRY =====
		private static readonly List<FrameSubscription> allInstances = new List<FrameSubscription>();
		private static readonly object syncInstances = new object();

		public int ScopeIndex { get { return _ScopeIndex; } private set { _ScopeIndex = value; } }

		public static void Broadcast(RadioFrame frame)
		{
			if (frame == null || frame.Command != SweepParser.SweepCommandId)
				return;

			FrameSubscription[] instances;
			lock (syncInstances)
			{
				if (allInstances.Count == 0)
					return;
				// The copy lets delivery and parsing run without holding syncInstances.
				instances = allInstances.ToArray();
			}

			for (int i = 0; i < instances.Length; i++)
				instances[i].Deliver(frame);
		}

		public static void Broadcast(byte[] frame)
		{
			if (frame == null || frame.Length < 5)
				return;
			// The byte at offset 4 must equal 39 and the registry must be non-empty before any
			// RadioFrame is constructed.
			if (frame[4] != 39)
				return;

			bool hasInstances;
			lock (syncInstances)
			{
				hasInstances = allInstances.Count > 0;
			}
			if (!hasInstances)
				return;

			try
			{
				Broadcast(new RadioFrame(frame));
			}
			catch
			{
				// malformed frame must never bring the caller down
			}
		}

		public static bool HasSubscribers 
		{ 
			get 
			{
				lock (syncInstances)
				{ 
					return allInstances.Count > 0; 
				}
			} 
		}
		// ====================================

		public void Deliver(RadioFrame frame)
		{
			if (disposed || frame == null)
				return;
			try
			{
				protocol.ProcessPacket(frame);
			}
			catch
			{
				// swallow parse failures — a malformed frame must never
				// bring the caller down
			}
		}

		/// <summary>
		/// A newer sweep overwrites one not yet taken, so the consumer sees only the last sweep
		/// completed between polls.
		/// </summary>
		private void Protocol_SweepCompleted(object sender, SweepFrameEventArgs e)
		{
			lock (sync)
			{
				latest = e.Frame;
				hasLatest = true;
			}
		}

		/// <summary>
		/// Returns true once per completion, and latest stays readable through LatestFrame. If two
		/// sweeps complete between calls, one call returns the second sweep and the next call
		/// returns false.
		/// </summary>
		public bool TryTakeFrame(out SweepFrame sweep)
		{
			lock (sync)
			{
				sweep = latest;
				bool result = hasLatest;
				hasLatest = false;
				return result && sweep != null;
			}
		}

		public SweepFrame LatestFrame 
		{ 
			get 
			{
				lock (sync)
				{ 
					return latest;
				}
			} 
		}

		public int SweepCount 
		{ 
			get 
			{ 
				return protocol.SweepCount; 
			} 
		}
		public int DroppedSweeps 
		{ 
			get 
			{ 
				return protocol.DroppedSweeps;
			} 
		}
		public int LastPointCount 
		{ 
			get 
			{ 
				return protocol.LastPointCount;
			} 
		}

		// Call this when reusing the consumer for a different scope index
		public void Reset(int scopeIndex)
		{
			// The parser state and the pending frame are cleared, so sweeps accepted for the old
			// index are not returned afterward.
			ScopeIndex = scopeIndex;
			protocol.requiredScopeIndex = scopeIndex;
			protocol.Reset();
			lock (sync)
			{
				latest = null;
				hasLatest = false;
			}
		}

		public static double[] ToDoubleArray(byte[] points)
		{
			if (points == null) return new double[0];
			double[] doublePoints = new double[points.Length];
			// Maps 0..255 onto 0..1, so 255 gives 1.0 and 128 gives about 0.502, and a null input
			// gives an empty array.
			for (int i = 0; i < points.Length; i++) doublePoints[i] = points[i] / 255.0;
			return doublePoints;
		}
		public static float[] ToSingleArray(byte[] points)
		{
			if (points == null) return new float[0];
			float[] floatPoints = new float[points.Length];
			for (int i = 0; i < points.Length; i++) floatPoints[i] = points[i] / 255.0f;
			return floatPoints;
		}
		public static double GetFrequencyAt(SweepFrame sweep, int index)
		{
			if (sweep == null || !sweep.HasValidRange) return 0;
			if (sweep.Points == null || sweep.Points.Length < 2) return 0;
			double span = sweep.UpperEdgeHz - sweep.LowerEdgeHz;
			// Linear spacing puts the first point on the lower edge and the last point on the
			// upper edge. For example, edges of 100 MHz and 101 MHz with 11 points and index 5
			// give 1,000,000*5/10 = 500,000, so the result is 100.5 MHz.
			return sweep.LowerEdgeHz + (span * index) / (sweep.Points.Length - 1);
		}

		public static double GetBinWidth(SweepFrame sweep)
		{
			if (sweep == null || !sweep.HasValidRange) return 0;
			if (sweep.Points == null || sweep.Points.Length < 2) return 0;
			// With the same example the width is 1,000,000/10 = 100 kHz, and fewer than two points
			// gives 0.
			return (double)(sweep.UpperEdgeHz - sweep.LowerEdgeHz) / (sweep.Points.Length - 1);
		}

		public void Dispose()
		{
			if (disposed) return;
			// Once this flag is set, Deliver ignores frames even if a Broadcast already holds a
			// copy that includes this instance.
			disposed = true;

			// 1. Remove from the static registry
			lock (syncInstances)
			{
				allInstances.Remove(this);
			}

			// 2. Unsubscribe from events to prevent memory leaks
			protocol.SweepCompleted -= Protocol_SweepCompleted;
			lock (sync)
			{
				latest = null;
				hasLatest = false;
			}
		}
	}

	public class DeviceSelectionForm2 : Form
	{
		private Label labelRight2;
		private Label labelLeft2;
		private Button button2;
		private Label labelEmail;
		private ComboBox ComboBoxDevice;
		private Button button1;

		private MainForm7 mainForm = null;
		private bool okStatus = false;
		public int SelectedDeviceIndex = 0;
		private IContainer components = null;

		public DeviceSelectionForm2(MainForm7 mainForm)
		{
			InitializeComponent();
			this.mainForm = mainForm;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// okStatus becomes true only after a combo selection, so the OK button cannot close
			// the dialog before one is made.
			if (okStatus)
			{
				DialogResult = System.Windows.Forms.DialogResult.OK;

				Close();
			}
			else
				MessageBox.Show(StringTable.Get(155306));
		}

		private void FormSettings_Shown(object sender, EventArgs e)
		{
			string deviceName;
			uint code;
			string label = "";
			// Items are added in preset order, so the combo index equals the position in
			// presetNames and presetCodes. A code matching no branch reuses the previous label,
			// which starts empty.
			for (int i = 0; i < mainForm.presetIndex; i++)
			{
				deviceName = mainForm.presetNames[i];
				code = mainForm.presetCodes[i];
				if (code == 1)
				{
					label = StringTable.Get(150711);
				}
				else if (code == 2)
				{
					label = StringTable.Get(150731);
				}
				else if (code == 255)
				{
					label = StringTable.Get(150720);
				}
				else if (code == 3)
				{
					label = StringTable.Get(155367);
				}
				else if (code == 4)
				{
					label = StringTable.Get(155380);
				}

				ComboBoxDevice.Items.Add(label.ToString() + StringTable.Get(155391) + deviceName + StringTable.Get(18468));
			}
		}

		private void ComboBoxDevice_SelectedIndexChanged(object sender, EventArgs e)
		{
			okStatus = true;
			SelectedDeviceIndex = ComboBoxDevice.SelectedIndex;
		}

		private void button2_Click(object sender, EventArgs e)
		{
			// Closes without setting DialogResult and clears the stored SDRPlayDeviceIndex
			// setting.
			okStatus = false;
			WelveTor.Properties.Settings.Default.SDRPlayDeviceIndex = "";
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			labelRight2 = new System.Windows.Forms.Label();
			labelLeft2 = new System.Windows.Forms.Label();
			button2 = new System.Windows.Forms.Button();
			labelEmail = new System.Windows.Forms.Label();
			ComboBoxDevice = new System.Windows.Forms.ComboBox();
			button1 = new System.Windows.Forms.Button();
			SuspendLayout();
			// 
			// labelRight2
			// 
			labelRight2.AutoSize = true;
			labelRight2.Location = new System.Drawing.Point(47, 97);
			labelRight2.Name = StringTable.Get(4118);
			labelRight2.Size = new System.Drawing.Size(237, 39);
			labelRight2.TabIndex = 11;
			labelRight2.Text = StringTable.Get(155404);
			// 
			// labelLeft2
			// 
			labelLeft2.AutoSize = true;
			labelLeft2.Location = new System.Drawing.Point(14, 97);
			labelLeft2.Name = StringTable.Get(2484);
			labelLeft2.Size = new System.Drawing.Size(33, 13);
			labelLeft2.TabIndex = 10;
			labelLeft2.Text = StringTable.Get(5494);
			// 
			// button2
			// 
			button2.Location = new System.Drawing.Point(190, 156);
			button2.Name = StringTable.Get(5468);
			button2.Size = new System.Drawing.Size(75, 23);
			button2.TabIndex = 9;
			button2.Text = StringTable.Get(4575);
			button2.UseVisualStyleBackColor = true;
			button2.Click += new System.EventHandler(button2_Click);
			// 
			// labelEmail
			// 
			labelEmail.AutoSize = true;
			labelEmail.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			labelEmail.Location = new System.Drawing.Point(26, 14);
			labelEmail.Name = StringTable.Get(2593);
			labelEmail.Size = new System.Drawing.Size(177, 16);
			labelEmail.TabIndex = 8;
			labelEmail.Text = StringTable.Get(155684);
			// 
			// ComboBoxDevice
			// 
			ComboBoxDevice.FormattingEnabled = true;
			ComboBoxDevice.Location = new System.Drawing.Point(54, 51);
			ComboBoxDevice.Name = StringTable.Get(35007);
			ComboBoxDevice.Size = new System.Drawing.Size(190, 21);
			ComboBoxDevice.TabIndex = 7;
			ComboBoxDevice.SelectedIndexChanged += new System.EventHandler(ComboBoxDevice_SelectedIndexChanged);
			// 
			// button1
			// 
			button1.Location = new System.Drawing.Point(29, 156);
			button1.Name = StringTable.Get(4540);
			button1.Size = new System.Drawing.Size(75, 23);
			button1.TabIndex = 6;
			button1.Text = StringTable.Get(5820);
			button1.UseVisualStyleBackColor = true;
			button1.Click += new System.EventHandler(button1_Click);
			// 
			// DeviceSelectionForm2
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(298, 192);
			Controls.Add(labelRight2);
			Controls.Add(labelLeft2);
			Controls.Add(button2);
			Controls.Add(labelEmail);
			Controls.Add(ComboBoxDevice);
			Controls.Add(button1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			Name = StringTable.Get(155731);
			Text = StringTable.Get(155782);
			Shown += new System.EventHandler(FormSettings_Shown);
			ResumeLayout(false);
			PerformLayout();

		}
	}
}
