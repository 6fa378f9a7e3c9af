/*
 * Holds status state and handlers for the form: static text values shared by every MainForm4
 * instance, thread-safe subscription for ChangeNotified, and handlers that set the window title,
 * log stream counters and test screen positions. ApplyStatus re-posts itself onto the UI thread,
 * and one critical status stops polling, warns the user and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm4 : Form, IDocumentModel
	{
		/// <summary>
		/// These backing fields are static, so one value is shared by all form instances.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static string satelliteStatusValue;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static string txBandwidthValue;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static string vfoAFrequencyTextValue;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static string vfoBFrequencyTextValue;

		public static string satStatus
		{
			get => satelliteStatusValue;
			set => satelliteStatusValue = value;
		}

		public static string txBandwidth
		{
			get => txBandwidthValue;
			set => txBandwidthValue = value;
		}

		public static string vfoAFrequencyText
		{
			get => vfoAFrequencyTextValue;
			set => vfoAFrequencyTextValue = value;
		}

		public static string vfoBFrequencyText
		{
			get => vfoBFrequencyTextValue;
			set => vfoBFrequencyTextValue = value;
		}


		/// <summary>
		/// Prefix that ApplyStatus puts before each status message in the title.
		/// </summary>
		private string baseStatusText;

		public event MainForm4.FormState ChangeNotified {
			add
			{
				MainForm4.FormState current = state;
				MainForm4.FormState previous;
				// Combine onto a snapshot and publish only if state still equals it; if another
				// thread changed it, CompareExchange returns the newer value and the loop retries.
				do {
					previous = current;
					MainForm4.FormState combined = (MainForm4.FormState)Delegate.Combine(previous, value);
					current = System.Threading.Interlocked.CompareExchange(ref state, combined, previous);
				}
				while ((object)current != previous);
			}
			remove
			{
				MainForm4.FormState current = state;
				MainForm4.FormState previous;
				// Same retry loop as add, using Delegate.Remove.
				do {
					previous = current;
					MainForm4.FormState reduced = (MainForm4.FormState)Delegate.Remove(previous, value);
					current = System.Threading.Interlocked.CompareExchange(ref state, reduced, previous);
				}
				while ((object)current != previous);
			}
		}


		private void ApplyStatus(object sender, StatusEventArgs e) {
			// BeginInvoke queues the call on the UI thread without blocking the caller.
			if (InvokeRequired) {
				BeginInvoke(new Action<object, StatusEventArgs>(ApplyStatus), sender, e);
				return;
			}
			// A queued call can run after the form is closed.
			if (IsDisposed)
				return;
			MainForm4 form = this;
			string title;
			// Major shows only the base text; other levels append the message.
			if (e.State != Importance.Major) {
				title = baseStatusText + StringTable.GetString(43623) + e.Message;
			} else {
				title = baseStatusText;
			}
			form.Text = title;
			if (e.State == Importance.Critical && e.Message == StringTable.GetString(43634)) {
				// Polling stops before the modal box so it doesn't run on while the warning is
				// shown.
				isPolling = false;
				DialogResult result = MessageBox.Show(this, StringTable.GetString(43665), StringTable.GetString(43869), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				Close();
			}
		}

		private void LogStreamCounters(object sender, EventArgs e) {
			// Failures are logged, not thrown.
			try {
				FileLogger.Log(StringTable.GetString(43996) + IcomStreamClient.PacketCount + StringTable.GetString(44025) + IcomStreamClient.PayloadByteCount + StringTable.GetString(44040) + IcomStreamClient.FrameCount + StringTable.GetString(44057) + IcomStreamClient.RxBufferedCount + StringTable.GetString(44076) + IcomStreamClient.DiscardedByteCount + StringTable.GetString(44099) + IcomStreamClient.CurrentSequence);
			} catch (Exception ex) {
				FileLogger.Log(StringTable.GetString(44118) + ex.Message);
			}
		}

		private bool IsOnScreen(Point point) {
			Screen[] allScreens = Screen.AllScreens;
			for (int i = 0; i < allScreens.Length; i++) {
				Screen screen = allScreens[i];
				// Comparisons are strict: with bounds (0,0,1920,1080), (0,500) gives false,
				// (1919,500) gives true.
				if (point.X < screen.Bounds.Right && point.X > screen.Bounds.Left && point.Y > screen.Bounds.Top && point.Y < screen.Bounds.Bottom) {
					return true;
				}
			}
			return false;
		}
	}
}
