/*
 * Places frequency labels on the spectrum plot and spot markers on the overview waterfall, using
 * up to 105 numbered slots in each. A timer callback waits until the filtered cache table is
 * ready, rebuilds the spectrum labels from it and hides every waterfall marker group.
 * RefreshMarkers lays out labels the same way from the spot table, but also positions, colours and
 * shows one waterfall marker per in-range row and hides the slots it leaves unused. Both refresh
 * methods run their body on the UI thread through Invoke, first clear channels 3 and 4 and all
 * label names, and swallow any exception. The remaining helpers build text from SourceTable rows,
 * map view codes to group names and reset button styles and cursors.
 */
using Mitov.PlotLab;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm : Form
	{



















		/// <summary>
		/// System.Timers raises Elapsed on a thread-pool thread. Nothing happens until the cache
		/// reports ready; after that, each tick rebuilds the labels from the filtered table and
		/// hides marker groups 0 to 104.
		/// </summary>
		private void OnTimerElapsed(object sender, ElapsedEventArgs e)
		{
			bool cacheReady = PageCacheForm.FilteredTableReady;
			if (cacheReady)
			{
				this.RefreshChannelData(StringTable.Get(76092));
				for (int i = 0; i < 105; i++)
				{
					this.overviewWaterfall.MarkerGroups[i].Visible = false;
				}
			}
		}

		/// <summary>
		/// When called off the UI thread it re-invokes itself through Invoke, so the body always
		/// runs on the control's thread. Any exception is swallowed, which can leave the plot half
		/// updated.
		/// </summary>
		private void RefreshChannelData(string key)
		{
			if (base.InvokeRequired)
			{
				base.Invoke(new Action<string>(this.RefreshChannelData), new object[] { key });
			}
			else
			{
				try
				{
					// Channel 3 holds a point just below each label and channel 4 a point at y 0,
					// both at the label's x, so together they give each label a leader line.
					// Clearing them and all label names first removes the old layout even when the
					// checkbox is off or no rows are found.
					this.SpectrumDisplay.Channels[4].Data.Clear();
					this.SpectrumDisplay.Channels[3].Data.Clear();
					for (int i = 0; i < 105; i++)
					{
						this.SpectrumDisplay.Labels[i].Name = "";
					}
					double yMax = this.SpectrumDisplay.Zooming.YMax;
					double yMin = this.SpectrumDisplay.Zooming.YMin;
					double yMax2 = this.SpectrumDisplay.Zooming.YMax;
					double yMin2 = this.SpectrumDisplay.Zooming.YMin;
					double yRange = yMax2 - yMin2;
					// labelStep is 15 percent of the visible Y range. For example, YMin 0 and YMax
					// 40 give a step of 6.
					double labelStep = yRange * 0.15;
					if (this.spotsCheckBox.Checked)
					{
						this.LabelTable.NewRow();
						// Sorting and ToTable then act on a copy, not on the shared filtered
						// table.
						this.LabelTable = PageCacheForm.FilteredTable.Copy();
						DataView defaultView = this.LabelTable.DefaultView;
						defaultView.Sort = StringTable.Get(24919);
						// ToTable(true, ...) keeps distinct combinations of all three columns. One
						// frequency can therefore still appear in several rows, which is why the
						// lastFrequency check below is needed. Column 0 is compared with the axis
						// and column 1 becomes the label text.
						DataTable distinctRows = defaultView.ToTable(true, new string[]
						{
							StringTable.Get(24919),
							StringTable.Get(76628),
							StringTable.Get(76643)
						});
						if (distinctRows.Rows.Count == 0)
						{
							// Leaves the labels blank and both channels empty, as cleared above.
							return;
						}
						int slot = 0;
						double min = this.SpectrumDisplay.XAxis.Min.Tick.Value;
						double max = this.SpectrumDisplay.XAxis.Max.Tick.Value;
						min = this.SpectrumDisplay.XAxis.Min.Tick.Value;
						max = this.SpectrumDisplay.XAxis.Max.Tick.Value;
						// The pixel width is 689, or 475 when captionText matches any of the four
						// table entries. pixelsPerUnit turns frequency offsets into pixels for the
						// channel points. For example, width 689 with min 7000 and max 7300 gives
						// about 2.297, so a row at 7100 gets labelX ≈ 229.7. The label's own X
						// stays the raw frequency.
						int chartWidth = 689;
						if (this.captionText == StringTable.Get(38378) || this.captionText == StringTable.Get(38393) || this.captionText == StringTable.Get(20791) || this.captionText == StringTable.Get(38262))
						{
							chartWidth = 475;
						}
						double pixelsPerUnit = chartWidth / (max - min);
						double offset = 1.0;
						string lastFrequency = "";
						DataRow[] rows = distinctRows.Select();
						foreach (DataRow dataRow in rows)
						{
							// The bounds are strict, so a row lying exactly on min or max is
							// skipped and uses no slot.
							if (Convert.ToDouble(dataRow[0]) < max && Convert.ToDouble(dataRow[0]) > min)
							{
								// Rows come sorted by frequency, so duplicates sit next to each
								// other, and only the first of a run gets a label. The slot index
								// slot still advances for the duplicates, so their label slots
								// stay blank.
								if (Convert.ToString(dataRow[0]) != lastFrequency)
								{
									double labelX = pixelsPerUnit * (Convert.ToDouble(Convert.ToString(dataRow[0])) - min);
									this.SpectrumDisplay.Labels[slot].Position.X = Convert.ToDouble(Convert.ToString(dataRow[0]));
									// The height steps down through the multipliers 1, 3, 5 and 7
									// and then wraps, so neighbouring labels stack at four heights
									// instead of overlapping. With a range of 100, the step labelStep
									// is 15, so labels sit at YMax minus 7.5, 22.5, 37.5 and 52.5.
									double labelY = yMax - labelStep * 0.5 * offset;
									this.SpectrumDisplay.Labels[slot].Position.Y = labelY;
									string labelText = Convert.ToString(dataRow[1]);
									// The padding is the table entry repeated twice per character
									// of the label text, so a four-character text gets eight
									// copies in front of it.
									int padLength = labelText.Length * 2;
									string padding = "";
									for (int j = 0; j < padLength; j++)
									{
										padding += StringTable.Get(18468);
									}
									string paddedLabel = padding + labelText;
									this.SpectrumDisplay.Labels[slot].Name = paddedLabel;
									this.SpectrumDisplay.Labels[slot].Font.Color = Color.White;
									this.SpectrumDisplay.Channels[3].Data.AddXYPoint(labelX, labelY - labelStep * 0.5);
									this.SpectrumDisplay.Channels[4].Data.AddXYPoint(labelX, 0.0);
									lastFrequency = Convert.ToString(dataRow[0]);
								}
								slot++;
								offset += 2.0;
								if (offset > 8.0)
								{
									offset = 1.0;
								}
							}
							// Slots stop at 105, the number of labels and marker groups, and any
							// remaining rows are dropped.
							if (slot == 105)
							{
								break;
							}
						}
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Uses the same marshalling and exception swallowing as RefreshChannelData, but reads
		/// SpotForm.SpotTable into SourceTable, which BuildLabelText later queries. Label i and
		/// marker group i always describe the same row.
		/// </summary>
		private void RefreshMarkers(string key)
		{
			if (base.InvokeRequired)
			{
				this.Invoke(new Action<string>(this.RefreshMarkers), new object[] { key });
			}
			else
			{
				try
				{
					this.SpectrumDisplay.Channels[4].Data.Clear();
					this.SpectrumDisplay.Channels[3].Data.Clear();
					for (int i = 0; i < 105; i++)
					{
						this.SpectrumDisplay.Labels[i].Name = "";
					}
					double yMax = this.SpectrumDisplay.Zooming.YMax;
					double yMin = this.SpectrumDisplay.Zooming.YMin;
					double yMax2 = this.SpectrumDisplay.Zooming.YMax;
					double yMin2 = this.SpectrumDisplay.Zooming.YMin;
					double yRange = yMax2 - yMin2;
					double labelStep = yRange * 0.15;
					if (this.spotsCheckBox.Checked)
					{
						this.SourceTable = new DataTable();
						this.SourceTable.NewRow();
						this.SourceTable = SpotForm.SpotTable.Copy();
						DataView defaultView = this.SourceTable.DefaultView;
						defaultView.Sort = StringTable.Get(15894);
						// Column 1 supplies the frequency for the bounds and positions, column 0
						// the label text and column 3 the status that picks the colour.
						DataTable spotColumns = defaultView.ToTable(true, new string[]
						{
							StringTable.Get(15855),
							StringTable.Get(15894),
							StringTable.Get(15903),
							StringTable.Get(15928)
						});
						// The group name only affects the filter when boundsEnabled is false. If
						// the view code is unknown, ResolveCodeName returns an empty string, and
						// that empty string is concatenated into the filter.
						string groupName = this.ResolveCodeName(this.LastViewMode);
						string filter;
						if (this.boundsEnabled)
						{
							filter = StringTable.Get(76658);
						}
						else
						{
							filter = StringTable.Get(76709) + groupName + StringTable.Get(21220);
						}
						DataRow[] foundRows = spotColumns.Select(filter);
						// With no matching rows every marker group is hidden, and the labels stay
						// cleared from above.
						if (Enumerable.Count<DataRow>(foundRows) == 0)
						{
							for (int m = 0; m < 105; m++)
							{
								this.overviewWaterfall.MarkerGroups[m].Visible = false;
							}
							return;
						}
						int slot = 0;
						double min = this.SpectrumDisplay.XAxis.Min.Tick.Value;
						double max = this.SpectrumDisplay.XAxis.Max.Tick.Value;
						min = this.SpectrumDisplay.XAxis.Min.Tick.Value;
						max = this.SpectrumDisplay.XAxis.Max.Tick.Value;
						int chartWidth = 689;
						if (this.captionText == StringTable.Get(38378) || this.captionText == StringTable.Get(38393) || this.captionText == StringTable.Get(20791) || this.captionText == StringTable.Get(38262))
						{
							chartWidth = 475;
						}
						double pixelsPerUnit = chartWidth / (max - min);
						double offset = 1.0;
						string lastFrequency = "";
						foreach (DataRow dataRow in foundRows)
						{
							if (Convert.ToDouble(Convert.ToString(dataRow[1])) < max && Convert.ToDouble(Convert.ToString(dataRow[1])) > min)
							{
								// Every in-range row, including a duplicate frequency, gets its
								// own marker at Y 500 with size 5 and advances the slot. Only the
								// first row of a frequency run also gets label text.
								this.overviewWaterfall.MarkerGroups[slot].Markers[0].Position.X = Convert.ToDouble(Convert.ToString(dataRow[1]));
								this.overviewWaterfall.MarkerGroups[slot].Markers[0].Position.Y = 500.0;
								this.overviewWaterfall.MarkerGroups[slot].Size = 5U;
								if (Convert.ToString(dataRow[1]) != lastFrequency)
								{
									double labelX = pixelsPerUnit * (Convert.ToDouble(Convert.ToString(dataRow[1])) - min);
									this.SpectrumDisplay.Labels[slot].Position.X = Convert.ToDouble(Convert.ToString(dataRow[1]));
									double labelY = yMax - labelStep * 0.5 * offset;
									this.SpectrumDisplay.Labels[slot].Position.Y = labelY;
									string labelText = Convert.ToString(dataRow[0]);
									int padLength = labelText.Length * 2;
									string padding = "";
									for (int j = 0; j < padLength; j++)
									{
										padding += StringTable.Get(18468);
									}
									string paddedLabel = padding + labelText;
									this.SpectrumDisplay.Labels[slot].Name = paddedLabel;
									this.SpectrumDisplay.Channels[3].Data.AddXYPoint(labelX, labelY - labelStep * 0.5);
									this.SpectrumDisplay.Channels[4].Data.AddXYPoint(labelX, 0.0);
									lastFrequency = Convert.ToString(dataRow[1]);
								}
								// The first status entry maps to ColorGood, the second to
								// ColorWarning and the third to ColorAlert. The fourth entry and
								// any other value map to ColorIdle. The same colour goes to both
								// the marker and the label in this slot.
								string spotStatus = Convert.ToString(dataRow[3]);
								if (!(spotStatus == StringTable.Get(18477)))
								{
									if (!(spotStatus == StringTable.Get(13216)))
									{
										if (!(spotStatus == StringTable.Get(13268)))
										{
											if (!(spotStatus == StringTable.Get(13316)))
											{
												this.overviewWaterfall.MarkerGroups[slot].Brush.Color = this.ColorIdle;
												this.SpectrumDisplay.Labels[slot].Font.Color = this.ColorIdle;
											}
											else
											{
												this.overviewWaterfall.MarkerGroups[slot].Brush.Color = this.ColorIdle;
												this.SpectrumDisplay.Labels[slot].Font.Color = this.ColorIdle;
											}
										}
										else
										{
											this.overviewWaterfall.MarkerGroups[slot].Brush.Color = this.ColorAlert;
											this.SpectrumDisplay.Labels[slot].Font.Color = this.ColorAlert;
										}
									}
									else
									{
										this.overviewWaterfall.MarkerGroups[slot].Brush.Color = this.ColorWarning;
										this.SpectrumDisplay.Labels[slot].Font.Color = this.ColorWarning;
									}
								}
								else
								{
									this.overviewWaterfall.MarkerGroups[slot].Brush.Color = this.ColorGood;
									this.SpectrumDisplay.Labels[slot].Font.Color = this.ColorGood;
								}
								this.overviewWaterfall.MarkerGroups[slot].Visible = true;
								slot++;
								offset += 2.0;
								if (offset > 8.0)
								{
									offset = 1.0;
								}
							}
							if (slot == 105)
							{
								break;
							}
						}
						// Hides the groups from the first unused slot up to 104, so markers left
						// from an earlier, longer refresh do not stay visible.
						for (int k = slot; k < 105; k++)
						{
							this.overviewWaterfall.MarkerGroups[k].Visible = false;
						}
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// The waterfall's visibility follows the checkbox state at the time of the mouse click.
		/// </summary>
		private void OnOverlayCheckBoxClick(object sender, MouseEventArgs e)
		{
			if (this.spotsCheckBox.Checked)
			{
				this.overviewWaterfall.Visible = true;
			}
			else
			{
				this.overviewWaterfall.Visible = false;
			}
		}

		/// <summary>
		/// Builds text from the SourceTable rows matched by a filter built around value. It returns
		/// an empty string when SourceTable has no rows, when nothing matches, or when an exception
		/// occurs.
		/// </summary>
		private string BuildLabelText(string value)
		{
			string result = "";
			string filter = StringTable.Get(51053) + value + StringTable.Get(21220);
			try
			{
				DataRow[] matches;
				if (this.SourceTable.Rows.Count != 0)
				{
					matches = this.SourceTable.Select(filter);
				}
				else
				{
					return "";
				}
				// In the normal mode, one match gives column 0, a separator and column 1. Several
				// matches are joined with a second separator, and the Substring cuts the last
				// three characters off the joined result.
				if (!this.ShowDetails)
				{
					if (matches.Length == 1)
					{
						result = Convert.ToString(matches[0][0]) + StringTable.Get(76724) + Convert.ToString(matches[0][1]);
					}
					else
					{
						if (matches.Length > 1)
						{
							int index = 0;
							foreach (DataRow dataRow in matches)
							{
								result = result + Convert.ToString(matches[index][0]) + StringTable.Get(76724) + Convert.ToString(matches[index][1]) + StringTable.Get(76733);
								index++;
							}
							result = result.Substring(0, result.Length - 3);
						}
						else
						{
							result = "";
						}
					}
				}
				else
				{
					// In the detail mode, one match pairs column 0 with column 5. Several matches
					// list their distinct column 0 values, but if only one distinct name exists,
					// the text falls back to the single-match form using the first row.
					if (matches.Length == 1)
					{
						result = Convert.ToString(matches[0][0]) + StringTable.Get(76740) + Convert.ToString(matches[0][5]);
					}
					else
					{
						if (matches.Length > 1)
						{
							int nameCount = 0;
							foreach (string name in Enumerable.Distinct<string>(Enumerable.Select<DataRow, string>(matches, (DataRow d) => d[0].ToString())))
							{
								result = result + name + StringTable.Get(76733);
								nameCount++;
							}
							result = result.Substring(0, result.Length - 3);
							if (nameCount == 1)
							{
								result = Convert.ToString(matches[0][0]) + StringTable.Get(76740) + Convert.ToString(matches[0][5]);
							}
						}
						else
						{
							result = "";
						}
					}
				}
			}
			catch
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// A two-character code first gets a table prefix, and is then compared against table
		/// entries. Eleven codes each map to their own name, three codes share one name, and
		/// anything else gives an empty string. A null code throws on Length.
		/// </summary>
		private string ResolveCodeName(string code)
		{
			if (code.Length == 2)
			{
				code = StringTable.Get(76103) + code;
			}
			string result;
			if (code == StringTable.Get(48281))
			{
				result = StringTable.Get(18393);
			}
			else if (code == StringTable.Get(48290))
			{
				result = StringTable.Get(18400);
			}
			else if (code == StringTable.Get(48299))
			{
				result = StringTable.Get(18405);
			}
			else if (code == StringTable.Get(48308))
			{
				result = StringTable.Get(18410);
			}
			else if (code == StringTable.Get(48317))
			{
				result = StringTable.Get(18415);
			}
			else if (code == StringTable.Get(48326))
			{
				result = StringTable.Get(18420);
			}
			else if (code == StringTable.Get(48335))
			{
				result = StringTable.Get(18425);
			}
			else if (code == StringTable.Get(48344))
			{
				result = StringTable.Get(18430);
			}
			else if (code == StringTable.Get(48353))
			{
				result = StringTable.Get(18435);
			}
			else if (code == StringTable.Get(48362))
			{
				result = StringTable.Get(18440);
			}
			else if (code == StringTable.Get(48371))
			{
				result = StringTable.Get(18445);
			}
			else if (code == StringTable.Get(46656) || code == StringTable.Get(46789) || code == StringTable.Get(46803))
			{
				result = StringTable.Get(18460);
			}
			else
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Restores ModeButton to the standard flat style and PopupButton to the popup style, each
		/// with its stored colour. When cursors are enabled and CursorMode matches the table entry,
		/// it also hides cursors 3 to 5 and the selection of cursor link 1.
		/// </summary>
		private void ApplyStylesAndCursors(object sender, EventArgs e)
		{
			this.ModeButton.ForeColor = this.standardButtonColor;
			this.ModeButton.FlatStyle = FlatStyle.Standard;
			this.PopupButton.ForeColor = this.popupButtonColor;
			this.PopupButton.FlatStyle = FlatStyle.Popup;
			if (this.CursorsEnabled && this.CursorMode == StringTable.Get(18625))
			{
				this.SpectrumDisplay.Cursors[3].Visible = false;
				this.SpectrumDisplay.Cursors[4].Visible = false;
				this.SpectrumDisplay.Cursors[5].Visible = false;
				this.SpectrumDisplay.CursorLinks[1].Selection.Visible = false;
			}
		}
	}
}
