/*
 * Commands that may arrive on any thread are handed to the UI thread, then compared against
 * strings that StringTable looks up by numeric id. Exact matches click a mode button, click the
 * refresh button, or bring one of the spectrum, receiver, memory and analyzer windows to the front
 * while this form is minimized. A command that matches none of them is checked for substrings,
 * which move the selected digit in DisplayBox, call AddToFrequency, or change AudioDevice.Volume.
 * The window branches share four flags: isEnabledThree, isEnabledFour, isEnabledFive and
 * analyzerRestorePending. A flag is set when its window is raised and cleared when a later command
 * minimizes that window, so only windows whose flag is set get minimized. The rest are small event
 * handlers and the Dispose override.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm6 : Form, IDocumentModel
	{
		/// <summary>
		/// Branches are tried in order, exact equality first. A command that contains several of
		/// the substring keys takes the first substring branch that matches.
		/// </summary>
		private void HandleCommand(string command)
		{
			// Invoke runs this same method on the thread that owns the form and blocks the caller
			// until it returns, so every control access below happens on that thread.
			if (InvokeRequired)
			{
				Invoke(new Action<string>(HandleCommand), new object[]{command});
				return;
			}
			// An exception from any branch is caught and dropped at the end, so HandleCommand
			// never throws back to its caller.
			try
			{
				if (command == StringTable.GetString(234392))
				{
					usbButton.PerformClick();
				}
				else if (command == StringTable.GetString(234409))
				{
					lsbButton.PerformClick();
				}
				else if (command == StringTable.GetString(234453))
				{
					dataModeButton.PerformClick();
				}
				else if (command == StringTable.GetString(234430))
				{
					cwButton.PerformClick();
				}
				else if (command == StringTable.GetString(234474))
				{
					// This form is restored and brought to the front. Each companion window is
					// minimized only if its menu item is checked and its flag is set, and that
					// flag is then cleared.
					if (menuSpectrum.Checked && isEnabledThree == true)
					{
						spectrumForm.WindowState = System.Windows.Forms.FormWindowState.Minimized;
						isEnabledThree = false;
					}

					if (menuSpectrumB.Checked && isEnabledFour == true)
					{
						receiverWindow.WindowState = System.Windows.Forms.FormWindowState.Minimized;
						isEnabledFour = false;
					}

					if (memoryMenuItem.Checked && isEnabledFive == true)
					{
						memoryWindow.WindowState = System.Windows.Forms.FormWindowState.Minimized;
						isEnabledFive = false;
					}

					if (menuAnalyzer.Checked && analyzerRestorePending == true)
					{
						analyzerForm.WindowState = System.Windows.Forms.FormWindowState.Minimized;
						analyzerRestorePending = false;
					}

					WindowState = System.Windows.Forms.FormWindowState.Normal;
					BringToFront();
				}
				else if (command == StringTable.GetString(234507))
				{
					// A checked menu item means the spectrum window exists, so it is restored.
					// Otherwise a new one is created and shown, marked open in settings, and its
					// menu item checked. Either way this form is minimized and isEnabledThree is
					// set.
					if (menuSpectrum.Checked)
					{
						WindowState = System.Windows.Forms.FormWindowState.Minimized;

						spectrumForm.WindowState = System.Windows.Forms.FormWindowState.Normal;
						spectrumForm.BringToFront();

						isEnabledThree = true;

					}

					else
					{
						WelveTor.Properties.Settings.Default.IcomSpectrumOpen = true;

						spectrumForm = new MainForm(this);
						spectrumForm.Show();

						menuSpectrum.Checked = true;

						WindowState = System.Windows.Forms.FormWindowState.Minimized;

						spectrumForm.BringToFront();

						isEnabledThree = true;
					}

					// Any other companion window raised earlier is minimized, so only the spectrum
					// window stays in front.
					if (memoryMenuItem.Checked && isEnabledFive == true)
					{
						memoryWindow.WindowState = System.Windows.Forms.FormWindowState.Minimized;
						isEnabledFive = false;
					}

					if (menuAnalyzer.Checked && analyzerRestorePending == true)
					{
						analyzerForm.WindowState = System.Windows.Forms.FormWindowState.Minimized;
						analyzerRestorePending = false;
					}

					if (menuSpectrumB.Checked && isEnabledFour == true)
					{
						receiverWindow.WindowState = System.Windows.Forms.FormWindowState.Minimized;
						isEnabledFour = false;
					}
				}
				else if (command == StringTable.GetString(234540))
				{
					// This follows the spectrum pattern, but a new window is a SpotForm kept in
					// memoryWindow, no setting is written, and isEnabledFive tracks it.
					if (memoryMenuItem.Checked == true)
					{
						WindowState = System.Windows.Forms.FormWindowState.Minimized;

						memoryWindow.WindowState = System.Windows.Forms.FormWindowState.Normal;
						memoryWindow.BringToFront();

						isEnabledFive = true;

					}

					else
					{
						memoryMenuItem.Checked = true;
						Form form = new SpotForm(this);
						memoryWindow = form;
						memoryWindow.Show();

						WindowState = System.Windows.Forms.FormWindowState.Minimized;

						memoryWindow.BringToFront();

						isEnabledFive = true;
					}

					if (menuSpectrum.Checked == true && isEnabledThree)
					{
						spectrumForm.WindowState = System.Windows.Forms.FormWindowState.Minimized;
						isEnabledThree = false;
					}

					if (menuSpectrumB.Checked == true && isEnabledFour)
					{
						receiverWindow.WindowState = System.Windows.Forms.FormWindowState.Minimized;
						isEnabledFour = false;
					}

					if (menuAnalyzer.Checked == true && analyzerRestorePending == true)
					{
						analyzerForm.WindowState = System.Windows.Forms.FormWindowState.Minimized;
						analyzerRestorePending = false;
					}
				}
				else if (command == StringTable.GetString(234573))
				{
					// This follows the same pattern with a MainForm3 in receiverWindow.
					// IcomSpectrumBOpen is set and isEnabledFour tracks the window.
					if (menuSpectrumB.Checked == true)
					{
						WindowState = System.Windows.Forms.FormWindowState.Minimized;

						receiverWindow.WindowState = System.Windows.Forms.FormWindowState.Normal;
						receiverWindow.BringToFront();

						isEnabledFour = true;

					}

					else
					{
						WelveTor.Properties.Settings.Default.IcomSpectrumBOpen = true;

						receiverWindow = new MainForm3(this);
						receiverWindow.Show();

						menuSpectrumB.Checked = true;

						WindowState = System.Windows.Forms.FormWindowState.Minimized;

						receiverWindow.BringToFront();

						isEnabledFour = true;
					}

					if (memoryMenuItem.Checked == true && isEnabledFive)
					{
						memoryWindow.WindowState = System.Windows.Forms.FormWindowState.Minimized;
						isEnabledFive = false;
					}

					if (menuAnalyzer.Checked == true && analyzerRestorePending == true)
					{
						analyzerForm.WindowState = System.Windows.Forms.FormWindowState.Minimized;
						analyzerRestorePending = false;
					}

					if (menuSpectrum.Checked == true && isEnabledThree)
					{
						spectrumForm.WindowState = System.Windows.Forms.FormWindowState.Minimized;
						isEnabledThree = false;
					}
				}
				else if (command == StringTable.GetString(234606))
				{
				}
				else if (command == StringTable.GetString(234649))
				{
					buttonRefresh.PerformClick();

					// After the refresh click's handler has run, the form's thread is held for 250
					// ms before returning to the caller of Invoke.
					Thread.Sleep(250);
				}
				else if (command == StringTable.GetString(234722))
				{
					// In the analyzer branch, analyzerRestorePending plays the role the isEnabled
					// flags play for the other windows.
					if (menuAnalyzer.Checked == true)
					{
						WindowState = System.Windows.Forms.FormWindowState.Minimized;

						analyzerForm.WindowState = System.Windows.Forms.FormWindowState.Normal;
						analyzerForm.BringToFront();

						analyzerRestorePending = true;

					}

					else
					{
						MainForm9 analyzer = new MainForm9(this);
						analyzerForm = analyzer;

						// The FormClosed lambda removes the subscription again. A new delegate
						// instance still matches, because delegate equality compares target and
						// method, so a closed analyzer stops receiving StateChanged.
						StateChanged += new AnalyzerHandler(analyzer.OnTextCopied);
						analyzer.FormClosed += (s, a) => StateChanged -= new AnalyzerHandler(analyzer.OnTextCopied);

						analyzerForm.Show();

						analyzer.AttachEventSource(radioState);

						menuAnalyzer.Checked = true;

						WindowState = System.Windows.Forms.FormWindowState.Minimized;

						analyzerForm.BringToFront();

						analyzerRestorePending = true;
					}

					if (menuSpectrum.Checked == true && isEnabledThree)
					{
						spectrumForm.WindowState = System.Windows.Forms.FormWindowState.Minimized;
						isEnabledThree = false;
					}

					if (memoryMenuItem.Checked == true && isEnabledFive)
					{
						memoryWindow.WindowState = System.Windows.Forms.FormWindowState.Minimized;
						isEnabledFive = false;
					}

					if (menuSpectrumB.Checked == true && isEnabledFour)
					{
						receiverWindow.WindowState = System.Windows.Forms.FormWindowState.Minimized;
						isEnabledFour = false;
					}
				}
				else
				{
					// This is reached only when no exact string matched. That includes the empty
					// branch above, whose only effect is to keep its command out of these
					// substring tests.
					if (command.Contains(StringTable.GetString(234694)))
					{
						if (command.Contains(StringTable.GetString(234763)))
						{
							// caretStep counts characters back from the end of DisplayBox.Text and
							// stays within 1..6, skipping 4 in both directions: up from 3 gives 5,
							// and down from 5 gives 3. Example: with Text of length 10 and
							// caretStep 3, one step up makes caretStep 5 and selects the single
							// character at index 5.
							if (caretStep < 6)
							{
								caretStep++;

								if (caretStep == 4)
								{
									caretStep = 5;
								}
							}
							// If Text is shorter than caretStep, the selection start would be
							// negative, so setting it throws and the outer catch absorbs the
							// exception.
							cursorPosition = Convert.ToString(DisplayBox.Text).Length - caretStep;
							DisplayBox.SelectionStart = DisplayBox.Text.Length - caretStep;
							DisplayBox.SelectionLength = 1;
						}
						else if (command.Contains(StringTable.GetString(234774)))
						{
							if (caretStep > 1)
							{
								caretStep--;

								if (caretStep == 4)
								{
									caretStep = 3;
								}
							}
							cursorPosition = Convert.ToString(DisplayBox.Text).Length - caretStep;
							DisplayBox.SelectionStart = DisplayBox.Text.Length - caretStep;
							DisplayBox.SelectionLength = 1;
						}
					}
					else if (command.Contains(StringTable.GetString(234701)))
					{
						// When caretPending is set, the selection is placed once before the first
						// frequency step and the flag is then cleared.
						if (caretPending) 
						{
							cursorPosition = Convert.ToString(DisplayBox.Text).Length - caretStep;
							DisplayBox.SelectionStart = DisplayBox.Text.Length - caretStep;
							DisplayBox.SelectionLength = 1;
							caretPending = false;
						}
						// A command that also contains the string for id 37948 steps the frequency
						// by -1, and any other steps it by +1. The volume branch uses the same
						// string for its down direction.
						if (command.Contains(StringTable.GetString(37948)))
						{
							AddToFrequency(-1);
						}
						else
						{
							AddToFrequency(1);
						}
					}
					else if (command.Contains(StringTable.GetString(234708)))
					{
						//do nothing
					}
					else if (command.Contains(StringTable.GetString(234715)))
					{
						if (!command.Contains(StringTable.GetString(37948)))
						{
							// Each command moves the volume by 3, clamped to 0..100. For example,
							// 98 + 3 gives 101, which is stored as 100, and 2 - 3 gives -1, which
							// is stored as 0.
							double Volume = AudioDevice.Volume + 3;

							if (Volume >= 100.0)
							{
								Volume = 100.0;
							}

							AudioDevice.Volume = Volume;
						}
						else
						{
							double Volume = AudioDevice.Volume - 3;

							if (Volume <= 0.0)
							{
								Volume = 0.0;
							}

							AudioDevice.Volume = Volume;

						}

					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void OnBlankClick(object sender, EventArgs e)
		{
			
		}

		/// <summary>
		/// Each call creates and shows a new non-modal AboutDialog, so repeated clicks open several
		/// dialogs.
		/// </summary>
		private void ShowAboutWindow(object sender, EventArgs e)
		{
			AboutDialog era = new AboutDialog();
			era.Show();
		}

		private void OnCounterClick(object sender, EventArgs e)
		{
			// Each click raises the static DeviceCommands.ErrorCount by one.
			DeviceCommands.ErrorCount++;
		}

		private void OnPanelPaint(object sender, PaintEventArgs e)
		{
			

		}

		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on explicit disposal, not from a finalizer,
			// and before the base Form releases its own resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
