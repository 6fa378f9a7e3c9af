/*
 * Handles five band buttons on PageCacheForm, each a toggle that narrows the rows of filterView to
 * one band's range. Every handler first runs ClearFlags, empties frequencyFilter, drops a pending
 * reset and unhighlights FrequencyButton. It then checks its own button's ForeColor to decide
 * whether to turn the band on or off. Turning on builds a range clause from the band's min and max
 * and joins it with primaryFilterText and combinedFilter, as hasPrimaryFilter and extraOn ask.
 * Turning off rebuilds the filter from those two parts alone. Each path writes
 * filterView.RowFilter, updates the band flag and button style, and rebuilds FilteredTable or
 * clears FilteredTableReady.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class PageCacheForm : Form
	{
		/// <summary>
		/// Toggles the band between band16mMin and band16mMax. The button's own ForeColor
		/// is the only record of whether this band is on, so the highlight colour must stay in step
		/// with the filter.
		/// </summary>
		private void OnBand16mClick(object sender, EventArgs e)
		{
			// Every click starts from the same state. frequencyFilter is emptied and never added
			// to rowFilterText here, so choosing a band replaces a frequency filter rather than
			// combining with it.
			ClearFlags();
			frequencyFilter = "";
			resetRequested = false;
			// FrequencyButton goes back to activeColor and Popup, matching the emptied
			// frequencyFilter.
			FrequencyButton.ForeColor = activeColor;
			FrequencyButton.FlatStyle = FlatStyle.Popup;
			// Any ForeColor other than highlightColor counts as off, so this branch turns the band
			// on and the else branch turns it off.
			if (Band16mButton.ForeColor != highlightColor)
			{
				// The clause joins message 156175, band16mMin, message 156218 and band16mMax in
				// that order. Only this band's range goes into rowFilterText, so a range set
				// earlier by another band button is replaced, not added to.
				bandRangeFilter = StringTable.GetMessage(156175) + band16mMin + StringTable.GetMessage(156218) + band16mMax;
				rowFilterText = bandRangeFilter;
				// Parts are joined with message 156102 between each pair. With hasPrimaryFilter
				// and extraOn both true, the result is range, separator, primaryFilterText,
				// separator, combinedFilter. With neither, it is the range alone.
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
				// The view is filtered before the flags and styles change, so FilteredTable below
				// is built from the new row set.
				filterView.RowFilter = rowFilterText;
				anyFilterSelected = true;
				band16mSelected = true;
				// ResetButtonStyles runs before the highlight is written, so the highlight is the
				// last style set on Band16mButton.
				ResetButtonStyles();
				Band16mButton.ForeColor = highlightColor;
				Band16mButton.FlatStyle = FlatStyle.Standard;
				// anyFilterSelected was set true just above, so this test depends on
				// hasPrimaryFilter alone.
				if (hasPrimaryFilter && anyFilterSelected)
				{
					// ToTable with true keeps only distinct rows, limited to the three columns
					// named by messages 24919, 76628 and 76643, taken from the rows the new
					// RowFilter lets through.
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
				// Turning off clears both selection flags, and the rebuilt filter carries no band
				// range at all.
				anyFilterSelected = false;
				band16mSelected = false;
				// Starting from an empty string means that with neither hasPrimaryFilter nor
				// extraOn the RowFilter ends up empty, and a DataView with an empty RowFilter
				// shows every row.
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
				// ResetButtonStyles is not called on this path. Only this button returns to
				// activeColor and Popup, which makes the next click take the turn-on branch.
				Band16mButton.ForeColor = activeColor;
				Band16mButton.FlatStyle = FlatStyle.Popup;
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
		/// Same toggle as OnBand16mClick, for the band between band19mMin and
		/// band19mMax, tracked by Band19mButton and band19mSelected.
		/// </summary>
		private void OnBand19mClick(object sender, EventArgs e)
		{
			// The opening steps match OnBand16mClick: shared flags, frequencyFilter,
			// resetRequested and the FrequencyButton style are reset before the toggle is decided.
			ClearFlags();
			frequencyFilter = "";
			resetRequested = false;
			FrequencyButton.ForeColor = activeColor;
			FrequencyButton.FlatStyle = FlatStyle.Popup;
			// Band19mButton's ForeColor alone decides the direction: anything but highlightColor
			// turns the band on.
			if (Band19mButton.ForeColor != highlightColor)
			{
				// Built the same way as the 16m clause, from band19mMin and band19mMax.
				bandRangeFilter = StringTable.GetMessage(156175) + band19mMin + StringTable.GetMessage(156218) + band19mMax;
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
					// With extraOn but no primary filter, primaryFilterText is left out and the
					// result is the range, the separator, then combinedFilter.
					rowFilterText = bandRangeFilter + StringTable.GetMessage(156102) + combinedFilter;
				}
				filterView.RowFilter = rowFilterText;
				anyFilterSelected = true;
				band19mSelected = true;
				// The style reset must come before Band19mButton is highlighted, or the new
				// highlight could be overwritten.
				ResetButtonStyles();
				Band19mButton.ForeColor = highlightColor;
				Band19mButton.FlatStyle = FlatStyle.Standard;
				if (hasPrimaryFilter && anyFilterSelected)
				{
					// Reached only when hasPrimaryFilter is true, because anyFilterSelected was
					// set just above.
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
				band19mSelected = false;
				// The turn-off filter is rebuilt from nothing, so the previous band range in
				// rowFilterText is dropped, while bandRangeFilter keeps its last value.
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
					// With extraOn alone, combinedFilter becomes the whole filter and no separator
					// is added.
					rowFilterText = combinedFilter;
				}
				filterView.RowFilter = rowFilterText;
				// Restoring activeColor here is what marks the 19m band as off for the next click.
				Band19mButton.ForeColor = activeColor;
				Band19mButton.FlatStyle = FlatStyle.Popup;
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
		/// Same toggle for band22mMin to band22mMax, tracked by Band22mButton and
		/// band22mSelected.
		/// </summary>
		private void OnBand22mClick(object sender, EventArgs e)
		{
			ClearFlags();
			frequencyFilter = "";
			resetRequested = false;
			FrequencyButton.ForeColor = activeColor;
			FrequencyButton.FlatStyle = FlatStyle.Popup;
			// Band22mButton's ForeColor is compared with highlightColor to pick the turn-on or
			// turn-off path.
			if (Band22mButton.ForeColor != highlightColor)
			{
				// The range clause for this button uses band22mMin and band22mMax between the same
				// two message texts.
				bandRangeFilter = StringTable.GetMessage(156175) + band22mMin + StringTable.GetMessage(156218) + band22mMax;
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
				band22mSelected = true;
				// ResetButtonStyles runs before Band22mButton is highlighted, so the highlight is
				// the last style written to it.
				ResetButtonStyles();
				Band22mButton.ForeColor = highlightColor;
				Band22mButton.FlatStyle = FlatStyle.Standard;
				if (hasPrimaryFilter && anyFilterSelected)
				{
					// Rebuilt only when a primary filter is set; otherwise FilteredTableReady is
					// cleared below.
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
				band22mSelected = false;
				// Turning off rebuilds the filter from primaryFilterText and combinedFilter alone.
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
				// Only Band22mButton is restyled on this path; other buttons keep their current
				// look.
				Band22mButton.ForeColor = activeColor;
				Band22mButton.FlatStyle = FlatStyle.Popup;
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
		/// Same toggle for band25mMin to band25mMax, tracked by Band25mButton and
		/// band25mSelected.
		/// </summary>
		private void OnBand25mClick(object sender, EventArgs e)
		{
			ClearFlags();
			frequencyFilter = "";
			resetRequested = false;
			FrequencyButton.ForeColor = activeColor;
			FrequencyButton.FlatStyle = FlatStyle.Popup;
			// Band25mButton's ForeColor decides the direction, as in the other handlers.
			if (Band25mButton.ForeColor != highlightColor)
			{
				// The clause uses band25mMin and band25mMax in the same pattern as the other
				// bands.
				bandRangeFilter = StringTable.GetMessage(156175) + band25mMin + StringTable.GetMessage(156218) + band25mMax;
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
				// The filter is applied before the flags and styles are updated, as in the other
				// handlers.
				filterView.RowFilter = rowFilterText;
				anyFilterSelected = true;
				band25mSelected = true;
				// ResetButtonStyles comes before the highlight is set, so Band25mButton's own
				// highlight is kept.
				ResetButtonStyles();
				Band25mButton.ForeColor = highlightColor;
				Band25mButton.FlatStyle = FlatStyle.Standard;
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
				band25mSelected = false;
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
				// An empty rowFilterText here removes all filtering from the view.
				filterView.RowFilter = rowFilterText;
				Band25mButton.ForeColor = activeColor;
				Band25mButton.FlatStyle = FlatStyle.Popup;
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
		/// Same toggle for band31mMin to band31mMax, tracked by Band31mButton and
		/// band31mSelected.
		/// </summary>
		private void OnBand31mClick(object sender, EventArgs e)
		{
			ClearFlags();
			frequencyFilter = "";
			resetRequested = false;
			FrequencyButton.ForeColor = activeColor;
			FrequencyButton.FlatStyle = FlatStyle.Popup;
			// Band31mButton's ForeColor decides the direction, as in the other handlers.
			if (Band31mButton.ForeColor != highlightColor)
			{
				// The clause uses band31mMin and band31mMax in the same pattern as the other
				// bands.
				bandRangeFilter = StringTable.GetMessage(156175) + band31mMin + StringTable.GetMessage(156218) + band31mMax;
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
				band31mSelected = true;
				// ResetButtonStyles comes before the highlight is set, so Band31mButton's own
				// highlight is kept.
				ResetButtonStyles();
				Band31mButton.ForeColor = highlightColor;
				Band31mButton.FlatStyle = FlatStyle.Standard;
				if (hasPrimaryFilter && anyFilterSelected)
				{
					// The distinct three-column table comes from the rows left after the 31m range
					// and any primary or combined clauses.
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
				band31mSelected = false;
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
				// The filter is applied first, then Band31mButton returns to activeColor so that
				// the next click turns the band on again.
				filterView.RowFilter = rowFilterText;
				Band31mButton.ForeColor = activeColor;
				Band31mButton.FlatStyle = FlatStyle.Popup;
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
