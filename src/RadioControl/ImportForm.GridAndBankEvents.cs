/*
 * Runs the import form's memory grid and bank buttons. The copy and load menu items pass the
 * current row's number to SaveRecord, F1 to F8 send stored macros to the radio, and the arrow keys
 * speak the neighbouring row when speech is on. Closing the form saves window and view settings.
 * Each bank button highlights itself, dims the others, sets ActiveMemoryBank, clears resultTable
 * and reloads the grid, bracketing the reload with two SetEnabled calls when DeviceCommands is
 * active. Most handlers catch every exception and discard it, so a failure ends the handler
 * without any message.
 */
using System;
using System.Data.SqlTypes;
using System.Drawing.Printing;
using System.Data.OleDb;
using System.Threading;
using System.Windows.Forms;
using Properties = WelveTor.Properties;

namespace RadioControl
{
	public partial class ImportForm : Form
	{
		#region Memory Grid View events
		/// <summary>
		/// Reads the number from the current row's cell, looked up by column name rather than
		/// index, and hands it to SaveRecord. If the user is in column 0, a message box is shown
		/// instead. A null CurrentCell or a null cell Value throws, and the catch ignores it, so
		/// nothing is saved.
		/// </summary>
		private void OnCopyMenuItemClick(object sender, System.EventArgs e)
		{
			string strNumber = StringTable.Get(39394);

			try
			{
				// Column 0 is excluded, so a click there produces the message rather than a save.
				if (MemoryGrid.CurrentCell.ColumnIndex != 0)
				{
					if (MemoryGrid.CurrentRow.Index <= MemoryGrid.Rows.Count - 1)
					{
						// strNumber starts as a table default, but it is only used after this
						// assignment replaces it.
						strNumber = MemoryGrid.Rows[MemoryGrid.CurrentRow.Index].Cells[StringTable.Get(180274)].Value.ToString();
					
						// The copy item passes false and the load item passes true. Only this
						// flag differs between the two handlers.
						SaveRecord(strNumber,false);
					}
				}
				else
				{
					DialogResult result;
					result = System.Windows.Forms.MessageBox.Show(StringTable.Get(180289));
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Follows the same steps as OnCopyMenuItemClick, including the column 0 check and the
		/// silent catch. The only difference is the flag passed to SaveRecord.
		/// </summary>
		private void OnLoadMenuItemClick(object sender, System.EventArgs e)
		{
			string strNumber = StringTable.Get(39394);

			try
			{
				if (MemoryGrid.CurrentCell.ColumnIndex != 0)
				{
					if (MemoryGrid.CurrentRow.Index <= MemoryGrid.Rows.Count - 1)
					{
						strNumber = MemoryGrid.Rows[MemoryGrid.CurrentRow.Index].Cells[StringTable.Get(180274)].Value.ToString();

						SaveRecord(strNumber,true);
					}
				}
				else
				{
					DialogResult result;
					result = System.Windows.Forms.MessageBox.Show(StringTable.Get(180289));
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// RowIndex is -1 for the column header row, so header clicks in a button column return
		/// false. Only body cells of a DataGridViewButtonColumn count.
		/// </summary>
		public bool IsButtonCell(System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if ((MemoryGrid.Columns[e.ColumnIndex] is System.Windows.Forms.DataGridViewButtonColumn) && (e.RowIndex != -1))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Checks the keys in order: F1 to F8, then Down, then Up, then Ctrl+X. Only the first
		/// matching branch runs.
		/// </summary>
		private void OnKeyDownShortcut(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.F1)
			{
				try
				{
					// A macro is sent only when its last character equals the table entry. An
					// empty macro makes Substring(-1, 1) throw ArgumentOutOfRangeException, and
					// the catch drops it, so nothing is sent.
					string macro = Properties.Settings.Default.F1Macro;
					if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
					{
						Radio.SendCommand(macro);
					}
				}
				catch (System.Exception) { }
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.F2)
			{
				try
				{
					string macro = Properties.Settings.Default.F2Macro;
					if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
					{
						Radio.SendCommand(macro);
					}
				}
				catch (System.Exception) { }
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.F3)
			{
				try
				{
					string macro = Properties.Settings.Default.F3Macro;
					if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
					{
						Radio.SendCommand(macro);
					}
				}
				catch (System.Exception) { }
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.F4)
			{
				try
				{
					string macro = Properties.Settings.Default.F4Macro;
					if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
					{
						Radio.SendCommand(macro);
					}
				}
				catch (System.Exception) { }
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.F5)
			{
				try
				{
					string macro = Properties.Settings.Default.F5Macro;
					if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
					{
						Radio.SendCommand(macro);
					}
				}
				catch (System.Exception) { }
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.F6)
			{
				try
				{
					string macro = Properties.Settings.Default.F6Macro;
					if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
					{
						Radio.SendCommand(macro);
					}
				}
				catch (System.Exception) { }
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.F7)
			{
				try
				{
					string macro = Properties.Settings.Default.F7Macro;
					if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
					{
						Radio.SendCommand(macro);
					}
				}
				catch (System.Exception) { }
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.F8)
			{
				try
				{
					string macro = Properties.Settings.Default.F8Macro;
					if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
					{
						Radio.SendCommand(macro);
					}
				}
				catch (System.Exception) { }
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.Down)
			{
				// Speech only runs when enabled. Any announcement in progress is stopped first so
				// announcements do not queue up while the user scrolls.
				if (Properties.Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();
					int column = MemoryGrid.CurrentCell.ColumnIndex;
					int row = MemoryGrid.CurrentCell.RowIndex;
					// Announces the row below the current one. The bound keeps row + 1 at 98 or
					// less. Example: on row 97 the code reads row 98 and speaks 99, because the
					// spoken number is row + 2, the one-based number of the next row.
					if (row < 98)
					{
						string name = MemoryGrid.Rows[row + 1].Cells[1].Value.ToString();
						// Cell 1 holds the name. When it is empty, the code falls back to cell 2.
						// If both are empty, the row is announced with the empty-row phrase.
						if (name == "")
						{
							if (MemoryGrid.Rows[row + 1].Cells[2].Value.ToString() == "")
							{
								SpeechService.Speak(StringTable.Get(180410) + (row + 2).ToString() + StringTable.Get(180427));
							
							}
							else
							{
								string text = MemoryGrid.Rows[row + 1].Cells[2].Value.ToString();
								text = text.Replace(StringTable.Get(18390),"");
								double frequency = Convert.ToDouble(text);
								name= Convert.ToString(frequency / 1000);
								SpeechService.Speak(StringTable.Get(180410) + (row + 2).ToString() + StringTable.Get(180440) + name + StringTable.Get(180465));
														
							}
						}
						else
						{								
							SpeechService.Speak(StringTable.Get(180410) + (row + 2).ToString() + name);
						}
					}

				}
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.Up)
			{
				if (Properties.Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();
					int column = MemoryGrid.CurrentCell.ColumnIndex;
					int row = MemoryGrid.CurrentCell.RowIndex;
					// Row 0 has no row above it, so nothing is spoken there. For row r, the code
					// reads row r - 1 and speaks r, which is that row's one-based number.
					if (row != 0)
					{
						string name = MemoryGrid.Rows[row - 1].Cells[1].Value.ToString();
						if (name == "")												
						{
							if (MemoryGrid.Rows[row - 1].Cells[2].Value.ToString() == "")
							{
								SpeechService.Speak(StringTable.Get(180410) + row.ToString() + StringTable.Get(180427));
							}
							else 
							{
								string text = MemoryGrid.Rows[row - 1].Cells[2].Value.ToString();
								text = text.Replace(StringTable.Get(18390), "");
								double frequency = Convert.ToDouble(text);
								name = Convert.ToString(frequency / 1000);
								SpeechService.Speak(StringTable.Get(180410) + row.ToString() + StringTable.Get(180440) + name + StringTable.Get(180465));
							}
						}
						else
						{
							SpeechService.Speak(StringTable.Get(180410) + row.ToString() + name);
						}
					}
				}
			}
			else if (e.Control && e.KeyCode == System.Windows.Forms.Keys.X)
			{
				Close();
			}
		}
		#endregion
		
		#region Memory Grid View Context Menu Events
		private void OnExitClick(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// CancelRun is called before the try, so it runs even if saving settings fails later.
		/// </summary>
		private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			CancelRun();
			try
			{
				if (Properties.Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.Get(180484));
				}
				Radio.UncheckMemoryMenu(false);

				// The window is restored before its location and size are read. This makes the
				// saved values describe the normal window, not the minimized one.
				if (WindowState == System.Windows.Forms.FormWindowState.Minimized)
					WindowState = System.Windows.Forms.FormWindowState.Normal;

				// Keep the window in the same place when we next come back...
				Properties.Settings.Default.FreqFormStartPositionX = Location.X;
				Properties.Settings.Default.FreqFormStartPositionY = Location.Y;
				Properties.Settings.Default.FreqFormXSize = this.Width;
				Properties.Settings.Default.FreqFormYSize = this.Height;

				// If none of the three view radios is checked, ActiveMemoryView keeps the value it
				// had before.
				Properties.Settings.Default.ActiveMemoryBank = Convert.ToInt32(ActiveMemoryBank);
				if (FirstViewRadio.Checked == true)
					Properties.Settings.Default.ActiveMemoryView = StringTable.Get(179778);
				else if (SecondViewRadio.Checked == true)
					Properties.Settings.Default.ActiveMemoryView = StringTable.Get(179785);
				else if (MemoryRadio.Checked == true)
					Properties.Settings.Default.ActiveMemoryView = StringTable.Get(37701);
				// BankNumeric.Value is a decimal and is saved as text. Save() writes every setting
				// changed above in one call.
				Properties.Settings.Default.IC705MemoryGroup = Convert.ToString(BankNumeric.Value);
				Properties.Settings.Default.Save();

				// The owned child form is closed with this form, and the flag is cleared so it is
				// not closed a second time.
				if (ChildFormVisible)
				{
					OwnedForm.Close();
					ChildFormVisible = false;
				}
			}
			catch (Exception) { }
		}
		#endregion
		
		#region Memory Button About Button
		/// <summary>
		/// Passes a table string to Process.Start. It is not caught here, so a failure to start it
		/// propagates out of the click handler.
		/// </summary>
		private void OnHelpLinkClick(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start(StringTable.Get(180537));
		}
		#endregion

		#region button events
		/// <summary>
		/// In the mode matching table entry 20791, the radio is first put into satellite mode,
		/// given 100 ms, and then switched to this bank's band. Only after that are the grid styles
		/// changed and the records reloaded.
		/// </summary>
		private void OnBank1Click(object sender, System.EventArgs e)
		{
			if (currentMode == StringTable.Get(20791))
			{
				DeviceCommands.WriteSatelliteMode(StringTable.Get(18625));
				System.Threading.Thread.Sleep(100);
				Radio.SetBand(StringTable.Get(9147));

			}
			else if (currentMode == StringTable.Get(42260))
			{
				// In this mode the handler waits 250 ms before reloading, which blocks
				// the UI thread for that time.
				System.Threading.Thread.Sleep(250);
			}
			// The wait cursor is reset at the end of the try. If loading throws, the catch skips
			// both that reset and MemoryGrid.Refresh.
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			Bank1Button.ForeColor = HighlightColor;
			Bank1Button.FlatStyle = FlatStyle.Standard;
			Bank2Button.ForeColor = InactiveColor;
			Bank2Button.FlatStyle = FlatStyle.Popup;
			Bank3Button.ForeColor = InactiveColor;
			Bank3Button.FlatStyle = FlatStyle.Popup;
			Bank4Button.ForeColor = InactiveColor;
			Bank4Button.FlatStyle = FlatStyle.Popup;
			Bank5Button.ForeColor = InactiveColor;
			Bank5Button.FlatStyle = FlatStyle.Popup;
			// ActiveMemoryBank is set before LoadRecords runs, and resultTable is emptied first,
			// so the load starts from an empty table for this bank.
			ActiveMemoryBank = 1;
			resultTable.Rows.Clear();
			try
			{
				if (DeviceCommands.IsActive)
				{
					// The first SetEnabled call comes before loading. The second sits in a finally
					// block, so it runs even if LoadRecords throws. Both return values are
					// ignored.
					string valRead = DeviceCommands.SetEnabled(StringTable.Get(18625));

					try
					{
						LoadRecords();
					}
					finally
					{
						string radioName = DeviceCommands.SetEnabled(StringTable.Get(18632));
					}
				}
				else
				{
					LoadRecords();
				}
				MemoryGrid.Refresh();
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Works like OnBank1Click with a different band string and ActiveMemoryBank = 2. It has no
		/// 250 ms wait for the second mode.
		/// </summary>
		void OnBank2Click(object sender, System.EventArgs eventArgs)
		{
			if (currentMode == StringTable.Get(20791))
			{
				string returnString = DeviceCommands.WriteSatelliteMode(StringTable.Get(18625));
				System.Threading.Thread.Sleep(100);
				Radio.SetBand(StringTable.Get(51037));
			}
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			Bank1Button.ForeColor = InactiveColor;
			Bank1Button.FlatStyle = FlatStyle.Popup;
			Bank2Button.ForeColor = HighlightColor;
			Bank2Button.FlatStyle = FlatStyle.Standard;
			Bank3Button.ForeColor = InactiveColor;
			Bank3Button.FlatStyle = FlatStyle.Popup;
			Bank4Button.ForeColor = InactiveColor;
			Bank4Button.FlatStyle = FlatStyle.Popup;
			Bank5Button.ForeColor = InactiveColor;
			Bank5Button.FlatStyle = FlatStyle.Popup;
			ActiveMemoryBank = 2;
			resultTable.Rows.Clear();
			try
			{
				if(DeviceCommands.IsActive)
				{
					string radioName = DeviceCommands.SetEnabled(StringTable.Get(18625));
					try
					{
						LoadRecords();
					}
					finally
					{
						string radioTabName = DeviceCommands.SetEnabled(StringTable.Get(18632));
					}
				}
				else
				{
					LoadRecords();
				}
				MemoryGrid.Refresh();
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Same steps as OnBank2Click, using band table entry 44264 and ActiveMemoryBank = 3.
		/// </summary>
		void OnBank3Click(object sender, System.EventArgs eventArgs)
		{
			if (currentMode == StringTable.Get(20791))
			{
				string returnString = DeviceCommands.WriteSatelliteMode(StringTable.Get(18625));
				System.Threading.Thread.Sleep(100);
				Radio.SetBand(StringTable.Get(44264));
			}
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			Bank1Button.ForeColor = InactiveColor;
			Bank1Button.FlatStyle = FlatStyle.Popup;
			Bank2Button.ForeColor = InactiveColor;
			Bank2Button.FlatStyle = FlatStyle.Popup;
			Bank3Button.ForeColor = HighlightColor;
			Bank3Button.FlatStyle = FlatStyle.Standard;
			Bank4Button.ForeColor = InactiveColor;
			Bank4Button.FlatStyle = FlatStyle.Popup;
			Bank5Button.ForeColor = InactiveColor;
			Bank5Button.FlatStyle = FlatStyle.Popup;
			ActiveMemoryBank = 3;
			resultTable.Rows.Clear();
			try
			{
				if (DeviceCommands.IsActive)
				{
					string returnString = DeviceCommands.SetEnabled(StringTable.Get(18625));
					try
					{
						LoadRecords();
					}
					finally
					{
						string radioTabName = DeviceCommands.SetEnabled(StringTable.Get(18632));
					}
				}
				else
				{
					LoadRecords();
				}
				MemoryGrid.Refresh();
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Unlike banks 1 to 3, this handler does no satellite-mode write or sleep before the
		/// styling. In the mode matching entry 20791, the band switch happens inside the load step,
		/// and ImportRecords is called instead of LoadRecords.
		/// </summary>
		void OnBank4Click(object sender, System.EventArgs eventArgs)
		{
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			Bank1Button.ForeColor = InactiveColor;
			Bank1Button.FlatStyle = FlatStyle.Popup;
			Bank2Button.ForeColor = InactiveColor;
			Bank2Button.FlatStyle = FlatStyle.Popup;
			Bank3Button.ForeColor = InactiveColor;
			Bank3Button.FlatStyle = FlatStyle.Popup;
			Bank4Button.ForeColor = HighlightColor;
			Bank4Button.FlatStyle = FlatStyle.Standard;
			Bank5Button.ForeColor = InactiveColor;
			Bank5Button.FlatStyle = FlatStyle.Popup;
			ActiveMemoryBank = 4;
			resultTable.Rows.Clear();
			try
			{
				if (DeviceCommands.IsActive)
				{
					DeviceCommands.SetEnabled(StringTable.Get(18625));
					try
					{
						// When DeviceCommands is active, SetBand and ImportRecords run between the
						// two SetEnabled calls. The second call is still made if either one
						// throws.
						if (currentMode == StringTable.Get(20791))
						{
							Radio.SetBand(StringTable.Get(51046));
							ImportRecords();
						}
						else
						{
							LoadRecords();
						}
					}
					finally
					{
						string radioTabName = DeviceCommands.SetEnabled(StringTable.Get(18632));
					}
				}
				else
				{
					// When DeviceCommands is not active, the same choice between ImportRecords and
					// LoadRecords is made, just without the SetEnabled bracket.
					if (currentMode == StringTable.Get(20791))
					{
						Radio.SetBand(StringTable.Get(51046));
						ImportRecords();
					}
					else
					{
						LoadRecords();
					}
				}
				MemoryGrid.Refresh();
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
			catch (Exception) { }
		}
		#endregion
	}
}
