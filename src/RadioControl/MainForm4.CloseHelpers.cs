/*
 * Shuts down the main form's satellite windows and helper programs and records which were open.
 * SaveFormStates reads each window's menu check mark, writes a matching open flag to the
 * application settings, closes the open windows and saves the settings once at the end.
 * CloseLaunchedProcesses ends up to nine tracked external processes, each according to its own
 * close-on-exit setting. TuneVfoA and TuneVfoB send a frequency string to the radio, minus the
 * split offset when split is on. The keypad handler uses IsLocked so that only one keypad is
 * opened until that flag is cleared again.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm4: System.Windows.Forms.Form , IDocumentModel
	{
		/// <summary>
		/// A menu item's check mark decides both the saved flag and whether its form is closed, so
		/// the next start can reopen the same set of windows. Every flag is written before the
		/// single Save at the end, so no change is persisted until that last step.
		/// </summary>
		private void SaveFormStates()
		{
			if (icomSpectrumMenuItem.Checked)
			{
				WelveTor.Properties.Settings.Default.IcomSpectrumOpen = true;
				// The device is told about the spectrum stream before its window closes. On any
				// connection type other than the one named at 18, the code waits 500 ms and then
				// resets the stream state.
				DeviceCommands.SetEnabled(StringTable.Get(18625));
				if (WelveTor.Properties.Settings.Default.ConnectionType != StringTable.Get(46649))
				{
					System.Threading.Thread.Sleep(500);
					DeviceCommands.ResetStreamState();
				}

				icomSpectrumForm.Close();
				// Each of the first three window checks adds one to toggleCount on both branches,
				// so every call raises it by exactly three.
				toggleCount++;
			}

			else
			{
				WelveTor.Properties.Settings.Default.IcomSpectrumOpen = false;
				toggleCount++;
			}

			if (controlMenuItem.Checked)
			{
				WelveTor.Properties.Settings.Default.IcomSpectrumBOpen = true;
				// The result is kept in a local only and nothing else in this method reads it.
				string result = DeviceCommands.SetEnabled(StringTable.Get(18625));
				if (WelveTor.Properties.Settings.Default.ConnectionType != StringTable.Get(46649))
				{
					System.Threading.Thread.Sleep(500);
					DeviceCommands.ResetStreamState();
				}

				controlForm.Close();
				toggleCount++;
			}

			else
			{
				WelveTor.Properties.Settings.Default.IcomSpectrumBOpen = false;
				toggleCount++;
			}

			if (scopeMenuItem.Checked)
			{
				WelveTor.Properties.Settings.Default.KX3ScopeOpen = true;
				kx3ScopeForm.Close();
				toggleCount++;
			}

			else
			{
				WelveTor.Properties.Settings.Default.KX3ScopeOpen = false;
				toggleCount++;
			}

			if (clMenuItem.Checked)
			{
				WelveTor.Properties.Settings.Default.clFormOpen = true;
				clForm.Close();
			}

			else
			{
				WelveTor.Properties.Settings.Default.clFormOpen = false;

			}

			if (channelResetItem.Checked)
			{
				WelveTor.Properties.Settings.Default.ShortwaveDBOpen = true;
				shortwaveDbForm.Close();
			}

			else
			{
				WelveTor.Properties.Settings.Default.ShortwaveDBOpen = false;

			}

			if (audioFftMenuItem.Checked)
			{
				WelveTor.Properties.Settings.Default.AudioFFT_Open = true;
				audioFftForm.Close();
			}

			else
			{
				WelveTor.Properties.Settings.Default.AudioFFT_Open = false; ;

			}


			if (audioScopeMenuItem.Checked)
			{
				WelveTor.Properties.Settings.Default.AudioScope_Open = true;
				audioScopeForm.Close();
			}

			else
			{
				WelveTor.Properties.Settings.Default.AudioScope_Open = false;

			}

			if (freqMenuItem.Checked)
			{
				freqForm.Close();
				WelveTor.Properties.Settings.Default.FreqFormOpen = true;
			}

			else
			{
				WelveTor.Properties.Settings.Default.FreqFormOpen = false;

			}

			// DRModeOpen changes only while currentMode equals one of these three table strings.
			// In any other mode the saved value from before stays as it was.
			if (currentMode == StringTable.Get(42260) || currentMode == StringTable.Get(20791) ||
			currentMode == StringTable.Get(38262))
			{
				if (consoleMenuItem.Checked)
				{
					WelveTor.Properties.Settings.Default.DRModeOpen = true;
					ParentForm.Close();
				}

				else
				{
					WelveTor.Properties.Settings.Default.DRModeOpen = false;

				}

			}

			if (controlResetItem.Checked)
			{
				keyerMemoryForm.Close();
				WelveTor.Properties.Settings.Default.KeyerMemoryFormOpen = true;
			}

			else
			{
				WelveTor.Properties.Settings.Default.KeyerMemoryFormOpen = false;

			}

			if (ToggleWindowItem.Checked)
			{
				WelveTor.Properties.Settings.Default.terminalFormOpen = true;
				openMeterForm.Close();
			}

			else
			{
				WelveTor.Properties.Settings.Default.terminalFormOpen = false;

			}

			if (ScopeMenuEntry.Checked)
			{
				WelveTor.Properties.Settings.Default.MacroFormOpen = true;
				macroForm.Close();
			}

			else
			{
				WelveTor.Properties.Settings.Default.MacroFormOpen = false;

			}

			// This check closes the auxiliary form but writes no open flag here.
			if (auxMenuItem.Checked)
			{
				auxiliaryForm.Close();
			}

			if (muteMenuItem.Checked)
			{
				WelveTor.Properties.Settings.Default.ScanningFormOpen = true;
				scanningForm.Close();
			}

			else
			{
				WelveTor.Properties.Settings.Default.ScanningFormOpen = false;

			}

			WelveTor.Properties.Settings.Default.CwApfPanel = cwApfPanelState;
			// This persists all the flags above in one step, including the APF panel state taken
			// from cwApfPanelState.
			WelveTor.Properties.Settings.Default.Save();

		}

		/// <summary>
		/// Each slot has its own try block, so a failure in one slot does not stop the later slots
		/// from being closed.
		/// </summary>
		private void CloseLaunchedProcesses()
		{
			// Launch 1
			try
			{
				// A slot is handled only if a Process was stored for it and its CloseOnExit
				// setting is true. A null slot or a false setting leaves that program running.
				if (launch1Process != null && WelveTor.Properties.Settings.Default.Launch1CloseOnExit == true)
				{
					// CloseMainWindow asks the program to close its main window. It returns false
					// when there is no main window to ask, and in that case the process is killed
					// instead.
					if (launch1Process.CloseMainWindow())
					{
						// Close only releases this Process object. It does not wait for the
						// program to exit.
						launch1Process.Close();
					}

					//If closing not possible, then kill
					else
					{
						launch1Process.Kill();
					}
				}

			}
			catch (Exception)
			{
			}


			// Launch 2
			try
			{
				if (launch2Process != null && WelveTor.Properties.Settings.Default.Launch2CloseOnExit == true)
				{
					if (launch2Process.CloseMainWindow())
					{
						launch2Process.Close();
					}

					//If closing not possible, then kill
					else
					{
						launch2Process.Kill();
					}
				}

			}
			catch (Exception)
			{
			}


			// Launch 3
			try
			{
				if (launch3Process != null && WelveTor.Properties.Settings.Default.Launch3CloseOnExit == true)
				{
					if (launch3Process.CloseMainWindow())
					{
						launch3Process.Close();
					}

					//If closing not possible, then kill
					else
					{
						launch3Process.Kill();
					}
				}

			}
			catch (Exception)
			{
			}


			// Launch 4
			try
			{
				if (launch4Process != null && WelveTor.Properties.Settings.Default.Launch4CloseOnExit == true)
				{
					if (launch4Process.CloseMainWindow())
					{
						launch4Process.Close();
					}

					//If closing not possible, then kill
					else
					{
						launch4Process.Kill();
					}
				}

			}
			catch (Exception)
			{
			}


			// Launch 5
			try
			{
				if (launch5Process != null && WelveTor.Properties.Settings.Default.Launch5CloseOnExit == true)
				{
					if (launch5Process.CloseMainWindow())
					{
						launch5Process.Close();
					}

					//If closing not possible, then kill
					else
					{
						launch5Process.Kill();
					}
				}

			}
			catch (Exception)
			{
			}


			// Launch 6
			try
			{
				if (launch6Process != null && WelveTor.Properties.Settings.Default.Launch6CloseOnExit == true)
				{
					if (launch6Process.CloseMainWindow())
					{
						launch6Process.Close();
					}

					//If closing not possible, then kill
					else
					{
						launch6Process.Kill();
					}
				}

			}
			catch (Exception)
			{
			}


			// Launch 7
			try
			{
				if (launch7Process != null && WelveTor.Properties.Settings.Default.Launch7CloseOnExit == true)
				{
					if (launch7Process.CloseMainWindow())
					{
						launch7Process.Close();
					}

					//If closing not possible, then kill
					else
					{
						launch7Process.Kill();
					}
				}

			}
			catch (Exception)
			{
			}


			// Launch 8
			try
			{
				if (launch8Process != null && WelveTor.Properties.Settings.Default.Launch8CloseOnExit == true)
				{
					if (launch8Process.CloseMainWindow())
					{
						launch8Process.Close();
					}

					//If closing not possible, then kill
					else
					{
						launch8Process.Kill();
					}
				}

			}
			catch (Exception)
			{
			}


			// Launch 9
			try
			{
				if (launch9Process != null && WelveTor.Properties.Settings.Default.Launch9CloseOnExit == true)
				{
					if (launch9Process.CloseMainWindow())
					{
						launch9Process.Close();
					}

					//If closing not possible, then kill
					else
					{
						launch9Process.Kill();
					}
				}

			}
			catch (Exception)
			{
			}

		}

		/// <summary>
		/// Only false values are copied to the settings. A true field leaves the stored flag as it
		/// was, so this method can clear an AUXPresent flag but never set one.
		/// </summary>
		private void ResetAuxPresence()
		{
			if (auxPresent1 == false)
			{
				WelveTor.Properties.Settings.Default.AUXPresent = false;
			}

			else
			{
			}
			if (auxPresent2 == false)
			{
				WelveTor.Properties.Settings.Default.AUXPresent2 = false;
			}

			else
			{
			}
			if (auxPresent3 == false)
			{
				WelveTor.Properties.Settings.Default.AUXPresent3 = false;
			}

			else
			{
			}
			if (auxPresent4 == false)
			{
				WelveTor.Properties.Settings.Default.AUXPresent4 = false;
			}

			else
			{
			}
			if (auxPresent5 == false)
			{
				WelveTor.Properties.Settings.Default.AUXPresent5 = false;
			}

			else
			{
			}
			if (auxPresent6 == false)
			{
				WelveTor.Properties.Settings.Default.AUXPresent6 = false;
			}

			else
			{
			}

		}

		private void ShowKeypadOnClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// IsLocked blocks a second keypad from opening while this one is set. This handler
			// never clears it.
			if (IsLocked == false)
			{
				IsLocked = true;

				System.Drawing.Point location = Location;

				System.Windows.Forms.Form keypadForm = new KeypadForm(this);
				keypadForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
				// The keypad opens at the main form's own top-left corner rather than at a
				// position chosen by Windows.
				keypadForm.Location = new System.Drawing.Point(location.X, location.Y);
				// The label is set on a static member of KeypadForm before Show, so any other
				// keypad instance sees the same text.
				KeypadForm._keypadLabel = StringTable.Get(45912);
				// Passing this makes the main form the keypad's owner, so the keypad stays above
				// it.
				keypadForm.Show(this);
			}
		}

		public void ClearUpdatePending()
		{
			updatePending = false;
		}

		public void TuneVfoA(string frequency)
		{
			// With split on, the input must parse as a number. For example, "7100000" with
			// splitOffset 500 and a range that covers it sends "7099500". A value outside the low
			// to high range sends nothing.
			if (splitEnabled)
			{
				double freq = System.Convert.ToDouble(frequency);

				if (freq >= lowFrequencyHz && freq <= highFrequencyHz)
				{
					// Adjust displayed frequency to be center frequency
					freq = freq - splitOffset;
					// Apply adjusted frequency value to radio
					string response = DeviceCommands.WriteCounterValue(System.Convert.ToString(freq));
				}
			}

			else
			{
				// Pass unmodified frequency value to radio
				string response = DeviceCommands.WriteCounterValue(frequency);
			}
		}

		/// <summary>
		/// Same split rule as TuneVfoA, but the result goes through WriteVfoBFrequency; out-of-range
		/// values are dropped when split is on.
		/// </summary>
		public void TuneVfoB(string frequency)
		{
			if (splitEnabled)
			{
				double freq = System.Convert.ToDouble(frequency);

				if (freq >= lowFrequencyHz && freq <= highFrequencyHz)
				{
					// Adjust displayed frequency to be center frequency
					freq = freq - splitOffset;
					// Apply adjusted frequency value to radio
					DeviceCommands.WriteVfoBFrequency(System.Convert.ToString(freq));
				}
			}

			else
			{
				// Pass unmodified frequency value to radio
				DeviceCommands.WriteVfoBFrequency(frequency);

			}
		}

		public void HandleStatusText(string text)
		{
		}

		public void HandleRemoteCommand(string command)
		{
		}


		private System.Windows.Forms.Form macroForm;
		private System.Windows.Forms.Form auxiliaryForm;
		private System.Windows.Forms.Form shortwaveDbForm;
		private System.Windows.Forms.Form ParentForm;
		private System.Windows.Forms.Form scanningForm;
		private System.Windows.Forms.Form openMeterForm;

		/// <summary>
		/// A null field means there is no process for that launch slot, and CloseLaunchedProcesses
		/// skips it.
		/// </summary>
		private System.Diagnostics.Process launch1Process;
		private System.Diagnostics.Process launch2Process;
		private System.Diagnostics.Process launch3Process;
		private System.Diagnostics.Process launch4Process;
		private System.Diagnostics.Process launch5Process;
		private System.Diagnostics.Process launch6Process;
		private System.Diagnostics.Process launch7Process;
		private System.Diagnostics.Process launch8Process;
		private System.Diagnostics.Process launch9Process;


		private System.Windows.Forms.ToolStripMenuItem ToggleWindowItem;




	}
}
