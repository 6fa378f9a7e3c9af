using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class PageCacheForm : Form
	{
		/// <summary>
		/// Toggles the band between bandFrequency25 and bandFrequency26. The button's own ForeColor
		/// is the only record of whether this band is on, so the highlight colour must stay in step
		/// with the filter.
		/// </summary>
		private void OnFirstFilterClick(object sender, EventArgs e)
		{
			// Any band click drops a typed frequency filter and a pending reset, and shows
			// FrequencyButton as inactive, whichever way the toggle goes.
			ClearFlags();
			frequencyFilter = "";
			resetRequested = false;
			FrequencyButton.ForeColor = activeColor;
			FrequencyButton.FlatStyle = FlatStyle.Popup;
			// A button not drawn in highlightColor counts as off, so this click turns the band on.
			if (FilterButton06.ForeColor != highlightColor)
			{
				// The band range always comes first. Primary and extra filters are appended after
				// it with the same joining text from message 156102.
				bandRangeFilter = StringTable.GetMessage(156175) + bandFrequency25 + StringTable.GetMessage(156218) + bandFrequency26;
				rowFilterText = bandRangeFilter;
				if (hasPrimaryFilter)
				{
					// The extra filter is appended only when a primary filter is also set. The
					// else-if below covers the case with no primary filter, so the extra filter
					// appears at most once.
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
				// DataView applies the expression as soon as RowFilter is set, and a malformed
				// expression throws here, before any flags change.
				filterView.RowFilter = rowFilterText;
				anyFilterSelected = true;
				firstFilterApplied = true;
				// ResetButtonStyles runs before the highlight is written, so the highlight is the
				// last style set on FilterButton06.
				ResetButtonStyles();
				FilterButton06.ForeColor = highlightColor;
				FilterButton06.FlatStyle = FlatStyle.Standard;
				if (hasPrimaryFilter && anyFilterSelected)
				{
					// Without a primary filter, no table is published, even with a band on. The
					// first argument, true, keeps only distinct rows over the three columns, in
					// the view's current sort order.
					FilteredTable = filterView.ToTable(true, new string[3] { StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643) });
					FilteredTableReady = true;
				}
				else
				{
					FilteredTableReady = false;
				}
			}
			else
			{
				// Turning the band off clears only this button's flag and style. Other band
				// buttons keep whatever style they already have.
				anyFilterSelected = false;
				firstFilterApplied = false;
				// With no primary filter and no extra filter, RowFilter ends up as the empty
				// string, which makes the view show every row.
				rowFilterText = "";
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
				FilterButton06.ForeColor = activeColor;
				FilterButton06.FlatStyle = FlatStyle.Popup;
				if (hasPrimaryFilter && anyFilterSelected)
				{
					FilteredTable = filterView.ToTable(true, new string[3] { StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643) });
					FilteredTableReady = true;
				}
				else
				{
					FilteredTableReady = false;
				}
			}
		}

		/// <summary>
		/// Same toggle as OnFirstFilterClick, for the band between bandFrequency23 and
		/// bandFrequency24, tracked by FilterButton08 and isBandSelected12.
		/// </summary>
		private void OnSecondFilterClick(object sender, EventArgs e)
		{
			ClearFlags();
			frequencyFilter = "";
			resetRequested = false;
			FrequencyButton.ForeColor = activeColor;
			FrequencyButton.FlatStyle = FlatStyle.Popup;
			if (FilterButton08.ForeColor != highlightColor)
			{
				bandRangeFilter = StringTable.GetMessage(156175) + bandFrequency23 + StringTable.GetMessage(156218) + bandFrequency24;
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
				isBandSelected12 = true;
				// The style reset must come before FilterButton08 is highlighted, or the new
				// highlight could be overwritten.
				ResetButtonStyles();
				FilterButton08.ForeColor = highlightColor;
				FilterButton08.FlatStyle = FlatStyle.Standard;
				if (hasPrimaryFilter && anyFilterSelected)
				{
					FilteredTable = filterView.ToTable(true, new string[3] { StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643) });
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
				isBandSelected12 = false;
				rowFilterText = "";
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
				FilterButton08.ForeColor = activeColor;
				FilterButton08.FlatStyle = FlatStyle.Popup;
				if (hasPrimaryFilter && anyFilterSelected)
				{
					FilteredTable = filterView.ToTable(true, new string[3] { StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643) });
					FilteredTableReady = true;
				}
				else
				{
					FilteredTableReady = false;
				}
			}
		}

		/// <summary>
		/// Same toggle for bandFrequency21 to bandFrequency22, tracked by FilterButton10 and
		/// isBandSelected11.
		/// </summary>
		private void OnThirdFilterClick(object sender, EventArgs e)
		{
			ClearFlags();
			frequencyFilter = "";
			resetRequested = false;
			FrequencyButton.ForeColor = activeColor;
			FrequencyButton.FlatStyle = FlatStyle.Popup;
			if (FilterButton10.ForeColor != highlightColor)
			{
				bandRangeFilter = StringTable.GetMessage(156175) + bandFrequency21 + StringTable.GetMessage(156218) + bandFrequency22;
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
				isBandSelected11 = true;
				ResetButtonStyles();
				FilterButton10.ForeColor = highlightColor;
				FilterButton10.FlatStyle = FlatStyle.Standard;
				if (hasPrimaryFilter && anyFilterSelected)
				{
					FilteredTable = filterView.ToTable(true, new string[3] { StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643) });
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
				isBandSelected11 = false;
				rowFilterText = "";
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
				FilterButton10.ForeColor = activeColor;
				FilterButton10.FlatStyle = FlatStyle.Popup;
				if (hasPrimaryFilter && anyFilterSelected)
				{
					FilteredTable = filterView.ToTable(true, new string[3] { StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643) });
					FilteredTableReady = true;
				}
				else
				{
					FilteredTableReady = false;
				}
			}
		}

		/// <summary>
		/// Same toggle for bandFrequency19 to bandFrequency20, tracked by FilterButton11 and
		/// fourthFilterApplied.
		/// </summary>
		private void OnFourthFilterClick(object sender, EventArgs e)
		{
			ClearFlags();
			frequencyFilter = "";
			resetRequested = false;
			FrequencyButton.ForeColor = activeColor;
			FrequencyButton.FlatStyle = FlatStyle.Popup;
			if (FilterButton11.ForeColor != highlightColor)
			{
				bandRangeFilter = StringTable.GetMessage(156175) + bandFrequency19 + StringTable.GetMessage(156218) + bandFrequency20;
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
				fourthFilterApplied = true;
				ResetButtonStyles();
				FilterButton11.ForeColor = highlightColor;
				FilterButton11.FlatStyle = FlatStyle.Standard;
				if (hasPrimaryFilter && anyFilterSelected)
				{
					FilteredTable = filterView.ToTable(true, new string[3] { StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643) });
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
				fourthFilterApplied = false;
				rowFilterText = "";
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
				FilterButton11.ForeColor = activeColor;
				FilterButton11.FlatStyle = FlatStyle.Popup;
				if (hasPrimaryFilter && anyFilterSelected)
				{
					FilteredTable = filterView.ToTable(true, new string[3] { StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643) });
					FilteredTableReady = true;
				}
				else
				{
					FilteredTableReady = false;
				}
			}
		}

		/// <summary>
		/// Same toggle for bandFrequency17 to bandFrequency18, tracked by FilterButton13 and
		/// fifthFilterApplied.
		/// </summary>
		private void OnFifthFilterClick(object sender, EventArgs e)
		{
			ClearFlags();
			frequencyFilter = "";
			resetRequested = false;
			FrequencyButton.ForeColor = activeColor;
			FrequencyButton.FlatStyle = FlatStyle.Popup;
			// As in the other handlers, this button's colour decides whether the click turns the
			// band on or off.
			if (FilterButton13.ForeColor != highlightColor)
			{
				bandRangeFilter = StringTable.GetMessage(156175) + bandFrequency17 + StringTable.GetMessage(156218) + bandFrequency18;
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
				fifthFilterApplied = true;
				ResetButtonStyles();
				FilterButton13.ForeColor = highlightColor;
				FilterButton13.FlatStyle = FlatStyle.Standard;
				if (hasPrimaryFilter && anyFilterSelected)
				{
					FilteredTable = filterView.ToTable(true, new string[3] { StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643) });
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
				fifthFilterApplied = false;
				rowFilterText = "";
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
				FilterButton13.ForeColor = activeColor;
				FilterButton13.FlatStyle = FlatStyle.Popup;
				if (hasPrimaryFilter && anyFilterSelected)
				{
					FilteredTable = filterView.ToTable(true, new string[3] { StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643) });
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
