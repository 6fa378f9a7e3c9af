/*
 * Builds DataView row filters for a cache form from toggle buttons: a time-based live filter, one
 * band range at a time, a frequency filter and a combined text filter. Each part is kept in its
 * own string field, and the parts are joined with the message 156102 text into rowFilterText
 * before it is applied to filterView. Each button's ForeColor doubles as its on/off state, and
 * flags such as hasPrimaryFilter, anyFilterSelected, extraOn and resetRequested record which parts
 * are active. When both the live filter and a band are on, the visible rows are copied into
 * FilteredTable and FilteredTableReady is set; otherwise that flag is cleared.
 */
namespace RadioControl
{
	public partial class PageCacheForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Turns the live filter on or off depending on whether liveButton currently shows
		/// highlightColor, then rebuilds rowFilterText from whichever other parts remain active.
		/// </summary>
		private void ToggleLiveFilter(object sender, System.EventArgs e)
		{
			try
			{
				string timeText;
				double timeValue;
				// The current UTC time is formatted with the pattern from message 156093 and
				// parsed as a double; that number goes twice into the live filter, and a result
				// that does not parse throws into the empty catch, ending the handler with earlier
				// steps kept.
				System.DateTime now = System.DateTime.UtcNow;
				timeText = now.ToString(StringTable.GetMessage(156093));
				timeValue = System.Convert.ToDouble(timeText);
				// A highlighted button means the live filter is on, so this branch switches it
				// off.
				if (liveButton.ForeColor == highlightColor)
				{
					liveButton.ForeColor = activeColor;
					liveButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
					// With hasPrimaryFilter cleared, the check further down cannot pass in this
					// branch, so FilteredTableReady ends false unless the resetRequested path
					// returns first.
					hasPrimaryFilter = false;
					FilteredTableReady = false;
					rowFilterText = StringTable.GetMessage(8502);
					// A pending frequency filter wins over the band and combined parts: only
					// frequencyFilter is applied, and FilteredTableReady is set true without
					// refreshing FilteredTable.
					if (resetRequested)
					{
						FilteredTableReady = true;
						rowFilterText = frequencyFilter;
						filterView.RowFilter = rowFilterText;
						return;
					}
					// Without the live part, the band range leads and the combined filter follows;
					// with neither active, rowFilterText keeps the message 8502 value.
					if (anyFilterSelected)
					{
						rowFilterText = bandRangeFilter;
						if (extraOn)
						{
							rowFilterText = rowFilterText + StringTable.GetMessage(156102) + combinedFilter;
						}
						if (resetRequested)
						{
							rowFilterText = rowFilterText + StringTable.GetMessage(156102) + frequencyFilter;
						}
					}
					else if (extraOn)
					{
						rowFilterText = combinedFilter;
						if (resetRequested)
						{
							rowFilterText = rowFilterText + StringTable.GetMessage(156102) + frequencyFilter;
						}
					}
					// Assigning RowFilter makes filterView re-evaluate its rows at once.
					filterView.RowFilter = rowFilterText;
					if (hasPrimaryFilter && anyFilterSelected)
					{
						FilteredTable = filterView.ToTable(true, new string[]
						{
							StringTable.GetMessage(24919),
							StringTable.GetMessage(76628),
							StringTable.GetMessage(76643)
						});
						FilteredTableReady = true;
						return;
					}
					FilteredTableReady = false;
					return;
				}
				else
				{
					// Switching on highlights the button and rebuilds the primary filter from the
					// time read above, so each toggle uses the moment of that click.
					liveButton.ForeColor = highlightColor;
					liveButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
					hasPrimaryFilter = true;
					primaryFilterText = StringTable.GetMessage(156113) + timeValue + StringTable.GetMessage(156140) + timeValue + StringTable.GetMessage(21220);
					rowFilterText = primaryFilterText;
					// Here the frequency filter is appended after the live part, and the band and
					// combined parts are skipped.
					if (resetRequested)
					{
						FilteredTableReady = true;
						rowFilterText = rowFilterText + StringTable.GetMessage(156102) + frequencyFilter;
						filterView.RowFilter = rowFilterText;
						return;
					}
					// Parts go live, then band, then combined; with a band and extraOn active the
					// result is primary + separator + band + separator + combined.
					if (anyFilterSelected)
					{
						rowFilterText = rowFilterText + StringTable.GetMessage(156102) + bandRangeFilter;
						if (extraOn)
						{
							rowFilterText = rowFilterText + StringTable.GetMessage(156102) + combinedFilter;
						}
					}
					else if (extraOn)
					{
						rowFilterText = rowFilterText + StringTable.GetMessage(156102) + combinedFilter;
					}
					filterView.RowFilter = rowFilterText;
					// hasPrimaryFilter is true in this branch, so the copy depends only on a band
					// being selected.
					if (hasPrimaryFilter && anyFilterSelected)
					{
						// ToTable(true, ...) keeps distinct rows over the three named columns only
						// and replaces the previous FilteredTable object.
						FilteredTable = filterView.ToTable(true, new string[]
						{
							StringTable.GetMessage(24919),
							StringTable.GetMessage(76628),
							StringTable.GetMessage(76643)
						});
						FilteredTableReady = true;
					}
					else
					{
						FilteredTableReady = false;
					}
				}
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Returns every filter part, flag and button to its off state; the text boxes,
		/// combinedFilter, rowFilterText and RowFilter all receive the message 17514 value.
		/// </summary>
		private void ResetFilters(object sender, System.EventArgs e)
		{
			filterView.RowFilter = StringTable.GetMessage(17514);
			hasPrimaryFilter = false;
			anyFilterSelected = false;
			extraOn = false;
			resetRequested = false;
			ResetButtonStyles();
			// The live, frequency and search buttons are given the off look explicitly here, after
			// ResetButtonStyles.
			liveButton.ForeColor = activeColor;
			liveButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			FrequencyButton.ForeColor = activeColor;
			FrequencyButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			firstBox.Text = StringTable.GetMessage(17514);
			keywordBox.Text = StringTable.GetMessage(17514);
			codeBox.Text = StringTable.GetMessage(17514);
			fourthBox.Text = StringTable.GetMessage(17514);
			combinedFilter = StringTable.GetMessage(17514);
			searchButton.ForeColor = activeColor;
			searchButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			rowFilterText = StringTable.GetMessage(17514);
			// Clear empties the existing FilteredTable instead of replacing it, so any holder of
			// that table sees it empty; bandRangeFilter, primaryFilterText and frequencyFilter
			// keep their text, but the cleared flags keep them out of later filters.
			FilteredTable.Clear();
			FilteredTableReady = false;
		}

		/// <summary>
		/// Selects or deselects the band11m range; every click first drops a pending frequency
		/// filter and restores FrequencyButton's off look.
		/// </summary>
		private void ToggleBand11m(object sender, System.EventArgs e)
		{
			ClearFlags();
			frequencyFilter = StringTable.GetMessage(17514);
			resetRequested = false;
			FrequencyButton.ForeColor = activeColor;
			FrequencyButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			// A band button that is not highlighted gets switched on, and its range replaces
			// whatever bandRangeFilter held, so only one band applies at a time.
			if (Band11mButton.ForeColor != highlightColor)
			{
				// The range runs from band11mMin to band11mMax.
				bandRangeFilter = StringTable.GetMessage(156175) + band11mMin + StringTable.GetMessage(156218) + band11mMax;
				rowFilterText = bandRangeFilter;
				// The band leads, then the live part, then combined; with both flags set the
				// filter is band + separator + primary + separator + combined.
				if (hasPrimaryFilter)
				{
					rowFilterText = rowFilterText + StringTable.GetMessage(156102) + primaryFilterText;
					if (extraOn)
					{
						rowFilterText = rowFilterText + StringTable.GetMessage(156102) + combinedFilter;
					}
				}
				else if (extraOn)
				{
					rowFilterText = bandRangeFilter + StringTable.GetMessage(156102) + combinedFilter;
				}
				filterView.RowFilter = rowFilterText;
				anyFilterSelected = true;
				band11mSelected = true;
				// ResetButtonStyles runs before this button is highlighted, so the highlight set
				// below is not undone by it.
				ResetButtonStyles();
				Band11mButton.ForeColor = highlightColor;
				Band11mButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
				// anyFilterSelected was just set true, so the copy into FilteredTable depends only
				// on the live filter being on.
				if (hasPrimaryFilter && anyFilterSelected)
				{
					FilteredTable = filterView.ToTable(true, new string[]
					{
						StringTable.GetMessage(24919),
						StringTable.GetMessage(76628),
						StringTable.GetMessage(76643)
					});
					FilteredTableReady = true;
				}
				else
				{
					FilteredTableReady = false;
				}
			}
			else
			{
				// Deselecting clears anyFilterSelected, so the check below fails and
				// FilteredTableReady ends false; bandRangeFilter keeps its old text but is no
				// longer combined in.
				anyFilterSelected = false;
				band11mSelected = false;
				// With neither the live nor the combined filter active, this message 17514 value
				// is what gets applied.
				rowFilterText = StringTable.GetMessage(17514);
				if (hasPrimaryFilter)
				{
					rowFilterText = primaryFilterText;
					if (extraOn)
					{
						rowFilterText = rowFilterText + StringTable.GetMessage(156102) + combinedFilter;
					}
				}
				else if (extraOn)
				{
					rowFilterText = combinedFilter;
				}
				filterView.RowFilter = rowFilterText;
				Band11mButton.ForeColor = activeColor;
				Band11mButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
				if (hasPrimaryFilter && anyFilterSelected)
				{
					FilteredTable = filterView.ToTable(true, new string[]
					{
						StringTable.GetMessage(24919),
						StringTable.GetMessage(76628),
						StringTable.GetMessage(76643)
					});
					FilteredTableReady = true;
				}
				else
				{
					FilteredTableReady = false;
				}
			}
		}

		/// <summary>
		/// Selects or deselects the band13m range, resetting the frequency filter on every click as
		/// the other band toggles do.
		/// </summary>
		private void ToggleBand13m(object sender, System.EventArgs e)
		{
			ClearFlags();
			frequencyFilter = StringTable.GetMessage(17514);
			resetRequested = false;
			FrequencyButton.ForeColor = activeColor;
			FrequencyButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			// This follows the same pattern as ToggleBand11m, with bounds band13mMin to
			// band13mMax and flag band13mSelected.
			if (Band13mButton.ForeColor != highlightColor)
			{
				bandRangeFilter = StringTable.GetMessage(156175) + band13mMin + StringTable.GetMessage(156218) + band13mMax;
				rowFilterText = bandRangeFilter;
				if (hasPrimaryFilter)
				{
					rowFilterText = rowFilterText + StringTable.GetMessage(156102) + primaryFilterText;
					if (extraOn)
					{
						rowFilterText = rowFilterText + StringTable.GetMessage(156102) + combinedFilter;
					}
				}
				else if (extraOn)
				{
					rowFilterText = bandRangeFilter + StringTable.GetMessage(156102) + combinedFilter;
				}
				filterView.RowFilter = rowFilterText;
				anyFilterSelected = true;
				band13mSelected = true;
				ResetButtonStyles();
				Band13mButton.ForeColor = highlightColor;
				Band13mButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
				if (hasPrimaryFilter && anyFilterSelected)
				{
					FilteredTable = filterView.ToTable(true, new string[]
					{
						StringTable.GetMessage(24919),
						StringTable.GetMessage(76628),
						StringTable.GetMessage(76643)
					});
					FilteredTableReady = true;
				}
				else
				{
					FilteredTableReady = false;
				}
			}
			else
			{
				anyFilterSelected = false;
				band13mSelected = false;
				rowFilterText = StringTable.GetMessage(17514);
				if (hasPrimaryFilter)
				{
					rowFilterText = primaryFilterText;
					if (extraOn)
					{
						rowFilterText = rowFilterText + StringTable.GetMessage(156102) + combinedFilter;
					}
				}
				else if (extraOn)
				{
					rowFilterText = combinedFilter;
				}
				filterView.RowFilter = rowFilterText;
				Band13mButton.ForeColor = activeColor;
				Band13mButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
				if (hasPrimaryFilter && anyFilterSelected)
				{
					FilteredTable = filterView.ToTable(true, new string[]
					{
						StringTable.GetMessage(24919),
						StringTable.GetMessage(76628),
						StringTable.GetMessage(76643)
					});
					FilteredTableReady = true;
				}
				else
				{
					FilteredTableReady = false;
				}
			}
		}

		/// <summary>
		/// Selects or deselects the band15m range; as with the other bands, frequencyFilter and
		/// resetRequested are cleared before the toggle.
		/// </summary>
		private void ToggleBand15m(object sender, System.EventArgs e)
		{
			ClearFlags();
			frequencyFilter = StringTable.GetMessage(17514);
			resetRequested = false;
			FrequencyButton.ForeColor = activeColor;
			FrequencyButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			// This follows the same pattern as ToggleBand11m, with bounds band15mMin to
			// band15mMax and flag band15mSelected.
			if (Band15mButton.ForeColor != highlightColor)
			{
				// The range text joins message 156175, the lower bound, message 156218 and the
				// upper bound in that order.
				bandRangeFilter = StringTable.GetMessage(156175) + band15mMin + StringTable.GetMessage(156218) + band15mMax;
				rowFilterText = bandRangeFilter;
				if (hasPrimaryFilter)
				{
					rowFilterText = rowFilterText + StringTable.GetMessage(156102) + primaryFilterText;
					if (extraOn)
					{
						rowFilterText = rowFilterText + StringTable.GetMessage(156102) + combinedFilter;
					}
				}
				else if (extraOn)
				{
					rowFilterText = bandRangeFilter + StringTable.GetMessage(156102) + combinedFilter;
				}
				filterView.RowFilter = rowFilterText;
				anyFilterSelected = true;
				band15mSelected = true;
				ResetButtonStyles();
				Band15mButton.ForeColor = highlightColor;
				Band15mButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
				if (hasPrimaryFilter && anyFilterSelected)
				{
					FilteredTable = filterView.ToTable(true, new string[]
					{
						StringTable.GetMessage(24919),
						StringTable.GetMessage(76628),
						StringTable.GetMessage(76643)
					});
					FilteredTableReady = true;
				}
				else
				{
					FilteredTableReady = false;
				}
			}
			else
			{
				// Turning the band off falls back to the live part, then the combined part, when
				// those are active.
				anyFilterSelected = false;
				band15mSelected = false;
				rowFilterText = StringTable.GetMessage(17514);
				if (hasPrimaryFilter)
				{
					rowFilterText = primaryFilterText;
					if (extraOn)
					{
						rowFilterText = rowFilterText + StringTable.GetMessage(156102) + combinedFilter;
					}
				}
				else if (extraOn)
				{
					rowFilterText = combinedFilter;
				}
				filterView.RowFilter = rowFilterText;
				Band15mButton.ForeColor = activeColor;
				Band15mButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
				// This check is false here because anyFilterSelected was cleared above, so
				// FilteredTableReady ends false.
				if (hasPrimaryFilter && anyFilterSelected)
				{
					FilteredTable = filterView.ToTable(true, new string[]
					{
						StringTable.GetMessage(24919),
						StringTable.GetMessage(76628),
						StringTable.GetMessage(76643)
					});
					FilteredTableReady = true;
				}
				else
				{
					FilteredTableReady = false;
				}
			}
		}
	}
}
