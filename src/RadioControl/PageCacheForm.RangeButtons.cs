/*
 * Five click handlers switch a frequency-range row filter on filterView on or off, each tied to
 * one button and one Min/Max pair. Every handler takes the same path: it clears shared filter
 * fields and puts FrequencyButton back to its plain look, then reads the button's ForeColor to
 * choose a branch. Turning a range on builds rowFilterText from the range plus any primary and
 * combined filters. Turning it off rebuilds the text without the range. FilteredTableReady ends
 * true only after a range is turned on while hasPrimaryFilter holds, and every other click leaves
 * it false.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
  	public partial class PageCacheForm: Form
  	{
    	/// <summary>
    	/// Toggles the range7450To9300Min..range7450To9300Max filter, using Range7450To9300Button's ForeColor as the
    	/// on/off state. A highlighted button means the range is on, so a click turns it off. Any
    	/// other colour, including after ResetButtonStyles, means a click turns it on.
    	/// </summary>
    	private void OnRange7450To9300Click(object sender, EventArgs e)
    	{
      		// Every click, in either direction, starts by clearing these shared fields, so
      		// frequencyFilter and resetRequested from an earlier action never carry into the
      		// filter built below.
      		ClearFlags();
      		frequencyFilter = "";
      		resetRequested = false;
      		// FrequencyButton gets the unselected look (activeColor, Popup) on each click, the
      		// same pair a range button gets when it is switched off.
      		FrequencyButton.ForeColor = activeColor;
      		FrequencyButton.FlatStyle = FlatStyle.Popup;
      		if (Range7450To9300Button.ForeColor != highlightColor)
      		{
        		// The range clause is built from StringTable messages 156175 and 156218 placed
        		// around the Min and Max values, and is stored in bandRangeFilter, which each
        		// range handler overwrites with its own range.
        		bandRangeFilter = StringTable.GetMessage(156175) + range7450To9300Min + StringTable.GetMessage(156218) + range7450To9300Max;
        		rowFilterText = bandRangeFilter;
        		// The pieces join in the order range, primary, combined, each joined with message
        		// 156102; with both flags on the result is range+sep+primary+sep+combined, with
        		// extraOn only it is range+sep+combined, and with neither the range stands alone.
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
        		// Assigning RowFilter re-filters the view at once, so rowFilterText must be
        		// complete before this line.
        		filterView.RowFilter = rowFilterText;
        		anyFilterSelected = true;
        		range7450To9300Selected = true;
        		// ResetButtonStyles runs before the two lines below, so whatever it does to button
        		// styles comes first and this button still ends highlighted and Standard.
        		ResetButtonStyles();
        		Range7450To9300Button.ForeColor = highlightColor;
        		Range7450To9300Button.FlatStyle = FlatStyle.Standard;
        		// anyFilterSelected was just set true, so this test reduces to hasPrimaryFilter.
        		if (hasPrimaryFilter && anyFilterSelected)
        		{
            		// DataView.ToTable with distinct set to true copies only the rows that pass
            		// the current RowFilter, keeps the three named columns and drops rows that
            		// repeat across them.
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
        		// Switching off rebuilds the filter without the range: primary plus combined,
        		// primary alone, combined alone, or an empty string, which clears RowFilter so
        		// that all rows show.
        		anyFilterSelected = false;
        		range7450To9300Selected = false;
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
        		// Restoring activeColor means the next click on this button takes the on branch.
        		Range7450To9300Button.ForeColor = activeColor;
        		Range7450To9300Button.FlatStyle = FlatStyle.Popup;
        		// anyFilterSelected was cleared above, so this test fails, the off path ends with
        		// FilteredTableReady false, and FilteredTable is left as it was.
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
    	/// Toggles the band41mMin..band41mMax filter, keyed on Band41mButton's ForeColor and
    	/// tracked in band41mSelected. The steps match the other range handlers.
    	/// </summary>
    	private void OnBand41mClick(object sender, EventArgs e)
    	{
      		// The same shared state is reset here as in the other range handlers, and it happens
      		// before the ForeColor test, so it also applies when the band is switched off.
      		ClearFlags();
      		frequencyFilter = "";
      		resetRequested = false;
      		FrequencyButton.ForeColor = activeColor;
      		FrequencyButton.FlatStyle = FlatStyle.Popup;
      		if (Band41mButton.ForeColor != highlightColor)
      		{
        		// Turning this band on overwrites bandRangeFilter, so rowFilterText holds only
        		// this band's range clause and none from another handler.
        		bandRangeFilter = StringTable.GetMessage(156175) + band41mMin + StringTable.GetMessage(156218) + band41mMax;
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
        		// band41mSelected is written here, but the toggle is decided by Band41mButton's
        		// ForeColor, so the flag and the colour must change together to stay in step.
        		band41mSelected = true;
        		ResetButtonStyles();
        		Band41mButton.ForeColor = highlightColor;
        		Band41mButton.FlatStyle = FlatStyle.Standard;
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
        		// bandRangeFilter still holds this band's text after the flag is cleared, but the
        		// rebuilt filter below does not read it.
        		band41mSelected = false;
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
            		// With no primary filter, combinedFilter is used on its own, with no leading
            		// separator.
            		rowFilterText = combinedFilter;
        		}
        		filterView.RowFilter = rowFilterText;
        		Band41mButton.ForeColor = activeColor;
        		Band41mButton.FlatStyle = FlatStyle.Popup;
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
    	/// Toggles the band49mMin..band49mMax filter, keyed on Band49mButton's ForeColor and
    	/// tracked in band49mSelected. The steps match the other range handlers.
    	/// </summary>
    	private void OnBand49mClick(object sender, EventArgs e)
    	{
      		ClearFlags();
      		frequencyFilter = "";
      		resetRequested = false;
      		FrequencyButton.ForeColor = activeColor;
      		FrequencyButton.FlatStyle = FlatStyle.Popup;
      		if (Band49mButton.ForeColor != highlightColor)
      		{
        		bandRangeFilter = StringTable.GetMessage(156175) + band49mMin + StringTable.GetMessage(156218) + band49mMax;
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
        		// Example with hasPrimaryFilter false and extraOn true: rowFilterText becomes
        		// bandRangeFilter, then message 156102, then combinedFilter.
        		filterView.RowFilter = rowFilterText;
        		anyFilterSelected = true;
        		band49mSelected = true;
        		ResetButtonStyles();
        		Band49mButton.ForeColor = highlightColor;
        		Band49mButton.FlatStyle = FlatStyle.Standard;
        		if (hasPrimaryFilter && anyFilterSelected)
        		{
          			// FilteredTable is replaced by a fresh copy on each qualifying click; it is
          			// not merged with an earlier copy.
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
        		band49mSelected = false;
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
        		// RowFilter is assigned before the button is restyled, so a filter expression the
        		// view rejects would throw here and leave Band49mButton highlighted.
        		filterView.RowFilter = rowFilterText;
        		Band49mButton.ForeColor = activeColor;
        		Band49mButton.FlatStyle = FlatStyle.Popup;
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
    	/// Toggles the band60mMin..band60mMax filter, keyed on Band60mButton's ForeColor and
    	/// tracked in band60mSelected. The steps match the other range handlers.
    	/// </summary>
    	private void OnBand60mClick(object sender, EventArgs e)
    	{
      		ClearFlags();
      		frequencyFilter = "";
      		resetRequested = false;
      		FrequencyButton.ForeColor = activeColor;
      		FrequencyButton.FlatStyle = FlatStyle.Popup;
      		if (Band60mButton.ForeColor != highlightColor)
      		{
        		// band60mMin and band60mMax are joined into the text as they are, so their string
        		// form decides the exact wording of the clause.
        		bandRangeFilter = StringTable.GetMessage(156175) + band60mMin + StringTable.GetMessage(156218) + band60mMax;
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
        		band60mSelected = true;
        		ResetButtonStyles();
        		Band60mButton.ForeColor = highlightColor;
        		// highlightColor with Standard marks the on state; activeColor with Popup, set in
        		// the off branch, marks off.
        		Band60mButton.FlatStyle = FlatStyle.Standard;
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
        		band60mSelected = false;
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
        		// The view is re-filtered with the range removed before Band60mButton is restyled
        		// back to off.
        		filterView.RowFilter = rowFilterText;
        		Band60mButton.ForeColor = activeColor;
        		Band60mButton.FlatStyle = FlatStyle.Popup;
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
    	/// Toggles the range4000To4750Min..range4000To4750Max filter, keyed on Range4000To4750Button's ForeColor and
    	/// tracked in range4000To4750Selected. The steps match the other range handlers.
    	/// </summary>
    	private void OnRange4000To4750Click(object sender, EventArgs e)
    	{
      		ClearFlags();
      		frequencyFilter = "";
      		resetRequested = false;
      		FrequencyButton.ForeColor = activeColor;
      		FrequencyButton.FlatStyle = FlatStyle.Popup;
      		if (Range4000To4750Button.ForeColor != highlightColor)
      		{
        		// Same clause shape as the other handlers, with only the Min/Max pair changed.
        		bandRangeFilter = StringTable.GetMessage(156175) + range4000To4750Min + StringTable.GetMessage(156218) + range4000To4750Max;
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
        		range4000To4750Selected = true;
        		ResetButtonStyles();
        		Range4000To4750Button.ForeColor = highlightColor;
        		Range4000To4750Button.FlatStyle = FlatStyle.Standard;
        		if (hasPrimaryFilter && anyFilterSelected)
        		{
            		// Reached only when a primary filter exists, because anyFilterSelected is
            		// always true on this branch.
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
        		// anyFilterSelected is cleared here no matter which handler last set it.
        		anyFilterSelected = false;
        		range4000To4750Selected = false;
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
        		Range4000To4750Button.ForeColor = activeColor;
        		Range4000To4750Button.FlatStyle = FlatStyle.Popup;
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
