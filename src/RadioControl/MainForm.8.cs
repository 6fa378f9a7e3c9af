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



















		private void OnTimerElapsed(object sender, ElapsedEventArgs e)
		{
			// Overlays are rebuilt only when the page cache is ready. Every waterfall marker is
			// then hidden, because this path sets labels only and places no markers.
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

		private void RefreshChannelData(string key)
		{
			// Plot objects must be changed on the UI thread, so calls from timer threads are
			// marshalled back here.
			bool invokeRequired = base.InvokeRequired;
			if (invokeRequired)
			{
				object obj = base.Invoke(new Action<string>(this.RefreshChannelData), new object[] { key });
			}
			else
			{
				// Any failure is swallowed, which can leave the labels and channels partly filled.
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
					double num = yMax2 - yMin2;
					double num2 = num * 0.15;
					bool @checked = this.spotsCheckBox.Checked;
					if (@checked)
					{
						this.LabelTable.NewRow();
						// The shared cache table is copied before it is sorted, so the view's Sort
						// never touches the original.
						this.LabelTable = PageCacheForm.FilteredTable.Copy();
						DataView defaultView = this.LabelTable.DefaultView;
						defaultView.Sort = StringTable.Get(24919);
						DataTable dataTable2 = defaultView.ToTable(true, new string[]
						{
							StringTable.Get(24919),
							StringTable.Get(76628),
							StringTable.Get(76643)
						});
						// An empty table returns here with the labels already blanked and the
						// channels cleared, so the display shows no overlay.
						bool flag2 = dataTable2.Rows.Count == 0;
						if (flag2)
						{
							return;
						}
						int num3 = 0;
						double min = this.SpectrumDisplay.XAxis.Min.Tick.Value;
						double value = this.SpectrumDisplay.XAxis.Max.Tick.Value;
						min = this.SpectrumDisplay.XAxis.Min.Tick.Value;
						value = this.SpectrumDisplay.XAxis.Max.Tick.Value;
						int num4 = 689;
						bool flag3 = this.captionText == StringTable.Get(38378) || this.captionText == StringTable.Get(38393) || this.captionText == StringTable.Get(20791) || this.captionText == StringTable.Get(38262);
						if (flag3)
						{
							num4 = 475;
						}
						// Scales frequency to plot units across the visible span: with a width of
						// 689 and an axis running from 7000 to 7300, each unit of frequency maps
						// to about 2.3. A zero-width axis gives an infinite or NaN scale.
						double num5 = (double)num4 / (value - min);
						double num6 = 1.0;
						string text = "";
						DataRow[] array = dataTable2.Select();
						foreach (DataRow dataRow in array)
						{
							bool flag4 = Convert.ToDouble(dataRow[0]) < value && Convert.ToDouble(dataRow[0]) > min;
							if (flag4)
							{
								// Rows come sorted by frequency, so duplicates sit next to each
								// other, and only the first of a run gets a label. The slot index
								// num3 still advances for the duplicates, so their label slots
								// stay blank.
								bool flag5 = Convert.ToString(dataRow[0]) != text;
								if (flag5)
								{
									double num7 = num5 * (Convert.ToDouble(Convert.ToString(dataRow[0])) - min);
									this.SpectrumDisplay.Labels[num3].Position.X = Convert.ToDouble(Convert.ToString(dataRow[0]));
									// The height steps down through the multipliers 1, 3, 5 and 7
									// and then wraps, so neighbouring labels stack at four heights
									// instead of overlapping. With a range of 100, the step num2
									// is 15, so labels sit at YMax minus 7.5, 22.5, 37.5 and 52.5.
									double num8 = yMax - num2 * 0.5 * num6;
									this.SpectrumDisplay.Labels[num3].Position.Y = num8;
									string text2 = Convert.ToString(dataRow[1]);
									// The label is padded in front by twice its own length in
									// repeats of one string, which shifts the visible text
									// sideways from the anchor point.
									int num9 = text2.Length * 2;
									string text3 = "";
									for (int j = 0; j < num9; j++)
									{
										text3 += StringTable.Get(18468);
									}
									string text4 = text3 + text2;
									this.SpectrumDisplay.Labels[num3].Name = text4;
									this.SpectrumDisplay.Labels[num3].Font.Color = Color.White;
									// Channel 3 takes the upper end of the leader line, half a
									// step below the label, and channel 4 takes its foot at zero.
									// The two channels must stay in step point for point.
									this.SpectrumDisplay.Channels[3].Data.AddXYPoint(num7, num8 - num2 * 0.5);
									this.SpectrumDisplay.Channels[4].Data.AddXYPoint(num7, 0.0);
									text = Convert.ToString(dataRow[0]);
								}
								num3++;
								num6 += 2.0;
								bool flag6 = num6 > 8.0;
								if (flag6)
								{
									num6 = 1.0;
								}
							}
							// There are only 105 label and marker slots. Placement stops at the
							// 105th in-range row, and the rest are dropped.
							bool flag7 = num3 == 105;
							if (flag7)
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

		private void RefreshMarkers(string key)
		{
			bool invokeRequired = base.InvokeRequired;
			if (invokeRequired)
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
					double num = yMax2 - yMin2;
					double num2 = num * 0.15;
					bool @checked = this.spotsCheckBox.Checked;
					if (@checked)
					{
						this.SourceTable = new DataTable();
						this.SourceTable.NewRow();
						this.SourceTable = SpotForm.SpotTable.Copy();
						DataView defaultView = this.SourceTable.DefaultView;
						defaultView.Sort = StringTable.Get(15894);
						DataTable dataTable = defaultView.ToTable(true, new string[]
						{
							StringTable.Get(15855),
							StringTable.Get(15894),
							StringTable.Get(15903),
							StringTable.Get(15928)
						});
						string text = this.ResolveCodeName(this.LastViewMode);
						string text2;
						// With bounds on, one fixed filter is used. Otherwise the filter is built
						// from the region name resolved from LastViewMode. An unknown mode
						// resolves to an empty name.
						bool flag = this.boundsEnabled;
						if (flag)
						{
							text2 = StringTable.Get(76658);
						}
						else
						{
							text2 = StringTable.Get(76709) + text + StringTable.Get(21220);
						}
						DataRow[] array = dataTable.Select(text2);
						bool flag2 = Enumerable.Count<DataRow>(array) == 0;
						if (flag2)
						{
							for (int m = 0; m < 105; m++)
							{
								this.overviewWaterfall.MarkerGroups[m].Visible = false;
							}
							return;
						}
						int num3 = 0;
						double min = this.SpectrumDisplay.XAxis.Min.Tick.Value;
						double value = this.SpectrumDisplay.XAxis.Max.Tick.Value;
						min = this.SpectrumDisplay.XAxis.Min.Tick.Value;
						value = this.SpectrumDisplay.XAxis.Max.Tick.Value;
						int num4 = 689;
						bool flag3 = this.captionText == StringTable.Get(38378) || this.captionText == StringTable.Get(38393) || this.captionText == StringTable.Get(20791) || this.captionText == StringTable.Get(38262);
						if (flag3)
						{
							num4 = 475;
						}
						double num5 = (double)num4 / (value - min);
						double num6 = 1.0;
						string text3 = "";
						foreach (DataRow dataRow in array)
						{
							// Only rows strictly inside the visible axis range take a slot. A row
							// exactly on either bound is skipped.
							bool flag4 = Convert.ToDouble(Convert.ToString(dataRow[1])) < value && Convert.ToDouble(Convert.ToString(dataRow[1])) > min;
							if (flag4)
							{
								this.overviewWaterfall.MarkerGroups[num3].Markers[0].Position.X = Convert.ToDouble(Convert.ToString(dataRow[1]));
								// Every waterfall marker uses the same fixed height. Only X
								// follows the frequency.
								this.overviewWaterfall.MarkerGroups[num3].Markers[0].Position.Y = 500.0;
								this.overviewWaterfall.MarkerGroups[num3].Size = 5U;
								bool flag5 = Convert.ToString(dataRow[1]) != text3;
								if (flag5)
								{
									double num7 = num5 * (Convert.ToDouble(Convert.ToString(dataRow[1])) - min);
									this.SpectrumDisplay.Labels[num3].Position.X = Convert.ToDouble(Convert.ToString(dataRow[1]));
									double num8 = yMax - num2 * 0.5 * num6;
									this.SpectrumDisplay.Labels[num3].Position.Y = num8;
									string text4 = Convert.ToString(dataRow[0]);
									int num9 = text4.Length * 2;
									string text5 = "";
									for (int j = 0; j < num9; j++)
									{
										text5 += StringTable.Get(18468);
									}
									string text6 = text5 + text4;
									this.SpectrumDisplay.Labels[num3].Name = text6;
									this.SpectrumDisplay.Channels[3].Data.AddXYPoint(num7, num8 - num2 * 0.5);
									this.SpectrumDisplay.Channels[4].Data.AddXYPoint(num7, 0.0);
									text3 = Convert.ToString(dataRow[1]);
								}
								// The status column picks the colour for both the marker and its
								// label. Two of the codes and any unmatched value all fall through
								// to the idle colour.
								string text7 = Convert.ToString(dataRow[3]);
								if (!(text7 == StringTable.Get(18477)))
								{
									if (!(text7 == StringTable.Get(13216)))
									{
										if (!(text7 == StringTable.Get(13268)))
										{
											if (!(text7 == StringTable.Get(13316)))
											{
												this.overviewWaterfall.MarkerGroups[num3].Brush.Color = this.ColorIdle;
												this.SpectrumDisplay.Labels[num3].Font.Color = this.ColorIdle;
											}
											else
											{
												this.overviewWaterfall.MarkerGroups[num3].Brush.Color = this.ColorIdle;
												this.SpectrumDisplay.Labels[num3].Font.Color = this.ColorIdle;
											}
										}
										else
										{
											this.overviewWaterfall.MarkerGroups[num3].Brush.Color = this.ColorAlert;
											this.SpectrumDisplay.Labels[num3].Font.Color = this.ColorAlert;
										}
									}
									else
									{
										this.overviewWaterfall.MarkerGroups[num3].Brush.Color = this.ColorWarning;
										this.SpectrumDisplay.Labels[num3].Font.Color = this.ColorWarning;
									}
								}
								else
								{
									this.overviewWaterfall.MarkerGroups[num3].Brush.Color = this.ColorGood;
									this.SpectrumDisplay.Labels[num3].Font.Color = this.ColorGood;
								}
								this.overviewWaterfall.MarkerGroups[num3].Visible = true;
								num3++;
								num6 += 2.0;
								bool flag6 = num6 > 8.0;
								if (flag6)
								{
									num6 = 1.0;
								}
							}
							bool flag7 = num3 == 105;
							if (flag7)
							{
								break;
							}
						}
						// Slots left over from an earlier, longer pass are hidden so that no stale
						// markers remain.
						for (int k = num3; k < 105; k++)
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

		private void OnOverlayCheckBoxClick(object sender, MouseEventArgs e)
		{
			bool @checked = this.spotsCheckBox.Checked;
			if (@checked)
			{
				this.overviewWaterfall.Visible = true;
			}
			else
			{
				this.overviewWaterfall.Visible = false;
			}
		}

		private string BuildLabelText(string value)
		{
			string result = "";
			string cse = StringTable.Get(51053) + value + StringTable.Get(21220);
			try
			{
				// An empty table gives an empty string without running the filter. The catch also
				// turns a bad filter expression into an empty result.
				bool flag = this.SourceTable.Rows.Count != 0;
				DataRow[] array;
				if (flag)
				{
					array = this.SourceTable.Select(cse);
				}
				else
				{
					return "";
				}
				bool flag2 = !this.ShowDetails;
				if (flag2)
				{
					bool flag3 = array.Length == 1;
					if (flag3)
					{
						result = Convert.ToString(array[0][0]) + StringTable.Get(76724) + Convert.ToString(array[0][1]);
					}
					else
					{
						bool flag4 = array.Length > 1;
						if (flag4)
						{
							int num = 0;
							foreach (DataRow dataRow in array)
							{
								result = result + Convert.ToString(array[num][0]) + StringTable.Get(76724) + Convert.ToString(array[num][1]) + StringTable.Get(76733);
								num++;
							}
							// The joiner is assumed to be three characters long, and the trailing
							// one is cut off here.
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
					bool flag5 = array.Length == 1;
					if (flag5)
					{
						result = Convert.ToString(array[0][0]) + StringTable.Get(76740) + Convert.ToString(array[0][5]);
					}
					else
					{
						bool flag6 = array.Length > 1;
						if (flag6)
						{
							int num2 = 0;
							// In detail mode, matches are reduced to their distinct names. If only
							// one name remains, the text falls back to the single-row format,
							// which uses column 5.
							foreach (string text in Enumerable.Distinct<string>(Enumerable.Select<DataRow, string>(array, (DataRow d) => d[0].ToString())))
							{
								result = result + text + StringTable.Get(76733);
								num2++;
							}
							result = result.Substring(0, result.Length - 3);
							bool flag7 = num2 == 1;
							if (flag7)
							{
								result = Convert.ToString(array[0][0]) + StringTable.Get(76740) + Convert.ToString(array[0][5]);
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

		private string ResolveCodeName(string code)
		{
			// A two-character code gets a fixed prefix first, so short and long forms of a code
			// give the same result.
			bool flag = code.Length == 2;
			if (flag)
			{
				code = StringTable.Get(76103) + code;
			}
			string result;
			string a = code;
			if (a == StringTable.Get(48281))
			{
				result = StringTable.Get(18393);
			}
			else if (a == StringTable.Get(48290))
			{
				result = StringTable.Get(18400);
			}
			else if (a == StringTable.Get(48299))
			{
				result = StringTable.Get(18405);
			}
			else if (a == StringTable.Get(48308))
			{
				result = StringTable.Get(18410);
			}
			else if (a == StringTable.Get(48317))
			{
				result = StringTable.Get(18415);
			}
			else if (a == StringTable.Get(48326))
			{
				result = StringTable.Get(18420);
			}
			else if (a == StringTable.Get(48335))
			{
				result = StringTable.Get(18425);
			}
			else if (a == StringTable.Get(48344))
			{
				result = StringTable.Get(18430);
			}
			else if (a == StringTable.Get(48353))
			{
				result = StringTable.Get(18435);
			}
			else if (a == StringTable.Get(48362))
			{
				result = StringTable.Get(18440);
			}
			else if (a == StringTable.Get(48371))
			{
				result = StringTable.Get(18445);
			}
			else if (a == StringTable.Get(46656) || a == StringTable.Get(46789) || a == StringTable.Get(46803))
			{
				result = StringTable.Get(18460);
			}
			else
			{
				// Codes that are not listed give an empty string rather than an error.
				result = "";
			}
			return result;
		}

		private void ApplyStylesAndCursors(object sender, EventArgs e)
		{
			this.ModeButton.ForeColor = this.standardButtonColor;
			this.ModeButton.FlatStyle = FlatStyle.Standard;
			this.PopupButton.ForeColor = this.popupButtonColor;
			this.PopupButton.FlatStyle = FlatStyle.Popup;
			// The cursors and their link selection are hidden only while cursors are enabled and
			// the mode matches one particular value.
			bool flag = this.CursorsEnabled && this.CursorMode == StringTable.Get(18625);
			if (flag)
			{
				this.SpectrumDisplay.Cursors[3].Visible = false;
				this.SpectrumDisplay.Cursors[4].Visible = false;
				this.SpectrumDisplay.Cursors[5].Visible = false;
				this.SpectrumDisplay.CursorLinks[1].Selection.Visible = false;
			}
		}
	}
}
