using System;
using System.Windows.Forms;

namespace RadioControl
{
  	public partial class PageCacheForm: Form
  	{
    	/// <summary>
    	/// Toggles the RangeTwoMin..RangeTwoMax filter, using FilterButton02's ForeColor as the
    	/// on/off state. A highlighted button means the range is on, so a click turns it off. Any
    	/// other colour, including after ResetButtonStyles, means a click turns it on.
    	/// </summary>
    	private void OnRangeOneClick(object sender, EventArgs e)
    	{
      		// A range click replaces any typed frequency filter. That filter text and its button's
      		// look are cleared before the range is applied.
      		ClearFlags();
      		frequencyFilter = "";
      		resetRequested = false;
      		FrequencyButton.ForeColor = activeColor;
      		FrequencyButton.FlatStyle = FlatStyle.Popup;
      		if (FilterButton02.ForeColor != highlightColor)
      		{
        		// The band range goes first, then the primary filter, then combinedFilter. Each
        		// part is joined by message 156102. Only the parts whose flags are set are added.
        		bandRangeFilter = StringTable.GetMessage(156175) + RangeTwoMin + StringTable.GetMessage(156218) + RangeTwoMax;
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
            		// With only the extra filter on, the primary filter is skipped and the band
            		// range joins combinedFilter directly.
            		rowFilterText = bandRangeFilter + StringTable.GetMessage(156102) + combinedFilter;
        		}
        		// Setting RowFilter re-filters the view at once, so the flags set below do not
        		// change which rows are shown.
        		filterView.RowFilter = rowFilterText;
        		anyFilterSelected = true;
        		isBandSelected08 = true;
        		// Every button's style is reset before this one is highlighted, so only the chosen
        		// range looks selected. Reversing the order would clear this button's highlight
        		// too.
        		ResetButtonStyles();
        		FilterButton02.ForeColor = highlightColor;
        		FilterButton02.FlatStyle = FlatStyle.Standard;
        		// anyFilterSelected was just set, so the table is published only when a primary
        		// filter is active.
        		if (hasPrimaryFilter && anyFilterSelected)
        		{
            		// The rows are reduced to the distinct combinations of these three columns, so
            		// repeated entries appear once.
            		FilteredTable = filterView.ToTable(true, new string[3] {StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643)});
            		FilteredTableReady = true;
        		}
        		else
        		{
          			// Without a primary filter, FilteredTable keeps its old contents but is marked
          			// as not current.
          			FilteredTableReady = false;
        		}
      		}
      		else
      		{
        		// Turning the range off drops only the band part. Any primary and extra filters
        		// are rebuilt without it.
        		anyFilterSelected = false;
        		isBandSelected08 = false;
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
            		// With only the extra filter on, combinedFilter alone becomes the row filter.
            		// With neither filter on, the filter stays cleared and the view shows every
            		// row.
            		rowFilterText = combinedFilter;
        		}
        		filterView.RowFilter = rowFilterText;
        		// The button returns to the unselected look, so the next click turns this range on
        		// again.
        		FilterButton02.ForeColor = activeColor;
        		FilterButton02.FlatStyle = FlatStyle.Popup;
        		if (hasPrimaryFilter && anyFilterSelected)
        		{
            		FilteredTable = filterView.ToTable(true, new string[3] {StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643)});
            		FilteredTableReady = true;
        		}
        		else
        		{
          			FilteredTableReady = false;
        		}
      		}
    	}
    	/// <summary>
    	/// Toggles the RangeFiveMin..RangeFiveMax filter, keyed on FilterButton12's ForeColor and
    	/// tracked in isBandSelected07. The steps match the other range handlers.
    	/// </summary>
    	private void OnRangeFiveClick(object sender, EventArgs e)
    	{
      		ClearFlags();
      		frequencyFilter = "";
      		resetRequested = false;
      		FrequencyButton.ForeColor = activeColor;
      		FrequencyButton.FlatStyle = FlatStyle.Popup;
      		if (FilterButton12.ForeColor != highlightColor)
      		{
        		bandRangeFilter = StringTable.GetMessage(156175) + RangeFiveMin + StringTable.GetMessage(156218) + RangeFiveMax;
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
        		isBandSelected07 = true;
        		// Resetting must come before the highlight below, or that highlight would be
        		// cleared.
        		ResetButtonStyles();
        		FilterButton12.ForeColor = highlightColor;
        		FilterButton12.FlatStyle = FlatStyle.Standard;
        		if (hasPrimaryFilter && anyFilterSelected)
        		{
          			FilteredTable = filterView.ToTable(true, new string[3] {StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643)});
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
        		isBandSelected07 = false;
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
        		FilterButton12.ForeColor = activeColor;
        		FilterButton12.FlatStyle = FlatStyle.Popup;
        		if (hasPrimaryFilter && anyFilterSelected)
        		{
            		FilteredTable = filterView.ToTable(true, new string[3] {StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643)});
            		FilteredTableReady = true;
        		}
        		else
        		{
          			FilteredTableReady = false;
        		}
      		}
    	}
    	/// <summary>
    	/// Toggles the RangeThreeMin..RangeThreeMax filter, keyed on FilterButton07's ForeColor and
    	/// tracked in isBandSelected06. The steps match the other range handlers.
    	/// </summary>
    	private void OnRangeThreeClick(object sender, EventArgs e)
    	{
      		ClearFlags();
      		frequencyFilter = "";
      		resetRequested = false;
      		FrequencyButton.ForeColor = activeColor;
      		FrequencyButton.FlatStyle = FlatStyle.Popup;
      		if (FilterButton07.ForeColor != highlightColor)
      		{
        		bandRangeFilter = StringTable.GetMessage(156175) + RangeThreeMin + StringTable.GetMessage(156218) + RangeThreeMax;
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
        		isBandSelected06 = true;
        		// Resetting must come before the highlight below, or that highlight would be
        		// cleared.
        		ResetButtonStyles();
        		FilterButton07.ForeColor = highlightColor;
        		FilterButton07.FlatStyle = FlatStyle.Standard;
        		if (hasPrimaryFilter && anyFilterSelected)
        		{
          			FilteredTable = filterView.ToTable(true, new string[3] {StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643)});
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
        		isBandSelected06 = false;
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
        		FilterButton07.ForeColor = activeColor;
        		FilterButton07.FlatStyle = FlatStyle.Popup;
        		if (hasPrimaryFilter && anyFilterSelected)
        		{
            		FilteredTable = filterView.ToTable(true, new string[3] {StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643)});
            		FilteredTableReady = true;
        		}
        		else
        		{
          			FilteredTableReady = false;
        		}
      		}
    	}
    	/// <summary>
    	/// Toggles the RangeFourMin..RangeFourMax filter, keyed on FilterButton09's ForeColor and
    	/// tracked in isBandSelected05. The steps match the other range handlers.
    	/// </summary>
    	private void OnRangeFourClick(object sender, EventArgs e)
    	{
      		ClearFlags();
      		frequencyFilter = "";
      		resetRequested = false;
      		FrequencyButton.ForeColor = activeColor;
      		FrequencyButton.FlatStyle = FlatStyle.Popup;
      		if (FilterButton09.ForeColor != highlightColor)
      		{
        		bandRangeFilter = StringTable.GetMessage(156175) + RangeFourMin + StringTable.GetMessage(156218) + RangeFourMax;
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
        		isBandSelected05 = true;
        		// Resetting must come before the highlight below, or that highlight would be
        		// cleared.
        		ResetButtonStyles();
        		FilterButton09.ForeColor = highlightColor;
        		FilterButton09.FlatStyle = FlatStyle.Standard;
        		if (hasPrimaryFilter && anyFilterSelected)
        		{
          			FilteredTable = filterView.ToTable(true, new string[3] {StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643)});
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
        		isBandSelected05 = false;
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
        		FilterButton09.ForeColor = activeColor;
        		FilterButton09.FlatStyle = FlatStyle.Popup;
        		if (hasPrimaryFilter && anyFilterSelected)
        		{
            		FilteredTable = filterView.ToTable(true, new string[3] {StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643)});
            		FilteredTableReady = true;
        		}
        		else
        		{
          			FilteredTableReady = false;
        		}
      		}
    	}
    	/// <summary>
    	/// Toggles the RangeOneMin..RangeOneMax filter, keyed on FilterButton01's ForeColor and
    	/// tracked in isBandSelected04. The steps match the other range handlers.
    	/// </summary>
    	private void OnRangeOneResetClick(object sender, EventArgs e)
    	{
      		ClearFlags();
      		frequencyFilter = "";
      		resetRequested = false;
      		FrequencyButton.ForeColor = activeColor;
      		FrequencyButton.FlatStyle = FlatStyle.Popup;
      		if (FilterButton01.ForeColor != highlightColor)
      		{
        		bandRangeFilter = StringTable.GetMessage(156175) + RangeOneMin + StringTable.GetMessage(156218) + RangeOneMax;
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
        		isBandSelected04 = true;
        		// Resetting must come before the highlight below, or that highlight would be
        		// cleared.
        		ResetButtonStyles();
        		FilterButton01.ForeColor = highlightColor;
        		FilterButton01.FlatStyle = FlatStyle.Standard;
        		if (hasPrimaryFilter && anyFilterSelected)
        		{
            		FilteredTable = filterView.ToTable(true, new string[3] {StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643)});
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
        		isBandSelected04 = false;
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
        		FilterButton01.ForeColor = activeColor;
        		FilterButton01.FlatStyle = FlatStyle.Popup;
        		if (hasPrimaryFilter && anyFilterSelected)
        		{
            		FilteredTable = filterView.ToTable(true, new string[3] {StringTable.GetMessage(24919), StringTable.GetMessage(76628), StringTable.GetMessage(76643)});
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
