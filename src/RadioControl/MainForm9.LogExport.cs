/*
 * Sends the last row of LogTable, together with several form fields, to outside logbooks. It does
 * this in one of three ways: as a record object handed to LogbookStore, as a parameterised OleDb
 * command run on databaseConnection, or as a text message over a new TCP connection to an address
 * and port taken from the application settings. Every method except the OleDb path reads the row
 * at Rows.Count - 1, so a row must already be appended when they run; on an empty table that index
 * throws. SaveToDatabase hands off to ExportRecord when the HRDVersion69 setting is on, and each
 * method returns false when it catches a failure.
 */
namespace RadioControl
{
	public partial class MainForm9 : global::System.Windows.Forms.Form
	{
		private bool ExportRecord()
		{
			bool result;
			try
			{
				// Rows.Count - 1 picks the last row; with no rows the index is -1, the indexer
				// throws, and the catch below reports it and returns false.
				global::System.Data.DataRow dataRow = this.LogTable.Rows[this.LogTable.Rows.Count - 1];
				// Arguments are positional: three form fields, then ten row columns looked up by
				// names from StringTable, then two empty strings. ExportRecordQuietly builds the
				// same record but fills the last slot from a row column.
				global::RadioControl.LogbookStore.QsoRecord qsoRecord = new global::RadioControl.LogbookStore.QsoRecord(this.lastSentText, this.StationCall, this.Callsign, dataRow[StringTable.Get(136794)].ToString(), dataRow[StringTable.Get(136831)].ToString(), dataRow[StringTable.Get(136803)].ToString(), dataRow[StringTable.Get(170588)].ToString(), dataRow[StringTable.Get(171233)].ToString(), dataRow[StringTable.Get(170628)].ToString(), dataRow[StringTable.Get(171224)].ToString(), dataRow[StringTable.Get(15941)].ToString(), "", "");
				global::RadioControl.LogbookStore.SaveQsoToHrd(qsoRecord);
				result = true;
			}
			catch (global::System.Exception ex)
			{
				// Any failure, including an unknown column name, shows the exception text and
				// closes databaseConnection, so a later SaveToDatabase finds it not open and
				// returns false until something reopens it.
				global::System.Windows.Forms.MessageBox.Show(StringTable.Get(171244) + ex);
				this.databaseConnection.Close();
				result = false;
			}
			return result;
		}
		private bool SaveToDatabase()
		{
			bool result;
			// With the setting on, the OleDb path is skipped and ExportRecord's result is
			// discarded, so this branch returns true even when the export failed and showed an
			// error.
			if (global::WelveTor.Properties.Settings.Default.HRDVersion69)
			{
				this.ExportRecord();
				result = true;
			}
			else
			{
				try
				{
					global::System.Data.OleDb.OleDbCommand oleDbCommand = new global::System.Data.OleDb.OleDbCommand(StringTable.Get(171313));
					oleDbCommand.Connection = this.databaseConnection;
					// A connection that is not open is not treated as an error: nothing executes,
					// no message appears, and the caller just gets false.
					if (this.databaseConnection.State == global::System.Data.ConnectionState.Open)
					{
						// OleDb binds parameters by position, not by the names passed here, so the
						// order of these Add calls must match the placeholders in the command
						// text; inserting or moving one shifts every later value.
						oleDbCommand.Parameters.Add(StringTable.Get(172259), global::System.Data.OleDb.OleDbType.VarChar).Value = this.RecordFields[0];
						// A null in slot 2, 7 or 8 is replaced with a default from StringTable and
						// written back into RecordFields, so later readers of the array see the
						// default instead of null; slot 0 is passed as it is.
						if (this.RecordFields[2] == null)
						{
							this.RecordFields[2] = StringTable.Get(18468);
						}
						oleDbCommand.Parameters.Add(StringTable.Get(172278), global::System.Data.OleDb.OleDbType.VarChar).Value = this.RecordFields[2];
						oleDbCommand.Parameters.Add(StringTable.Get(172297), global::System.Data.OleDb.OleDbType.VarChar).Value = this.operatorName;
						if (this.RecordFields[7] == null)
						{
							this.RecordFields[7] = StringTable.Get(18468);
						}
						oleDbCommand.Parameters.Add(StringTable.Get(172322), global::System.Data.OleDb.OleDbType.VarChar).Value = this.RecordFields[7];
						if (this.RecordFields[8] == null)
						{
							this.RecordFields[8] = StringTable.Get(18468);
						}
						oleDbCommand.Parameters.Add(StringTable.Get(172347), global::System.Data.OleDb.OleDbType.VarChar).Value = this.RecordFields[8];
						// The same frequency fills two consecutive placeholders, as do Notes and
						// the UTC time further down.
						oleDbCommand.Parameters.Add(StringTable.Get(172378), global::System.Data.OleDb.OleDbType.Double).Value = this.Frequency;
						oleDbCommand.Parameters.Add(StringTable.Get(172397), global::System.Data.OleDb.OleDbType.Double).Value = this.Frequency;
						oleDbCommand.Parameters.Add(StringTable.Get(172422), global::System.Data.OleDb.OleDbType.VarChar).Value = this.Callsign;
						oleDbCommand.Parameters.Add(StringTable.Get(172441), global::System.Data.OleDb.OleDbType.VarChar).Value = this.Notes;
						oleDbCommand.Parameters.Add(StringTable.Get(172460), global::System.Data.OleDb.OleDbType.VarChar).Value = this.Notes;
						oleDbCommand.Parameters.Add(StringTable.Get(172485), global::System.Data.OleDb.OleDbType.VarChar).Value = this.callSignTextBox.Text;
						oleDbCommand.Parameters.Add(StringTable.Get(172512), global::System.Data.OleDb.OleDbType.VarChar).Value = this.fieldTwoTextBox.Text;
						// Each UtcNow call reads the clock separately, so the two date values can
						// differ by the time between the calls.
						oleDbCommand.Parameters.Add(StringTable.Get(172539), global::System.Data.OleDb.OleDbType.Date).Value = global::System.DateTime.UtcNow;
						oleDbCommand.Parameters.Add(StringTable.Get(172564), global::System.Data.OleDb.OleDbType.Date).Value = global::System.DateTime.UtcNow;
						oleDbCommand.Parameters.Add(StringTable.Get(172591), global::System.Data.OleDb.OleDbType.VarChar).Value = this.Address;
						oleDbCommand.Parameters.Add(StringTable.Get(172634), global::System.Data.OleDb.OleDbType.VarChar).Value = this.City;
						oleDbCommand.Parameters.Add(StringTable.Get(172661), global::System.Data.OleDb.OleDbType.VarChar).Value = this.Comments;
						// A failure here lands in the catch, which also closes the connection.
						oleDbCommand.ExecuteNonQuery();
						result = true;
					}
					else
					{
						result = false;
					}
				}
				catch (global::System.Exception ex)
				{
					global::System.Windows.Forms.MessageBox.Show(StringTable.Get(171244) + ex);
					this.databaseConnection.Close();
					result = false;
				}
			}
			return result;
		}
		private bool SendToDxKeeper()
		{
			bool result;
			try
			{
				// The address and port are read from settings on every call. A malformed address
				// or port throws something other than SocketException, which this method does not
				// catch, so it reaches the caller.
				global::System.Net.IPEndPoint remoteEP = new global::System.Net.IPEndPoint(global::System.Net.IPAddress.Parse(global::WelveTor.Properties.Settings.Default.DXKeeperIP), System.Convert.ToInt32(global::WelveTor.Properties.Settings.Default.DXKeeperPort));
				// InterNetwork makes this an IPv4 socket, so an IPv6 address in the settings fails
				// at Connect.
				global::System.Net.Sockets.Socket socket = new global::System.Net.Sockets.Socket(global::System.Net.Sockets.AddressFamily.InterNetwork, global::System.Net.Sockets.SocketType.Stream, global::System.Net.Sockets.ProtocolType.Tcp);
				socket.Connect(remoteEP);
				global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();
				global::System.Data.DataRow dataRow = this.LogTable.Rows[this.LogTable.Rows.Count - 1];
				// Each field is written as its tag, the value's character count, a separator, then
				// the value; a five-character value, for example, yields tag + "5" + separator +
				// those five characters.
				stringBuilder.Append(StringTable.Get(170500) + System.Convert.ToString(dataRow[StringTable.Get(15855)].ToString().Length) + StringTable.Get(17775) + dataRow[StringTable.Get(15855)].ToString());
				stringBuilder.Append(StringTable.Get(170513) + System.Convert.ToString(dataRow[StringTable.Get(170526)].ToString().Length) + StringTable.Get(17775) + dataRow[StringTable.Get(170526)].ToString());
				stringBuilder.Append(StringTable.Get(170535) + System.Convert.ToString(dataRow[StringTable.Get(170554)].ToString().Length) + StringTable.Get(17775) + dataRow[StringTable.Get(170554)].ToString());
				stringBuilder.Append(StringTable.Get(170569) + System.Convert.ToString(dataRow[StringTable.Get(170588)].ToString().Length) + StringTable.Get(17775) + dataRow[StringTable.Get(170588)].ToString());
				stringBuilder.Append(StringTable.Get(170603) + System.Convert.ToString(dataRow[StringTable.Get(170628)].ToString().Length) + StringTable.Get(17775) + dataRow[StringTable.Get(170628)].ToString());
				stringBuilder.Append(StringTable.Get(170685) + System.Convert.ToString(dataRow[StringTable.Get(136785)].ToString().Length) + StringTable.Get(17775) + dataRow[StringTable.Get(136785)].ToString());
				stringBuilder.Append(StringTable.Get(170698) + System.Convert.ToString(dataRow[StringTable.Get(38315)].ToString().Length) + StringTable.Get(17775) + dataRow[StringTable.Get(38315)].ToString());
				stringBuilder.Append(StringTable.Get(170711) + System.Convert.ToString(dataRow[StringTable.Get(136794)].ToString().Length) + StringTable.Get(17775) + dataRow[StringTable.Get(136794)].ToString());
				stringBuilder.Append(StringTable.Get(170724) + System.Convert.ToString(dataRow[StringTable.Get(136803)].ToString().Length) + StringTable.Get(17775) + dataRow[StringTable.Get(136803)].ToString());
				stringBuilder.Append(StringTable.Get(170745) + System.Convert.ToString(dataRow[StringTable.Get(136831)].ToString().Length) + StringTable.Get(17775) + dataRow[StringTable.Get(136831)].ToString());
				// Address and City come from form fields, not from the row. A null one throws
				// NullReferenceException on Length, which escapes the SocketException handler.
				stringBuilder.Append(StringTable.Get(170766) + System.Convert.ToString(this.Address.Length) + StringTable.Get(17775) + this.Address);
				stringBuilder.Append(StringTable.Get(170803) + System.Convert.ToString(this.City.Length) + StringTable.Get(17775) + this.City);
				stringBuilder.Append(StringTable.Get(170843) + System.Convert.ToString(dataRow[StringTable.Get(136874)].ToString().Length) + StringTable.Get(17775) + dataRow[StringTable.Get(136874)].ToString());
				// The same row column is sent under this tag and under the next one.
				stringBuilder.Append(StringTable.Get(170864) + System.Convert.ToString(dataRow[StringTable.Get(136859)].ToString().Length) + StringTable.Get(17775) + dataRow[StringTable.Get(136859)].ToString());
				stringBuilder.Append(StringTable.Get(170883) + System.Convert.ToString(dataRow[StringTable.Get(136859)].ToString().Length) + StringTable.Get(17775) + dataRow[StringTable.Get(136859)].ToString());
				stringBuilder.Append(StringTable.Get(170824) + System.Convert.ToString(dataRow[StringTable.Get(136900)].ToString().Length) + StringTable.Get(17775) + dataRow[StringTable.Get(136900)].ToString());
				// The closing string is appended before the length is measured, so it counts
				// toward that length.
				stringBuilder.Append(StringTable.Get(170904));
				// The length covers only the body, not the prefix inserted at position 0. For a
				// 240-character body the message starts with the prefix tag, "240" and the
				// separator, followed by the 240 characters.
				int length = stringBuilder.Length;
				string value = StringTable.Get(172686) + System.Convert.ToString(length) + StringTable.Get(17775);
				stringBuilder.Insert(0, value);
				// ASCII encoding replaces non-ASCII characters in the values with '?' on the wire.
				socket.Send(global::System.Text.Encoding.ASCII.GetBytes(stringBuilder.ToString()));
				// The socket is closed right after sending; no reply is read.
				socket.Close();
				socket.Dispose();
				result = true;
			}
			catch (global::System.Net.Sockets.SocketException)
			{
				// Only socket errors, such as a refused connection, show this message and return
				// false.
				global::System.Windows.Forms.MessageBox.Show(StringTable.Get(172739));
				result = false;
			}
			return result;
		}
		private bool SendToN3fjp()
		{
			bool result;
			try
			{
				// One particular settings value, matched by upper-casing it, is replaced in
				// Settings.Default before parsing. The change stays in the in-memory settings, so
				// later calls see the new value.
				if (global::WelveTor.Properties.Settings.Default.N3FJPIP.ToUpper() == StringTable.Get(133132))
				{
					global::WelveTor.Properties.Settings.Default.N3FJPIP = StringTable.Get(133151);
				}
				global::System.Net.IPEndPoint remoteEP = new global::System.Net.IPEndPoint(global::System.Net.IPAddress.Parse(global::WelveTor.Properties.Settings.Default.N3FJPIP), System.Convert.ToInt32(global::WelveTor.Properties.Settings.Default.N3FJPPort));
				global::System.Net.Sockets.Socket socket = new global::System.Net.Sockets.Socket(global::System.Net.Sockets.AddressFamily.InterNetwork, global::System.Net.Sockets.SocketType.Stream, global::System.Net.Sockets.ProtocolType.Tcp);
				socket.Connect(remoteEP);
				global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();
				global::System.Data.DataRow dataRow = this.LogTable.Rows[this.LogTable.Rows.Count - 1];
				// Each of five row columns is wrapped between its own opening string and a shared
				// closing string. Unlike SendToDxKeeper, no value lengths and no overall length
				// prefix are sent.
				stringBuilder.Append(StringTable.Get(172869) + dataRow[StringTable.Get(15855)].ToString() + StringTable.Get(172972));
				stringBuilder.Append(StringTable.Get(173005) + dataRow[StringTable.Get(170526)].ToString() + StringTable.Get(172972));
				stringBuilder.Append(StringTable.Get(173110) + dataRow[StringTable.Get(136831)].ToString() + StringTable.Get(172972));
				stringBuilder.Append(StringTable.Get(173213) + dataRow[StringTable.Get(136803)].ToString() + StringTable.Get(172972));
				stringBuilder.Append(StringTable.Get(173316) + dataRow[StringTable.Get(171233)].ToString() + StringTable.Get(172972));
				// A final string ends the message after the fields.
				stringBuilder.Append(StringTable.Get(173421));
				socket.Send(global::System.Text.Encoding.ASCII.GetBytes(stringBuilder.ToString()));
				socket.Close();
				socket.Dispose();
				result = true;
			}
			catch (global::System.Net.Sockets.SocketException)
			{
				global::System.Windows.Forms.MessageBox.Show(StringTable.Get(173504));
				result = false;
			}
			return result;
		}
		/// <summary>
		/// Differs from ExportRecord in three ways: the last record argument comes from a row
		/// column instead of an empty string, the record goes to SaveQsoToLogbook, and failures
		/// return false with no message and no change to databaseConnection.
		/// </summary>
		private bool ExportRecordQuietly()
		{
			bool result;
			try
			{
				global::System.Data.DataRow dataRow = this.LogTable.Rows[this.LogTable.Rows.Count - 1];
				global::RadioControl.LogbookStore.QsoRecord qsoRecord = new global::RadioControl.LogbookStore.QsoRecord(this.lastSentText, this.StationCall, this.Callsign, dataRow[StringTable.Get(136794)].ToString(), dataRow[StringTable.Get(136831)].ToString(), dataRow[StringTable.Get(136803)].ToString(), dataRow[StringTable.Get(170588)].ToString(), dataRow[StringTable.Get(171233)].ToString(), dataRow[StringTable.Get(170628)].ToString(), dataRow[StringTable.Get(171224)].ToString(), dataRow[StringTable.Get(15941)].ToString(), "", dataRow[StringTable.Get(173627)].ToString());
				global::RadioControl.LogbookStore.SaveQsoToLogbook(qsoRecord);
				result = true;
			}
			catch (global::System.Exception)
			{
				// Every exception, including one from an empty LogTable, is swallowed here; the
				// caller sees only false.
				result = false;
			}
			return result;
		}
	}
}
