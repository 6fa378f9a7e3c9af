/*
 * Places six vertical cursors on SpectrumDisplay along its X axis: cursors 0 to 2 mark a main
 * center and two edges, and cursors 3 to 5 mark a second center and its edges. PositionCursors
 * reads form fields holding a mode string, a width and an offset for each set, and divides the
 * numbers by 1000. It picks the edge formulas by comparing each mode with StringTable entries.
 * When boundsEnabled is set, both centers are shifted by currentTimeMs / 1000, and any exception
 * is swallowed.
 */
using System;
using System.Windows.Forms;
using Mitov.PlotLab;

namespace RadioControl;

public partial class MainForm : Form
{
    /// <summary>
    /// Recomputes every cursor position from the current field values; it returns nothing and keeps
    /// nothing between calls.
    /// </summary>
    public void PositionCursors()
    {
        // Only the X of the cursor's Position is written. An index beyond the Cursors collection,
        // or an element that is not a DisplayCursor, throws and ends the whole method through the
        // catch.
        void SetCursor(int index, double x) => ((DisplayCursor)SpectrumDisplay.Cursors[index]).Position.X = x;

        try
        {
            string mode = filterText;
            // All four conversions run before any cursor moves, so a value that fails to convert
            // leaves every cursor unchanged.
            double width = Convert.ToDouble(firmwareVersion);
            double offset = Convert.ToDouble(fileNameTemplate);
            double subOffset = Convert.ToDouble(notes);
            double subWidth = Convert.ToDouble(lastErrorText);
            string subMode = levelText;
            double step;

            // Widths are halved so each pair of edges sits symmetrically around its midpoint. For
            // example, width 2400 gives halfWidth 1.2 and offset 1500 gives shift 1.5.
            double shift = offset / 1000d;
            double halfWidth = 0.5 * width / 1000d;
            double subShift = subOffset / 1000d;
            double subHalfWidth = 0.5 * subWidth / 1000d;

            double center = centerFrequency2;
            if (boundsEnabled)
            {
                center = currentTimeMs / 1000d + centerFrequency2;
            }

            // With shift 1.5 and halfWidth 1.2, shift - 1.5 is 0, so cursor 1 lands at center -
            // 1.2 and upperEdge at center + 1.2. Because that is above center, cursor 2 goes to
            // center - step instead of upperEdge - step.
            if (mode == StringTable.Get(7205))
            {
                SetCursor(0, center);
                double upperEdge = center + (shift - 1.5) + halfWidth;
                SetCursor(1, center + (shift - 1.5) - halfWidth);
                step = GetTickStep();
                SetCursor(2, upperEdge > center ? center - step : upperEdge - step);
            }
            else if (mode == StringTable.Get(7439))
            {
                SetCursor(0, center);
                // This mirrors the branch above: the band sits at shift + 1.5 and cursor 2 takes
                // its upper edge. Cursor 1 is placed one tick step past the lower edge, or at
                // center + step when that edge is below center.
                double lowerEdge = center + (shift + 1.5) - halfWidth;
                SetCursor(2, center + (shift + 1.5) + halfWidth);
                step = GetTickStep();
                SetCursor(1, lowerEdge < center ? center + step : lowerEdge + step);
            }
            else if (mode == StringTable.Get(7230) || mode == StringTable.Get(8365) || mode == StringTable.Get(11235)
                || mode == StringTable.Get(7253) || mode == StringTable.Get(11257))
            {
                SetCursor(0, center);
                SetCursor(1, center + shift - halfWidth);
                SetCursor(2, center + shift + halfWidth);
            }
            else if (mode == StringTable.Get(8370) || mode == StringTable.Get(42783) || mode == StringTable.Get(21357))
            {
                // These modes ignore the offset and put the edges halfWidth either side of center.
                SetCursor(0, center);
                SetCursor(1, center - halfWidth);
                SetCursor(2, center + halfWidth);
            }
            else if (mode == StringTable.Get(7260))
            {
                SetCursor(0, center);
                // The fixed 0.09 is subtracted from shift here and added in the next branch. A
                // mode that matches none of the branches leaves cursors 0 to 2 where they were.
                SetCursor(1, center + (shift - 0.09) - halfWidth);
                SetCursor(2, center + (shift - 0.09) + halfWidth);
            }
            else if (mode == StringTable.Get(11244))
            {
                SetCursor(0, center);
                SetCursor(1, center + (shift + 0.09) - halfWidth);
                SetCursor(2, center + (shift + 0.09) + halfWidth);
            }

            double subCenter = noiseFloor;
            if (boundsEnabled)
            {
                subCenter = currentTimeMs / 1000d + noiseFloor;
            }

            // This comparison selects between two formula sets for cursors 3 to 5. The else set
            // uses fixed offsets and ignores subWidth and subOffset, except for mode 8375.
            if (captionText != StringTable.Get(20791))
            {
                if (subMode == StringTable.Get(7205))
                {
                    SetCursor(3, subCenter);
                    // Here subShift is subtracted. With subShift 0 and subHalfWidth 1.2, cursor 4
                    // lands at subCenter - 2.7 and upperEdge at subCenter - 0.3. Because that is
                    // below subCenter, cursor 5 goes to upperEdge - step.
                    double upperEdge = subCenter - (subShift + 1.5) + subHalfWidth;
                    SetCursor(4, subCenter - (subShift + 1.5) - subHalfWidth);
                    step = GetTickStep();
                    SetCursor(5, upperEdge > subCenter ? subCenter - step : upperEdge - step);
                }
                else if (subMode == StringTable.Get(7439))
                {
                    SetCursor(3, subCenter);
                    double lowerEdge = subCenter + (subShift + 1.5) - subHalfWidth;
                    step = GetTickStep();
                    SetCursor(4, lowerEdge < subCenter ? subCenter + step : lowerEdge + step);
                    SetCursor(5, subCenter + (subShift + 1.5) + subHalfWidth);
                }
                else if (subMode == StringTable.Get(7230) || subMode == StringTable.Get(8365) || subMode == StringTable.Get(11235)
                    || subMode == StringTable.Get(7253) || subMode == StringTable.Get(11257))
                {
                    SetCursor(3, subCenter);
                    SetCursor(4, subCenter + subShift - subHalfWidth);
                    SetCursor(5, subCenter + subShift + subHalfWidth);
                }
                else if (subMode == StringTable.Get(8370) || subMode == StringTable.Get(42783) || subMode == StringTable.Get(21357))
                {
                    SetCursor(3, subCenter);
                    // These modes use a fixed distance of 6 on each side of subCenter rather than
                    // subHalfWidth.
                    SetCursor(4, subCenter - 6d);
                    SetCursor(5, subCenter + 6d);
                }
                else if (subMode == StringTable.Get(7260))
                {
                    SetCursor(3, subCenter);
                    SetCursor(4, subCenter + (subShift - 0.09) - subHalfWidth);
                    SetCursor(5, subCenter + (subShift - 0.09) + subHalfWidth);
                }
                else if (subMode == StringTable.Get(11244))
                {
                    SetCursor(3, subCenter);
                    SetCursor(4, subCenter + (subShift + 0.09) - subHalfWidth);
                    SetCursor(5, subCenter + (subShift + 0.09) + subHalfWidth);
                }
                else if (subMode == StringTable.Get(8375))
                {
                    SetCursor(3, subCenter);
                    // Mode 8375 has a branch only for cursors 3 to 5; it places the edges around
                    // subCenter - subShift.
                    SetCursor(4, subCenter - subShift - subHalfWidth);
                    SetCursor(5, subCenter - subShift + subHalfWidth);
                }
                else
                {
                    // An unmatched mode moves only cursor 3, so cursors 4 and 5 keep their earlier
                    // positions.
                    SetCursor(3, subCenter);
                }
            }
            else
            {
                if (subMode == StringTable.Get(7205))
                {
                    SetCursor(3, subCenter);
                    SetCursor(4, subCenter - 0.2);
                    SetCursor(5, subCenter - 3.6);
                }
                else if (subMode == StringTable.Get(7439))
                {
                    SetCursor(3, subCenter);
                    SetCursor(4, subCenter + 0.2);
                    SetCursor(5, subCenter + 3.6);
                }
                else if (subMode == StringTable.Get(7230) || subMode == StringTable.Get(7260) || subMode == StringTable.Get(11235)
                    || subMode == StringTable.Get(7253) || subMode == StringTable.Get(11257) || subMode == StringTable.Get(11244))
                {
                    SetCursor(3, subCenter);
                    // Cursor 4 goes above subCenter and cursor 5 below it, the reverse of the
                    // other branches in this set.
                    SetCursor(4, subCenter + 0.3);
                    SetCursor(5, subCenter - 0.3);
                }
                else if (subMode == StringTable.Get(8370) || subMode == StringTable.Get(21357))
                {
                    SetCursor(3, subCenter);
                    SetCursor(4, subCenter - 6d);
                    SetCursor(5, subCenter + 6d);
                }
                else if (subMode == StringTable.Get(8365))
                {
                    SetCursor(3, subCenter);
                    // Mode 8365 gets its own fixed distance of 5 here, while the first set groups
                    // it with the shifted-band modes.
                    SetCursor(4, subCenter - 5d);
                    SetCursor(5, subCenter + 5d);
                }
                else if (subMode == StringTable.Get(8375))
                {
                    SetCursor(3, subCenter);
                    SetCursor(4, subCenter - subShift - subHalfWidth);
                    SetCursor(5, subCenter - subShift + subHalfWidth);
                }
                else
                {
                    SetCursor(3, subCenter);
                }
            }
        }
        catch (Exception)
        {
        }
    }
}
