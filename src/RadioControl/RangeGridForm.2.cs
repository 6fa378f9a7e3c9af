using System;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using System.Resources;

namespace RadioControl
{
	public partial class RangeGridForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Writes the whole data set as XML, then closes the form whether or not the write
		/// succeeded. After a failed write the error is shown and the edits are not on disk.
		/// </summary>
		private void SaveDataSetOnClose(object sender, EventArgs e)
		{
			try
			{
				string specialFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				// The path is the documents folder and the message string joined by plain
				// concatenation. No separator is inserted, so the string has to supply it.
				this.dataSet.WriteXml(specialFolder + StringTable.GetMessage(6993));
				// SpotForm.DebugLogging ends true after a successful write and false after a
				// failed one.
				SpotForm.DebugLogging = true;
			}
			catch (Exception ex)
			{
				// Concatenating the exception uses its ToString, so the stack trace is shown as
				// well as the message.
				DialogResult result = MessageBox.Show(StringTable.GetMessage(7806) + ex);
				SpotForm.DebugLogging = false;
			}
			// Runs after both the successful write and the catch.
			this.Close();
		}

		/// <summary>
		/// Closes without writing the data set to file.
		/// </summary>
		private void OnCloseClicked(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Only digits and backspace get through. Every other key, including minus, the decimal
		/// separator and space, is dropped by setting Handled. char.IsDigit accepts any Unicode
		/// decimal digit, not only 0 to 9.
		/// </summary>
		private void AllowDigitsOnlyKeyPress(object sender, KeyPressEventArgs e)
		{
			if (char.IsDigit(e.KeyChar))
			{
				return;
			}
			if (e.KeyChar == '\b')
			{
				return;
			}
			e.Handled = true;
		}

		/// <summary>
		/// Column 0 holds the lower bound and column 1 the upper bound. A rejected value is not
		/// cancelled; instead the editor text is reset to the committed cell value, so the edit
		/// ends holding the old value. The tests are strict, so equal bounds pass. With lower 10
		/// and upper 50, typing 5 as the upper bound gives 5 &lt; 10 and restores 50, while typing
		/// 50 as the lower bound is accepted.
		/// </summary>
		private void ValidateFirstRangeCell(object sender, DataGridViewCellValidatingEventArgs e)
		{
			try
			{
				// The new-row placeholder has no committed values to compare against, so it is
				// skipped.
				if (!this.ItemGrid.Rows[e.RowIndex].IsNewRow)
				{
					if (e.FormattedValue.ToString() != "")
					{
						if (e.ColumnIndex == 1)
						{
							// Value still holds the committed number here, because validation runs
							// before the edit is committed.
							string value = this.ItemGrid[1, e.RowIndex].Value.ToString();
							// Both sides are compared as doubles, so "007" and "7" count as equal.
							if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(this.ItemGrid[0, e.RowIndex].Value.ToString()))
							{
								MessageBox.Show(StringTable.GetMessage(7972));
								this.ItemGrid.EditingControl.Text = value;
							}
						}
						else if (e.ColumnIndex == 0)
						{
							string value = this.ItemGrid[0, e.RowIndex].Value.ToString();
							if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(this.ItemGrid[1, e.RowIndex].Value.ToString()))
							{
								DialogResult result = MessageBox.Show(StringTable.GetMessage(8075));
								this.ItemGrid.EditingControl.Text = value;
							}
						}
					}
					else
					{
						// An empty cell is refused in either column and gets its previous value
						// back.
						DialogResult result2 = MessageBox.Show(StringTable.GetMessage(8176));
						if (e.ColumnIndex == 1)
						{
							this.ItemGrid.EditingControl.Text = this.ItemGrid[1, e.RowIndex].Value.ToString();
						}
						else
						{
							this.ItemGrid.EditingControl.Text = this.ItemGrid[0, e.RowIndex].Value.ToString();
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same rules as ValidateFirstRangeCell, applied to ItemGridTwo.
		/// </summary>
		private void ValidateSixthRangeCell(object sender, DataGridViewCellValidatingEventArgs e)
		{
			try
			{
				if (this.ItemGridTwo.Rows[e.RowIndex].IsNewRow)
				{
					return;
				}
				if (e.FormattedValue.ToString() != "")
				{
					if (e.ColumnIndex == 1)
					{
						string value = this.ItemGridTwo[1, e.RowIndex].Value.ToString();
						if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(this.ItemGridTwo[0, e.RowIndex].Value.ToString()))
						{
							MessageBox.Show(StringTable.GetMessage(7972));
							this.ItemGridTwo.EditingControl.Text = value;
						}
					}
					else if (e.ColumnIndex == 0)
					{
						string value = this.ItemGridTwo[0, e.RowIndex].Value.ToString();
						if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(this.ItemGridTwo[1, e.RowIndex].Value.ToString()))
						{
							DialogResult result = MessageBox.Show(StringTable.GetMessage(8075));
							this.ItemGridTwo.EditingControl.Text = value;
						}
					}
				}
				else
				{
					DialogResult result2 = MessageBox.Show(StringTable.GetMessage(8176));
					if (e.ColumnIndex == 1)
					{
						this.ItemGridTwo.EditingControl.Text = this.ItemGridTwo[1, e.RowIndex].Value.ToString();
					}
					else
					{
						this.ItemGridTwo.EditingControl.Text = this.ItemGridTwo[0, e.RowIndex].Value.ToString();
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same rules as ValidateFirstRangeCell, applied to ItemGridThree.
		/// </summary>
		private void ValidateFifthRangeCell(object sender, DataGridViewCellValidatingEventArgs e)
		{
			try
			{
				if (!this.ItemGridThree.Rows[e.RowIndex].IsNewRow)
				{
					if (e.FormattedValue.ToString() != "")
					{
						if (e.ColumnIndex == 1)
						{
							string value = this.ItemGridThree[1, e.RowIndex].Value.ToString();
							if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(this.ItemGridThree[0, e.RowIndex].Value.ToString()))
							{
								DialogResult result = MessageBox.Show(StringTable.GetMessage(7972));
								this.ItemGridThree.EditingControl.Text = value;
							}
						}
						else if (e.ColumnIndex == 0)
						{
							string value = this.ItemGridThree[0, e.RowIndex].Value.ToString();
							if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(this.ItemGridThree[1, e.RowIndex].Value.ToString()))
							{
								DialogResult result2 = MessageBox.Show(StringTable.GetMessage(8075));
								this.ItemGridThree.EditingControl.Text = value;
							}
						}
					}
					else
					{
						DialogResult result3 = MessageBox.Show(StringTable.GetMessage(8176));
						if (e.ColumnIndex == 1)
						{
							this.ItemGridThree.EditingControl.Text = this.ItemGridThree[1, e.RowIndex].Value.ToString();
						}
						else
						{
							this.ItemGridThree.EditingControl.Text = this.ItemGridThree[0, e.RowIndex].Value.ToString();
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same rules as ValidateFirstRangeCell, applied to ItemGridFour.
		/// </summary>
		private void ValidateSeventhRangeCell(object sender, DataGridViewCellValidatingEventArgs e)
		{
			try
			{
				if (this.ItemGridFour.Rows[e.RowIndex].IsNewRow)
				{
					return;
				}
				if (e.FormattedValue.ToString() != "")
				{
					if (e.ColumnIndex == 1)
					{
						string value = this.ItemGridFour[1, e.RowIndex].Value.ToString();
						if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(this.ItemGridFour[0, e.RowIndex].Value.ToString()))
						{
							DialogResult result = MessageBox.Show(StringTable.GetMessage(7972));
							this.ItemGridFour.EditingControl.Text = value;
						}
					}
					else if (e.ColumnIndex == 0)
					{
						string value = this.ItemGridFour[0, e.RowIndex].Value.ToString();
						if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(this.ItemGridFour[1, e.RowIndex].Value.ToString()))
						{
							MessageBox.Show(StringTable.GetMessage(8075));
							this.ItemGridFour.EditingControl.Text = value;
						}
					}
				}
				else
				{
					DialogResult result2 = MessageBox.Show(StringTable.GetMessage(8176));
					if (e.ColumnIndex == 1)
					{
						this.ItemGridFour.EditingControl.Text = this.ItemGridFour[1, e.RowIndex].Value.ToString();
					}
					else
					{
						this.ItemGridFour.EditingControl.Text = this.ItemGridFour[0, e.RowIndex].Value.ToString();
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same rules as ValidateFirstRangeCell, applied to ItemGridSix.
		/// </summary>
		private void ValidateNinthRangeCell(object sender, DataGridViewCellValidatingEventArgs e)
		{
			try
			{
				if (this.ItemGridSix.Rows[e.RowIndex].IsNewRow)
				{
					return;
				}
				if (e.FormattedValue.ToString() != "")
				{
					if (e.ColumnIndex == 1)
					{
						string value = this.ItemGridSix[1, e.RowIndex].Value.ToString();
						if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(this.ItemGridSix[0, e.RowIndex].Value.ToString()))
						{
							DialogResult result = MessageBox.Show(StringTable.GetMessage(7972));
							this.ItemGridSix.EditingControl.Text = value;
						}
					}
					else if (e.ColumnIndex == 0)
					{
						string value = this.ItemGridSix[0, e.RowIndex].Value.ToString();
						if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(this.ItemGridSix[1, e.RowIndex].Value.ToString()))
						{
							DialogResult result2 = MessageBox.Show(StringTable.GetMessage(8075));
							this.ItemGridSix.EditingControl.Text = value;
						}
					}
				}
				else
				{
					DialogResult result3 = MessageBox.Show(StringTable.GetMessage(8176));
					if (e.ColumnIndex == 1)
					{
						this.ItemGridSix.EditingControl.Text = this.ItemGridSix[1, e.RowIndex].Value.ToString();
					}
					else
					{
						this.ItemGridSix.EditingControl.Text = this.ItemGridSix[0, e.RowIndex].Value.ToString();
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same rules as ValidateFirstRangeCell, applied to ItemGridFive.
		/// </summary>
		private void ValidateEighthRangeCell(object sender, DataGridViewCellValidatingEventArgs e)
		{
			try
			{
				if (this.ItemGridFive.Rows[e.RowIndex].IsNewRow)
				{
					return;
				}
				if (e.FormattedValue.ToString() != "")
				{
					if (e.ColumnIndex == 1)
					{
						string value = this.ItemGridFive[1, e.RowIndex].Value.ToString();
						if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(this.ItemGridFive[0, e.RowIndex].Value.ToString()))
						{
							MessageBox.Show(StringTable.GetMessage(7972));
							this.ItemGridFive.EditingControl.Text = value;
						}
					}
					else if (e.ColumnIndex == 0)
					{
						string value = this.ItemGridFive[0, e.RowIndex].Value.ToString();
						if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(this.ItemGridFive[1, e.RowIndex].Value.ToString()))
						{
							MessageBox.Show(StringTable.GetMessage(8075));
							this.ItemGridFive.EditingControl.Text = value;
						}
					}
				}
				else
				{
					MessageBox.Show(StringTable.GetMessage(8176));
					if (e.ColumnIndex == 1)
					{
						this.ItemGridFive.EditingControl.Text = this.ItemGridFive[1, e.RowIndex].Value.ToString();
					}
					else
					{
						this.ItemGridFive.EditingControl.Text = this.ItemGridFive[0, e.RowIndex].Value.ToString();
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same rules as ValidateFirstRangeCell, applied to ItemGridSeven.
		/// </summary>
		private void ValidateFourthRangeCell(object sender, DataGridViewCellValidatingEventArgs e)
		{
			try
			{
				if (this.ItemGridSeven.Rows[e.RowIndex].IsNewRow)
				{
					return;
				}
				if (e.FormattedValue.ToString() != "")
				{
					if (e.ColumnIndex == 1)
					{
						string value = this.ItemGridSeven[1, e.RowIndex].Value.ToString();
						if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(this.ItemGridSeven[0, e.RowIndex].Value.ToString()))
						{
							DialogResult result = MessageBox.Show(StringTable.GetMessage(7972));
							this.ItemGridSeven.EditingControl.Text = value;
						}
					}
					else if (e.ColumnIndex == 0)
					{
						string value = this.ItemGridSeven[0, e.RowIndex].Value.ToString();
						if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(this.ItemGridSeven[1, e.RowIndex].Value.ToString()))
						{
							MessageBox.Show(StringTable.GetMessage(8075));
							this.ItemGridSeven.EditingControl.Text = value;
						}
					}
				}
				else
				{
					DialogResult result2 = MessageBox.Show(StringTable.GetMessage(8176));
					if (e.ColumnIndex == 1)
					{
						this.ItemGridSeven.EditingControl.Text = this.ItemGridSeven[1, e.RowIndex].Value.ToString();
					}
					else
					{
						this.ItemGridSeven.EditingControl.Text = this.ItemGridSeven[0, e.RowIndex].Value.ToString();
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same rules as ValidateFirstRangeCell, applied to ItemGridEight.
		/// </summary>
		private void ValidateThirdRangeCell(object sender, DataGridViewCellValidatingEventArgs e)
		{
			try
			{
				if (this.ItemGridEight.Rows[e.RowIndex].IsNewRow)
				{
					return;
				}
				if (e.FormattedValue.ToString() != "")
				{
					if (e.ColumnIndex == 1)
					{
						string value = this.ItemGridEight[1, e.RowIndex].Value.ToString();
						if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(this.ItemGridEight[0, e.RowIndex].Value.ToString()))
						{
							DialogResult result = MessageBox.Show(StringTable.GetMessage(7972));
							this.ItemGridEight.EditingControl.Text = value;
						}
					}
					else if (e.ColumnIndex == 0)
					{
						string value = this.ItemGridEight[0, e.RowIndex].Value.ToString();
						if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(this.ItemGridEight[1, e.RowIndex].Value.ToString()))
						{
							DialogResult result = MessageBox.Show(StringTable.GetMessage(8075));
							this.ItemGridEight.EditingControl.Text = value;
						}
					}
				}
				else
				{
					DialogResult result2 = MessageBox.Show(StringTable.GetMessage(8176));
					if (e.ColumnIndex == 1)
					{
						this.ItemGridEight.EditingControl.Text = this.ItemGridEight[1, e.RowIndex].Value.ToString();
					}
					else
					{
						this.ItemGridEight.EditingControl.Text = this.ItemGridEight[0, e.RowIndex].Value.ToString();
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same rules as ValidateFirstRangeCell, applied to ItemGridNine.
		/// </summary>
		private void ValidateSecondRangeCell(object sender, DataGridViewCellValidatingEventArgs e)
		{
			try
			{
				if (this.ItemGridNine.Rows[e.RowIndex].IsNewRow)
				{
					return;
				}
				if (e.FormattedValue.ToString() != "")
				{
					if (e.ColumnIndex == 1)
					{
						string value = this.ItemGridNine[1, e.RowIndex].Value.ToString();
						if (Convert.ToDouble(e.FormattedValue.ToString()) < Convert.ToDouble(this.ItemGridNine[0, e.RowIndex].Value.ToString()))
						{
							DialogResult result = MessageBox.Show(StringTable.GetMessage(7972));
							this.ItemGridNine.EditingControl.Text = value;
						}
					}
					else if (e.ColumnIndex == 0)
					{
						string value = this.ItemGridNine[0, e.RowIndex].Value.ToString();
						if (Convert.ToDouble(e.FormattedValue.ToString()) > Convert.ToDouble(this.ItemGridNine[1, e.RowIndex].Value.ToString()))
						{
							DialogResult result = MessageBox.Show(StringTable.GetMessage(8075));
							this.ItemGridNine.EditingControl.Text = value;
						}
					}
				}
				else
				{
					DialogResult result2 = MessageBox.Show(StringTable.GetMessage(8176));
					if (e.ColumnIndex == 1)
					{
						this.ItemGridNine.EditingControl.Text = this.ItemGridNine[1, e.RowIndex].Value.ToString();
					}
					else
					{
						this.ItemGridNine.EditingControl.Text = this.ItemGridNine[0, e.RowIndex].Value.ToString();
					}
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
