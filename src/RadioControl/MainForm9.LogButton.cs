/*
 * Logs a contact from the main form to whichever logging target is active. LogContact validates
 * the two channels and reads the notes, mode and frequency from the channel selector. It then
 * calls LookupAndAddRecord, which fills RecordFields (through a callsign lookup unless CAT is
 * enabled) and appends a row to LogTable. The chosen target's export runs next, and if it fails
 * the new row is deleted. The form-wide flags isCatEnabled, dxccLog, isRadioConnected, contestLog,
 * cabrilloLog, hamLog and adifLog pick the path, while ToggleLogWindow opens or closes a report
 * window and OpenLogSettings refreshes the status after a settings dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm9 : Form
	{
		/// <summary>
		/// Returns false when the comment box is empty or any exception is thrown, and true
		/// otherwise, even when no row is added because the log is open. RecordFields needs at
		/// least 16 entries: indexes 0 to 12 are data, 13 is the lookup status and 15 is a key
		/// copied into ApiKey.
		/// </summary>
		private bool LookupAndAddRecord()
		{
			try
			{
				if (!string.IsNullOrEmpty(commentTextBox.Text))
				{
					QrzClient qrzClient = new QrzClient();
					// The text typed in the comment box is the callsign that gets looked up.
					lookupCallsign = commentTextBox.Text;
					if (!isCatEnabled)
					{
						// With CAT enabled there is no lookup, so the status from the previous
						// call is reused while its record fields are cleared.
						RecordFields = qrzClient.LookupCallsign(global::WelveTor.Properties.Settings.Default.QRZUserID, global::WelveTor.Properties.Settings.Default.QRZPassword, ApiKey, lookupCallsign);
					}
					else
					{
						// Only indexes 0 to 12 are cleared, so the status at 13 and the key at 15
						// survive into the checks below.
						for (int i = 0; i < 13; i++)
						{
							RecordFields[i] = null;
						}
					}
					// An empty status, or one containing either of two messages, counts as a
					// usable result. Any other status falls through to the error handling below,
					// which still logs a row.
					if (string.IsNullOrEmpty(RecordFields[13]) || RecordFields[13].Contains(StringTable.GetMessage(173644)) || RecordFields[13].Contains(StringTable.GetMessage(173663)))
					{
						// The address is fields 2 to 7 joined by one separator message. The error
						// path below reuses this field, so there it keeps the value from the last
						// call that reached this line.
						fullAddress = RecordFields[2] + StringTable.GetMessage(15044) + RecordFields[3] + StringTable.GetMessage(15044) + RecordFields[4] + StringTable.GetMessage(15044) + RecordFields[5] + StringTable.GetMessage(15044) + RecordFields[6] + StringTable.GetMessage(15044) + RecordFields[7];
						ApiKey = RecordFields[15];
						DateTime uTCNow = DateTime.UtcNow;
						// Two formats of the same UTC instant fill the two time columns, with val2
						// placed before val in the row.
						string format = StringTable.GetMessage(173698);
						string format2 = StringTable.GetMessage(156093);
						string val = uTCNow.ToString(format);
						string val2 = uTCNow.ToString(format2);
						string text = Comments;
						if (!isLogOpen)
						{
							// Field 0 is null after a CAT clear or when the lookup returned no
							// callsign. The typed text stands in for it, and the status decides
							// what is appended to the comment.
							if (RecordFields[0] == null)
							{
								RecordFields[0] = commentTextBox.Text;
								if (RecordFields[13].Contains(StringTable.GetMessage(173644)))
								{
									text = (Comments = Comments + StringTable.GetMessage(173715));
								}
								else if (RecordFields[13].Contains(StringTable.GetMessage(173663)))
								{
									text = (Comments = Comments + StringTable.GetMessage(76733) + RecordFields[13]);
									// This status forces CAT mode and disables the send button, so
									// later calls skip the lookup.
									if (!isCatEnabled)
									{
										MessageBox.Show(StringTable.GetMessage(173754));
										isCatEnabled = true;
										sendButton.Enabled = false;
									}
								}
								else
								{
									// Any other status turns CAT mode off again.
									isCatEnabled = false;
								}
							}
							// The row has twenty columns, ending with the comment text, a blank
							// and City.
							DataRow dataRow = LogTable.Rows.Add(RecordFields[0], RecordFields[2], fullAddress, RecordFields[5], RecordFields[7], RecordFields[8], RecordFields[9], RecordFields[10], StationCall, Notes, Callsign, fieldTwoTextBox.Text, callSignTextBox.Text, val2, val, RecordFields[11], RecordFields[12], text, "", City);
						}
						return true;
					}
					if (RecordFields[13].Contains(StringTable.GetMessage(167337)))
					{
						MessageBox.Show(StringTable.GetMessage(174070));
						// The key is cleared once this status has been reported.
						ApiKey = "";
					}
					else if (RecordFields[13].Contains(StringTable.GetMessage(174189)) || RecordFields[13].Contains(StringTable.GetMessage(13586)))
					{
						// The flag limits this message to one display for as long as it stays set.
						if (!queryLimitShown)
						{
							MessageBox.Show(StringTable.GetMessage(174206));
							queryLimitShown = true;
						}
					}
					else
					{
						MessageBox.Show(RecordFields[13]);
					}
					DateTime uTCNow2 = DateTime.UtcNow;
					string format3 = StringTable.GetMessage(173698);
					string format4 = StringTable.GetMessage(156093);
					string val3 = uTCNow2.ToString(format3);
					string val4 = uTCNow2.ToString(format4);
					// This row has eighteen columns, leaving out the blank column and City.
					LogTable.Rows.Add(RecordFields[0], RecordFields[2], fullAddress, RecordFields[5], RecordFields[7], RecordFields[8], RecordFields[9], RecordFields[10], StationCall, Notes, Callsign, fieldTwoTextBox.Text, callSignTextBox.Text, val4, val3, RecordFields[11], RecordFields[12], Comments);
					return true;
				}
				MessageBox.Show(StringTable.GetMessage(174616));
				return false;
			}
			catch (Exception)
			{
				// Failures are swallowed without a message, and callers treat false the same as a
				// failed lookup.
				return false;
			}
		}

		/// <summary>
		/// Each target branch records the row count before LookupAndAddRecord and deletes the last
		/// row if the export then fails, so LogTable keeps only rows that reached their target.
		/// Deleting a row still in the Added state removes it from the table outright.
		/// </summary>
		private void LogContact(object sender, EventArgs e)
		{
			if (!IsValidFirstChannel())
			{
				return;
			}
			if (!IsValidSecondChannel())
			{
				return;
			}
			// Missing credentials or station details switch to CAT mode, so LookupAndAddRecord
			// clears the fields instead of calling the lookup service.
			if (!isCatEnabled && (string.IsNullOrEmpty(qrzUserId) || string.IsNullOrEmpty(qrzPassword) || string.IsNullOrEmpty(Address) || string.IsNullOrEmpty(City)))
			{
				MessageBox.Show(StringTable.GetMessage(174673));
				isCatEnabled = true;
			}
			Notes = LookupMessageText(channelSelector.GetActiveBand());
			Callsign = channelSelector.GetMode();
			StationCall = channelSelector.GetFrequency();
			// The comment box must hold something other than the two reserved messages.
			if (!string.IsNullOrEmpty(commentTextBox.Text) && commentTextBox.Text != StringTable.GetMessage(169121) && commentTextBox.Text != StringTable.GetMessage(169138))
			{
				// The DXCC path passes StationCall on unconverted.
				if (dxccLog)
				{
					int rowCount2 = LogTable.Rows.Count;
					if (LookupAndAddRecord())
					{
						if (SendToLog4Om())
						{
							commentTextBox.Text = StringTable.GetMessage(175079);
							return;
						}
						commentTextBox.Text = StringTable.GetMessage(175096);
						// The count check keeps an earlier row from being deleted when no new row
						// was added.
						if (LogTable.Rows.Count > rowCount2)
						{
							DataRow dataRow = LogTable.Rows[LogTable.Rows.Count - 1];
							dataRow.Delete();
						}
					}
					else
					{
						commentTextBox.Text = StringTable.GetMessage(175096);
					}
				}
				else if (isRadioConnected)
				{
					// StationCall holds the frequency text from GetFrequency, scaled here from Hz to
					// MHz, e.g. 14074000 becomes 14.074. Both conversions use the current culture,
					// and non-numeric text throws out of this handler.
					Frequency = Convert.ToDouble(StationCall) / 1000000.0;
					StationCall = Convert.ToString(Frequency);
					// An empty path means no log file exists yet, so one is created further down.
					// IncludeHeader is set false after the first successful write.
					if (LogFilePath != "")
					{
						int rowCount4 = LogTable.Rows.Count;
						if (LookupAndAddRecord())
						{
							if (WriteLogFile())
							{
								IncludeHeader = false;
								commentTextBox.Text = StringTable.GetMessage(175079);
							}
							else
							{
								commentTextBox.Text = StringTable.GetMessage(175096);
								if (LogTable.Rows.Count > rowCount4)
								{
									DataRow dataRow2 = LogTable.Rows[LogTable.Rows.Count - 1];
									dataRow2.Delete();
								}
							}
						}
						else
						{
							commentTextBox.Text = StringTable.GetMessage(175096);
						}
						return;
					}
					if (CreateLogFile())
					{
						int rowCount7 = LogTable.Rows.Count;
						if (LookupAndAddRecord())
						{
							if (WriteLogFile())
							{
								IncludeHeader = false;
								ApplyStatusCommand(StringTable.GetMessage(132302));
								commentTextBox.Text = StringTable.GetMessage(175079);
							}
							else
							{
								commentTextBox.Text = StringTable.GetMessage(175096);
								if (LogTable.Rows.Count > rowCount7)
								{
									DataRow dataRow3 = LogTable.Rows[LogTable.Rows.Count - 1];
									dataRow3.Delete();
								}
							}
						}
						else
						{
							commentTextBox.Text = StringTable.GetMessage(175096);
						}
						return;
					}
					// If the file cannot be created, the radio path is switched off and the stored
					// logging type is set to the same message used for the default status.
					LogFilePath = "";
					isRadioConnected = false;
					ApplyStatusCommand(StringTable.GetMessage(132359));
					global::WelveTor.Properties.Settings.Default.TypeOfLogging = StringTable.GetMessage(132359);
				}
				else if (contestLog)
				{
					// Unlike the other paths, the contest path keeps the frequency unscaled and
					// only normalizes its text through a round trip to double.
					Frequency = Convert.ToDouble(StationCall);
					StationCall = Convert.ToString(Frequency);
					int rowCount9 = LogTable.Rows.Count;
					if (LookupAndAddRecord())
					{
						if (SaveToDatabase())
						{
							commentTextBox.Text = StringTable.GetMessage(175079);
							return;
						}
						commentTextBox.Text = StringTable.GetMessage(175096);
						if (LogTable.Rows.Count > rowCount9)
						{
							DataRow dataRow4 = LogTable.Rows[LogTable.Rows.Count - 1];
							dataRow4.Delete();
						}
					}
					else
					{
						commentTextBox.Text = StringTable.GetMessage(175096);
					}
				}
				else if (cabrilloLog)
				{
					// The same Hz to MHz scaling as the radio path, e.g. 7074000 becomes 7.074.
					Frequency = Convert.ToDouble(StationCall) / 1000000.0;
					StationCall = Convert.ToString(Frequency);
					int rowCount11 = LogTable.Rows.Count;
					if (LookupAndAddRecord())
					{
						if (SendToDxKeeper())
						{
							commentTextBox.Text = StringTable.GetMessage(175079);
							return;
						}
						commentTextBox.Text = StringTable.GetMessage(175096);
						if (LogTable.Rows.Count > rowCount11)
						{
							DataRow dataRow5 = LogTable.Rows[LogTable.Rows.Count - 1];
							dataRow5.Delete();
						}
					}
					else
					{
						commentTextBox.Text = StringTable.GetMessage(175096);
					}
				}
				else if (hamLog)
				{
					Frequency = Convert.ToDouble(StationCall) / 1000000.0;
					StationCall = Convert.ToString(Frequency);
					int rowCount13 = LogTable.Rows.Count;
					if (LookupAndAddRecord())
					{
						if (SendToN3fjp())
						{
							commentTextBox.Text = StringTable.GetMessage(175079);
							return;
						}
						commentTextBox.Text = StringTable.GetMessage(175096);
						if (LogTable.Rows.Count > rowCount13)
						{
							DataRow dataRow6 = LogTable.Rows[LogTable.Rows.Count - 1];
							dataRow6.Delete();
						}
					}
					else
					{
						commentTextBox.Text = StringTable.GetMessage(175096);
					}
				}
				else if (adifLog)
				{
					Frequency = Convert.ToDouble(StationCall) / 1000000.0;
					StationCall = Convert.ToString(Frequency);
					int rowCount15 = LogTable.Rows.Count;
					if (LookupAndAddRecord())
					{
						if (ExportRecordQuietly())
						{
							commentTextBox.Text = StringTable.GetMessage(175079);
							return;
						}
						commentTextBox.Text = StringTable.GetMessage(175096);
						if (LogTable.Rows.Count > rowCount15)
						{
							DataRow dataRow7 = LogTable.Rows[LogTable.Rows.Count - 1];
							dataRow7.Delete();
						}
					}
					else
					{
						commentTextBox.Text = StringTable.GetMessage(175096);
					}
				}
				else
				{
					// Reached when no target flag is set.
					MessageBox.Show(StringTable.GetMessage(175111));
				}
			}
			else
			{
				MessageBox.Show(StringTable.GetMessage(175222));
			}
		}

		private void ToggleLogWindow(object sender, EventArgs e)
		{
			// isDirty acts as the window-open flag, and a new ReportBuilder owned by this form is
			// built for each opening.
			if (!isDirty)
			{
				logWindowMenuItem.Checked = true;
				reportBuilder = new ReportBuilder(this);
				openForm = reportBuilder;
				openForm.Show();
				isDirty = true;
			}
			else
			{
				openForm.Close();
				logWindowMenuItem.Checked = false;
			}
		}

		private void OpenLogSettings(object sender, EventArgs e)
		{
			logSettingsMenuItem.Checked = false;
			// The setting is read before the dialog so that a change made in it can be detected
			// and the rows logged under the old type cleared.
			string typeOfLogging = global::WelveTor.Properties.Settings.Default.TypeOfLogging;
			SettingsForm2 settingsForm = new SettingsForm2(this);
			settingsForm.StartPosition = FormStartPosition.CenterParent;
			settingsForm.ShowDialog(this);
			if (typeOfLogging != global::WelveTor.Properties.Settings.Default.TypeOfLogging)
			{
				LogTable.Rows.Clear();
			}
			// The status is refreshed for the active target. The radio connection is checked first
			// here, but after the DXCC target in LogContact.
			if (isRadioConnected)
			{
				ApplyStatusCommand(StringTable.GetMessage(132302));
			}
			else if (dxccLog)
			{
				ApplyStatusCommand(StringTable.GetMessage(132346));
			}
			else if (contestLog)
			{
				ApplyStatusCommand(StringTable.GetMessage(132311));
				// The contest database is reopened after the settings change, with a message shown
				// if that fails.
				if (!OpenLogDatabase())
				{
					MessageBox.Show(StringTable.GetMessage(175281));
				}
			}
			else if (cabrilloLog)
			{
				ApplyStatusCommand(StringTable.GetMessage(132318));
			}
			else if (hamLog)
			{
				ApplyStatusCommand(StringTable.GetMessage(132335));
			}
			else
			{
				ApplyStatusCommand(StringTable.GetMessage(132359));
			}
		}
	}
}
