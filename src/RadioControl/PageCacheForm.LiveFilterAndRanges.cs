namespace RadioControl
{
	public partial class PageCacheForm : System.Windows.Forms.Form
	{
		private void ToggleLiveFilter(object sender, System.EventArgs e)
		{
			try
			{
				string timeText;
				double timeValue;
				System.DateTime now = System.DateTime.UtcNow;
				timeText = now.ToString(StringTable.GetMessage(156093));
				timeValue = System.Convert.ToDouble(timeText);
				// The button's colour is the on/off state. If it is highlighted, the live filter
				// is on and this click turns it off.
				if (liveButton.ForeColor == highlightColor)
				{
					liveButton.ForeColor = activeColor;
					liveButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
					hasPrimaryFilter = false;
					FilteredTableReady = false;
					rowFilterText = StringTable.GetMessage(8502);
					// While a reset is requested, only the frequency filter applies, and
					// FilteredTable is not rebuilt.
					if (resetRequested)
					{
						FilteredTableReady = true;
						rowFilterText = frequencyFilter;
						filterView.RowFilter = rowFilterText;
						return;
					}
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
					filterView.RowFilter = rowFilterText;
					if (hasPrimaryFilter && anyFilterSelected)
					{
						// ToTable(true, ...) keeps only the distinct rows over these three
						// columns. This table is published only when a time filter and a range
						// filter are both active.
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
					liveButton.ForeColor = highlightColor;
					liveButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
					hasPrimaryFilter = true;
					// timeValue is read once per click, so the window does not move afterwards. It
					// is recomputed only the next time the live filter is switched on.
					primaryFilterText = StringTable.GetMessage(156113) + timeValue + StringTable.GetMessage(156140) + timeValue + StringTable.GetMessage(21220);
					rowFilterText = primaryFilterText;
					if (resetRequested)
					{
						FilteredTableReady = true;
						rowFilterText = rowFilterText + StringTable.GetMessage(156102) + frequencyFilter;
						filterView.RowFilter = rowFilterText;
						return;
					}
					if (anyFilterSelected)
					{
						// The filter order is time, then range, then the combined text filter.
						// Each part is joined with the same separator message.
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
			catch (System.Exception)
			{
			}
		}

		private void ResetFilters(object sender, System.EventArgs e)
		{
			// This clears the view with the same message that empties the text boxes and filter
			// strings below.
			filterView.RowFilter = StringTable.GetMessage(17514);
			hasPrimaryFilter = false;
			anyFilterSelected = false;
			extraOn = false;
			resetRequested = false;
			ResetButtonStyles();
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
			// Clear empties the existing table object, so any screen holding that reference sees
			// it empty. FilteredTable must already exist here, because this method has no catch.
			FilteredTable.Clear();
			FilteredTableReady = false;
		}

		private void ToggleFirstRange(object sender, System.EventArgs e)
		{
			// Choosing any range cancels the frequency filter and a pending reset.
			ClearFlags();
			frequencyFilter = StringTable.GetMessage(17514);
			resetRequested = false;
			FrequencyButton.ForeColor = activeColor;
			FrequencyButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			// The button's colour is the toggle state. If it is not highlighted, this click
			// selects the range.
			if (FilterButton03.ForeColor != highlightColor)
			{
				// The range runs from bandFrequency31 to bandFrequency32.
				bandRangeFilter = StringTable.GetMessage(156175) + bandFrequency31 + StringTable.GetMessage(156218) + bandFrequency32;
				rowFilterText = bandRangeFilter;
				if (hasPrimaryFilter)
				{
					// The range comes first, then the time filter, then the combined text filter.
					// The same order is used in the other range handlers.
					rowFilterText = rowFilterText + StringTable.GetMessage(156102) + primaryFilterText;
					if (extraOn)
					{
						rowFilterText = rowFilterText + StringTable.GetMessage(156102) + combinedFilter;
					}
				}
				else if (extraOn)
				{
					// The combined filter applies even without a time filter.
					rowFilterText = bandRangeFilter + StringTable.GetMessage(156102) + combinedFilter;
				}
				filterView.RowFilter = rowFilterText;
				anyFilterSelected = true;
				firstRangeOn = true;
				// ResetButtonStyles runs before this button is highlighted, so only one range
				// button shows as selected.
				ResetButtonStyles();
				FilterButton03.ForeColor = highlightColor;
				FilterButton03.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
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
				firstRangeOn = false;
				// With no time filter and no combined filter, the view returns to the cleared
				// state that ResetFilters uses.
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
				FilterButton03.ForeColor = activeColor;
				FilterButton03.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
				// anyFilterSelected was just cleared, so this ends with FilteredTableReady set to
				// false.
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

		private void ToggleSecondRange(object sender, System.EventArgs e)
		{
			ClearFlags();
			frequencyFilter = StringTable.GetMessage(17514);
			resetRequested = false;
			FrequencyButton.ForeColor = activeColor;
			FrequencyButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			// This follows the same pattern as ToggleFirstRange, with bounds bandFrequency29 to
			// bandFrequency30 and flag isBandSelected15.
			if (FilterButton04.ForeColor != highlightColor)
			{
				bandRangeFilter = StringTable.GetMessage(156175) + bandFrequency29 + StringTable.GetMessage(156218) + bandFrequency30;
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
				isBandSelected15 = true;
				ResetButtonStyles();
				FilterButton04.ForeColor = highlightColor;
				FilterButton04.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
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
				isBandSelected15 = false;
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
				FilterButton04.ForeColor = activeColor;
				FilterButton04.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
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

		private void ToggleThirdRange(object sender, System.EventArgs e)
		{
			ClearFlags();
			frequencyFilter = StringTable.GetMessage(17514);
			resetRequested = false;
			FrequencyButton.ForeColor = activeColor;
			FrequencyButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			// This follows the same pattern as ToggleFirstRange, with bounds bandFrequency27 to
			// bandFrequency28 and flag isBandSelected14.
			if (FilterButton05.ForeColor != highlightColor)
			{
				bandRangeFilter = StringTable.GetMessage(156175) + bandFrequency27 + StringTable.GetMessage(156218) + bandFrequency28;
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
				isBandSelected14 = true;
				ResetButtonStyles();
				FilterButton05.ForeColor = highlightColor;
				FilterButton05.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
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
				isBandSelected14 = false;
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
				FilterButton05.ForeColor = activeColor;
				FilterButton05.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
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
