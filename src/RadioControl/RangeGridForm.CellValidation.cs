/*
 * Persists the form's data set on close and checks edits in a set of two-column grids, where in
 * each row the column 0 value must not exceed the column 1 value when both are read as numbers.
 * SaveDataSetOnClose writes dataSet as XML, records in the shared SpotForm.DebugLogging flag
 * whether that write succeeded, then closes the form; OnCloseClicked closes without writing. Each
 * Validate…Cell handler runs while a grid cell is being validated. It compares the typed text with
 * the other column of the same row, and on a violation shows a StringTable message and puts the
 * cell's stored value back into the editing control. If the check throws, it falls back to
 * cancelling the edit only when the typed text is not a number.
 */
using System;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using System.Resources;

namespace RadioControl
{
	public partial class RangeGridForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Writes the whole dataSet to an XML file, then closes the form whether or not the write
		/// succeeded, so a failed save is reported but never blocks closing.
		/// </summary>
		private void SaveDataSetOnClose(object sender, EventArgs e)
		{
			try
			{
				// The file path is the user's Personal folder path with a looked-up string
				// appended directly; no separator is inserted here, so any separator has to come
				// from that string.
				string specialFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				this.dataSet.WriteXml(specialFolder + StringTable.GetMessage(6993));
				// Reached only when WriteXml returned without throwing; the catch sets the same
				// shared flag to false, so its value after closing tells whether this save
				// succeeded.
				SpotForm.DebugLogging = true;
			}
			catch (Exception ex)
			{
				// Concatenating the exception uses its ToString, so the message shows type,
				// message and stack trace; the returned DialogResult is not used.
				DialogResult result = MessageBox.Show(StringTable.GetMessage(7806) + ex);
				SpotForm.DebugLogging = false;
			}
			// Placed after the try/catch so the form closes on both the success and the failure
			// path.
			this.Close();
		}

		/// <summary>
		/// Closes the form without writing dataSet and without changing SpotForm.DebugLogging.
		/// </summary>
		private void OnCloseClicked(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// KeyPress filter that passes characters accepted by char.IsDigit, plus backspace, and
		/// suppresses every other key. As a result, a decimal point, minus sign or space cannot be
		/// typed into a control that uses this handler.
		/// </summary>
		private void AllowDigitsOnlyKeyPress(object sender, KeyPressEventArgs e)
		{
			if (char.IsDigit(e.KeyChar))
			{
				return;
			}
			// '\b' is the backspace character; letting it through keeps deletion working.
			if (e.KeyChar == '\b')
			{
				return;
			}
			// Marking the event handled stops the control from inserting the character.
			e.Handled = true;
		}

		/// <summary>
		/// Enforces for one row of grid160m that column 0 is not greater than column 1 and that
		/// neither cell is emptied. Example: with 1800 in column 0 and 2000 in column 1, typing
		/// 1700 into column 1 fails (1700 &lt; 1800), so a message appears and the editor is reset
		/// to 2000; typing 1900 passes silently. The other cell is read from its committed Value,
		/// not from any edit in progress.
		/// </summary>
		private void Validate160mCell(object sender, DataGridViewCellValidatingEventArgs e)
		{
			try
			{
				// The new-row placeholder has no stored values to compare or restore, so it is
				// skipped entirely.
				if (!this.grid160m.Rows[e.RowIndex].IsNewRow)
				{
					// FormattedValue holds the text as typed; an empty string goes to the else
					// branch, which refuses it.
					if (e.FormattedValue.ToString() != "")
					{
						if (e.ColumnIndex == 1)
						{
							// The stored value is captured before the comparison so it can be
							// written back into the editor if the new text is rejected.
							string value = this.grid160m[1, e.RowIndex].Value.ToString();
							if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(this.grid160m[0, e.RowIndex].Value.ToString()))
							{
								MessageBox.Show(StringTable.GetMessage(7972));
								// The rejection does not set e.Cancel; it only replaces the editor
								// text with the previous value.
								this.grid160m.EditingControl.Text = value;
							}
						}
						else if (e.ColumnIndex == 0)
						{
							// Mirror of the column 1 check: column 0 is rejected when it would
							// exceed the row's column 1 value, e.g. 2100 against 2000, while equal
							// values pass.
							string value = this.grid160m[0, e.RowIndex].Value.ToString();
							if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(this.grid160m[1, e.RowIndex].Value.ToString()))
							{
								DialogResult result = MessageBox.Show(StringTable.GetMessage(8075));
								this.grid160m.EditingControl.Text = value;
							}
						}
					}
					else
					{
						// An emptied cell is refused with a message whatever the other column
						// holds.
						DialogResult result2 = MessageBox.Show(StringTable.GetMessage(8176));
						// Only column 1 restores from itself; every other column index gets column
						// 0's stored value.
						if (e.ColumnIndex == 1)
						{
							this.grid160m.EditingControl.Text = this.grid160m[1, e.RowIndex].Value.ToString();
						}
						else
						{
							this.grid160m.EditingControl.Text = this.grid160m[0, e.RowIndex].Value.ToString();
						}
					}
				}
			}
			catch (Exception)
			{
				// Fallback when reading or parsing throws: the edit is cancelled, keeping the cell
				// in edit mode, only if the typed text is not a number; numeric text is then
				// accepted without the range check. Convert.ToString turns a null FormattedValue
				// into an empty string, which TryParse rejects.
				e.Cancel = !double.TryParse(Convert.ToString(e.FormattedValue), out _);
			}
		}

		/// <summary>
		/// Same rules as Validate160mCell, applied to grid80m.
		/// </summary>
		private void Validate80mCell(object sender, DataGridViewCellValidatingEventArgs e)
		{
			try
			{
				// The early return gives the same result as the nested new-row check in
				// Validate160mCell.
				if (this.grid80m.Rows[e.RowIndex].IsNewRow)
				{
					return;
				}
				if (e.FormattedValue.ToString() != "")
				{
					if (e.ColumnIndex == 1)
					{
						string value = this.grid80m[1, e.RowIndex].Value.ToString();
						// Column 1 is rejected when its new number is below grid80m's column 0
						// value in the same row.
						if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(this.grid80m[0, e.RowIndex].Value.ToString()))
						{
							MessageBox.Show(StringTable.GetMessage(7972));
							this.grid80m.EditingControl.Text = value;
						}
					}
					else if (e.ColumnIndex == 0)
					{
						string value = this.grid80m[0, e.RowIndex].Value.ToString();
						if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(this.grid80m[1, e.RowIndex].Value.ToString()))
						{
							DialogResult result = MessageBox.Show(StringTable.GetMessage(8075));
							this.grid80m.EditingControl.Text = value;
						}
					}
				}
				else
				{
					// Empty text is refused here before any numeric comparison is attempted.
					DialogResult result2 = MessageBox.Show(StringTable.GetMessage(8176));
					if (e.ColumnIndex == 1)
					{
						this.grid80m.EditingControl.Text = this.grid80m[1, e.RowIndex].Value.ToString();
					}
					else
					{
						this.grid80m.EditingControl.Text = this.grid80m[0, e.RowIndex].Value.ToString();
					}
				}
			}
			catch (Exception)
			{
				// Cancels only for non-numeric typed text, matching the other grids.
				e.Cancel = !double.TryParse(Convert.ToString(e.FormattedValue), out _);
			}
		}

		/// <summary>
		/// Same rules as Validate160mCell, applied to grid60m.
		/// </summary>
		private void Validate60mCell(object sender, DataGridViewCellValidatingEventArgs e)
		{
			try
			{
				// The new-row check comes before any Value access, because the placeholder row's
				// cells may hold no stored values.
				if (!this.grid60m.Rows[e.RowIndex].IsNewRow)
				{
					if (e.FormattedValue.ToString() != "")
					{
						if (e.ColumnIndex == 1)
						{
							string value = this.grid60m[1, e.RowIndex].Value.ToString();
							if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(this.grid60m[0, e.RowIndex].Value.ToString()))
							{
								DialogResult result = MessageBox.Show(StringTable.GetMessage(7972));
								this.grid60m.EditingControl.Text = value;
							}
						}
						else if (e.ColumnIndex == 0)
						{
							string value = this.grid60m[0, e.RowIndex].Value.ToString();
							// Only a strict > is rejected, so a column 0 value equal to column 1
							// is accepted.
							if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(this.grid60m[1, e.RowIndex].Value.ToString()))
							{
								DialogResult result2 = MessageBox.Show(StringTable.GetMessage(8075));
								this.grid60m.EditingControl.Text = value;
							}
						}
					}
					else
					{
						DialogResult result3 = MessageBox.Show(StringTable.GetMessage(8176));
						if (e.ColumnIndex == 1)
						{
							this.grid60m.EditingControl.Text = this.grid60m[1, e.RowIndex].Value.ToString();
						}
						else
						{
							this.grid60m.EditingControl.Text = this.grid60m[0, e.RowIndex].Value.ToString();
						}
					}
				}
			}
			catch (Exception)
			{
				// Numeric text that reached the catch, for example because a stored Value was
				// null, is accepted unchecked.
				e.Cancel = !double.TryParse(Convert.ToString(e.FormattedValue), out _);
			}
		}

		/// <summary>
		/// Same rules as Validate160mCell, applied to grid40m.
		/// </summary>
		private void Validate40mCell(object sender, DataGridViewCellValidatingEventArgs e)
		{
			try
			{
				// The placeholder row of grid40m returns before any message can be shown.
				if (this.grid40m.Rows[e.RowIndex].IsNewRow)
				{
					return;
				}
				if (e.FormattedValue.ToString() != "")
				{
					if (e.ColumnIndex == 1)
					{
						string value = this.grid40m[1, e.RowIndex].Value.ToString();
						if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(this.grid40m[0, e.RowIndex].Value.ToString()))
						{
							DialogResult result = MessageBox.Show(StringTable.GetMessage(7972));
							this.grid40m.EditingControl.Text = value;
						}
					}
					else if (e.ColumnIndex == 0)
					{
						string value = this.grid40m[0, e.RowIndex].Value.ToString();
						// Column 0 is compared against the committed column 1 value, so an unsaved
						// edit in column 1 is not taken into account.
						if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(this.grid40m[1, e.RowIndex].Value.ToString()))
						{
							MessageBox.Show(StringTable.GetMessage(8075));
							this.grid40m.EditingControl.Text = value;
						}
					}
				}
				else
				{
					DialogResult result2 = MessageBox.Show(StringTable.GetMessage(8176));
					if (e.ColumnIndex == 1)
					{
						this.grid40m.EditingControl.Text = this.grid40m[1, e.RowIndex].Value.ToString();
					}
					else
					{
						this.grid40m.EditingControl.Text = this.grid40m[0, e.RowIndex].Value.ToString();
					}
				}
			}
			catch (Exception)
			{
				// Non-numeric text keeps the cell in edit mode; anything parseable passes.
				e.Cancel = !double.TryParse(Convert.ToString(e.FormattedValue), out _);
			}
		}

		/// <summary>
		/// Same rules as Validate160mCell, applied to grid30m.
		/// </summary>
		private void Validate30mCell(object sender, DataGridViewCellValidatingEventArgs e)
		{
			try
			{
				// grid30m's new-row placeholder is skipped in the same way as in the other grids.
				if (this.grid30m.Rows[e.RowIndex].IsNewRow)
				{
					return;
				}
				if (e.FormattedValue.ToString() != "")
				{
					if (e.ColumnIndex == 1)
					{
						string value = this.grid30m[1, e.RowIndex].Value.ToString();
						// Example: column 0 holds 500 and 450 is typed into column 1, so 450 < 500
						// and the stored column 1 text is restored.
						if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(this.grid30m[0, e.RowIndex].Value.ToString()))
						{
							DialogResult result = MessageBox.Show(StringTable.GetMessage(7972));
							this.grid30m.EditingControl.Text = value;
						}
					}
					else if (e.ColumnIndex == 0)
					{
						string value = this.grid30m[0, e.RowIndex].Value.ToString();
						if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(this.grid30m[1, e.RowIndex].Value.ToString()))
						{
							DialogResult result2 = MessageBox.Show(StringTable.GetMessage(8075));
							this.grid30m.EditingControl.Text = value;
						}
					}
				}
				else
				{
					DialogResult result3 = MessageBox.Show(StringTable.GetMessage(8176));
					if (e.ColumnIndex == 1)
					{
						this.grid30m.EditingControl.Text = this.grid30m[1, e.RowIndex].Value.ToString();
					}
					else
					{
						this.grid30m.EditingControl.Text = this.grid30m[0, e.RowIndex].Value.ToString();
					}
				}
			}
			catch (Exception)
			{
				// Same cancel-on-non-numeric fallback as Validate160mCell.
				e.Cancel = !double.TryParse(Convert.ToString(e.FormattedValue), out _);
			}
		}

		/// <summary>
		/// Same rules as Validate160mCell, applied to grid20m.
		/// </summary>
		private void Validate20mCell(object sender, DataGridViewCellValidatingEventArgs e)
		{
			try
			{
				if (this.grid20m.Rows[e.RowIndex].IsNewRow)
				{
					return;
				}
				// Any non-empty text goes on to the column-specific comparison below.
				if (e.FormattedValue.ToString() != "")
				{
					if (e.ColumnIndex == 1)
					{
						string value = this.grid20m[1, e.RowIndex].Value.ToString();
						if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(this.grid20m[0, e.RowIndex].Value.ToString()))
						{
							MessageBox.Show(StringTable.GetMessage(7972));
							this.grid20m.EditingControl.Text = value;
						}
					}
					else if (e.ColumnIndex == 0)
					{
						string value = this.grid20m[0, e.RowIndex].Value.ToString();
						if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(this.grid20m[1, e.RowIndex].Value.ToString()))
						{
							MessageBox.Show(StringTable.GetMessage(8075));
							this.grid20m.EditingControl.Text = value;
						}
					}
				}
				else
				{
					// The message is shown before the editor text is restored from the stored
					// value.
					MessageBox.Show(StringTable.GetMessage(8176));
					if (e.ColumnIndex == 1)
					{
						this.grid20m.EditingControl.Text = this.grid20m[1, e.RowIndex].Value.ToString();
					}
					else
					{
						this.grid20m.EditingControl.Text = this.grid20m[0, e.RowIndex].Value.ToString();
					}
				}
			}
			catch (Exception)
			{
				// When the typed text is not a number the edit stays open; otherwise it is
				// accepted.
				e.Cancel = !double.TryParse(Convert.ToString(e.FormattedValue), out _);
			}
		}

		/// <summary>
		/// Same rules as Validate160mCell, applied to grid17m.
		/// </summary>
		private void Validate17mCell(object sender, DataGridViewCellValidatingEventArgs e)
		{
			try
			{
				// grid17m skips its placeholder row first, like every other grid here.
				if (this.grid17m.Rows[e.RowIndex].IsNewRow)
				{
					return;
				}
				if (e.FormattedValue.ToString() != "")
				{
					if (e.ColumnIndex == 1)
					{
						string value = this.grid17m[1, e.RowIndex].Value.ToString();
						if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(this.grid17m[0, e.RowIndex].Value.ToString()))
						{
							DialogResult result = MessageBox.Show(StringTable.GetMessage(7972));
							this.grid17m.EditingControl.Text = value;
						}
					}
					else if (e.ColumnIndex == 0)
					{
						string value = this.grid17m[0, e.RowIndex].Value.ToString();
						// Rejects a column 0 number larger than the row's column 1 number; the
						// stored text goes back into the editor.
						if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(this.grid17m[1, e.RowIndex].Value.ToString()))
						{
							MessageBox.Show(StringTable.GetMessage(8075));
							this.grid17m.EditingControl.Text = value;
						}
					}
				}
				else
				{
					DialogResult result2 = MessageBox.Show(StringTable.GetMessage(8176));
					if (e.ColumnIndex == 1)
					{
						this.grid17m.EditingControl.Text = this.grid17m[1, e.RowIndex].Value.ToString();
					}
					else
					{
						this.grid17m.EditingControl.Text = this.grid17m[0, e.RowIndex].Value.ToString();
					}
				}
			}
			catch (Exception)
			{
				// Cancellation depends only on whether the typed text parses as a double.
				e.Cancel = !double.TryParse(Convert.ToString(e.FormattedValue), out _);
			}
		}

		/// <summary>
		/// Same rules as Validate160mCell, applied to grid15m.
		/// </summary>
		private void Validate15mCell(object sender, DataGridViewCellValidatingEventArgs e)
		{
			try
			{
				if (this.grid15m.Rows[e.RowIndex].IsNewRow)
				{
					return;
				}
				// Empty typed text skips the comparisons and goes straight to the refusal branch.
				if (e.FormattedValue.ToString() != "")
				{
					if (e.ColumnIndex == 1)
					{
						string value = this.grid15m[1, e.RowIndex].Value.ToString();
						// A column 1 value equal to column 0 passes, since only strict < is
						// rejected.
						if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(this.grid15m[0, e.RowIndex].Value.ToString()))
						{
							DialogResult result = MessageBox.Show(StringTable.GetMessage(7972));
							this.grid15m.EditingControl.Text = value;
						}
					}
					else if (e.ColumnIndex == 0)
					{
						string value = this.grid15m[0, e.RowIndex].Value.ToString();
						if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(this.grid15m[1, e.RowIndex].Value.ToString()))
						{
							DialogResult result = MessageBox.Show(StringTable.GetMessage(8075));
							this.grid15m.EditingControl.Text = value;
						}
					}
				}
				else
				{
					DialogResult result2 = MessageBox.Show(StringTable.GetMessage(8176));
					if (e.ColumnIndex == 1)
					{
						this.grid15m.EditingControl.Text = this.grid15m[1, e.RowIndex].Value.ToString();
					}
					else
					{
						this.grid15m.EditingControl.Text = this.grid15m[0, e.RowIndex].Value.ToString();
					}
				}
			}
			catch (Exception)
			{
				// The range rule is not applied here; this branch only blocks non-numeric text.
				e.Cancel = !double.TryParse(Convert.ToString(e.FormattedValue), out _);
			}
		}

		/// <summary>
		/// Same rules as Validate160mCell, applied to grid12m.
		/// </summary>
		private void Validate12mCell(object sender, DataGridViewCellValidatingEventArgs e)
		{
			try
			{
				// The last grid, grid12m, skips the placeholder row in the same way as the others.
				if (this.grid12m.Rows[e.RowIndex].IsNewRow)
				{
					return;
				}
				if (e.FormattedValue.ToString() != "")
				{
					if (e.ColumnIndex == 1)
					{
						string value = this.grid12m[1, e.RowIndex].Value.ToString();
						// Compares the typed number with grid12m's committed column 0 value for
						// the same row.
						if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(this.grid12m[0, e.RowIndex].Value.ToString()))
						{
							DialogResult result = MessageBox.Show(StringTable.GetMessage(7972));
							this.grid12m.EditingControl.Text = value;
						}
					}
					else if (e.ColumnIndex == 0)
					{
						string value = this.grid12m[0, e.RowIndex].Value.ToString();
						if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(this.grid12m[1, e.RowIndex].Value.ToString()))
						{
							DialogResult result = MessageBox.Show(StringTable.GetMessage(8075));
							this.grid12m.EditingControl.Text = value;
						}
					}
				}
				else
				{
					// Refuses an emptied cell, then restores the editor from the matching stored
					// value.
					DialogResult result2 = MessageBox.Show(StringTable.GetMessage(8176));
					if (e.ColumnIndex == 1)
					{
						this.grid12m.EditingControl.Text = this.grid12m[1, e.RowIndex].Value.ToString();
					}
					else
					{
						this.grid12m.EditingControl.Text = this.grid12m[0, e.RowIndex].Value.ToString();
					}
				}
			}
			catch (Exception)
			{
				// Same final fallback: cancel the edit only when the text fails to parse as a
				// double.
				e.Cancel = !double.TryParse(Convert.ToString(e.FormattedValue), out _);
			}
		}
	}
}
