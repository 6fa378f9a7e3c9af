/*
 * Moves the spectrum chart's vertical cursors so they mark the receive frequency and the passband
 * edges of the main and sub receivers. The method converts the filter width and shift values to
 * double. It then picks a formula by comparing the main mode string against StringTable entries
 * and writes X positions to cursors 0 to 2. The sub receiver then gets cursors 3 to 5 through a
 * similar mode lookup. Width and shift are divided by 1000 before being added to a center, and the
 * icomModel comparison chooses between filter-driven sub edges and mostly fixed offsets.
 */
namespace RadioControl {
    public partial class MainForm7 : System.Windows.Forms.Form {
        /// <summary>
        /// Returns nothing and only writes Position.X on chart cursors. Every other value it
        /// touches is a local, so no form field changes and it can be called again after any mode,
        /// filter or frequency change. A cursor that the matching branch does not write keeps its
        /// previous position.
        /// </summary>
        public void UpdateCursorPositions() {
            // band and subBand are read once into locals, so every comparison below sees the same
            // mode strings for the whole call.
            string band = vfoAMode;
            // All four conversions run before any cursor moves, so if one of them throws, every
            // marker stays where it was.
            double width = System.Convert.ToDouble(filterWidth);
            double shift = System.Convert.ToDouble(filterShift);
            double subShift = System.Convert.ToDouble(subFilterShift);
            double subWidth = System.Convert.ToDouble(subFilterWidth);
            string subBand = subBandName;
            // upperEdge and lowerEdge are assigned only in the one-sided branches and are reused
            // by the sub receiver, so a value means something only inside the branch that set it.
            double upperEdge;
            double lowerEdge;
            // center is a local copy, so the transverter offset shifts only the drawn markers and
            // never changes centerFrequency itself.
            double center = centerFrequency;
            if (transverterActive) {
                // transverterOffset is divided by 1000 and added, so the markers show the transverter
                // frequency. For example, transverterOffset 2500 moves the markers 2.5
                // display units. The same offset is applied to the sub-receiver center below.
                center = transverterOffset / 1000d + centerFrequency;
            }

            // Each test uses string ==, which is ordinal and case-sensitive, and this chain has no
            // else, so a mode matching no entry leaves cursors 0, 1 and 2 untouched. After the two
            // one-sided branches, most branches center the passband at center + shift/1000. The
            // 8370 branch ignores shift, and the 7260 and 11244 branches add -0.09 and +0.09 to
            // it.
            string mode = band;
            // Cursor 0 marks center and cursors 1 and 2 mark the passband edges. In this branch
            // the passband is centered at center + shift/1000 - 1.5, so with shift 0 it lies
            // entirely below center once width is under 3000.
            if (mode == StringTable.Get(7205))
            {
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[0]).Position.X = center;
                // lowerEdge holds the edge nearest center, which is the larger of the two values.
                // Example: shift 0 and width 2400 give lowerEdge = center - 1.5 + 1.2 = center -
                // 0.3, and cursor 1 goes to center - 2.7.
                lowerEdge = center + (shift / 1000 - 1.5) + 0.5 * width / 1000;
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[1]).Position.X = center + (shift / 1000 - 1.5) - 0.5 * width / 1000;
                // Once the passband has been shifted past center, cursor 2 is held at center -
                // 0.03 instead of crossing it; otherwise it sits 0.03 below the inner edge.
                // Example: shift 1500 and width 1000 give lowerEdge = center + 0.5, so cursor 2
                // goes to center - 0.03. With the values above it goes to center - 0.33.
                if (lowerEdge > center)
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[2]).Position.X = center - 0.03;
                else
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[2]).Position.X = lowerEdge - 0.03;
            }
            else if (mode == StringTable.Get(7439))
            {
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[0]).Position.X = center;
                // Mirror image of the branch above: the passband is centered at center +
                // shift/1000 + 1.5, and upperEdge is its edge nearest center, the smaller value.
                // Example: shift 0 and width 2400 give upperEdge = center + 0.3, and cursor 2 goes
                // to center + 2.7.
                upperEdge = center + (shift / 1000 + 1.5) - 0.5 * width / 1000;
                // Cursor 1 is held at center + 0.03 when the inner edge falls below center;
                // otherwise it is placed 0.03 above that edge. With the values above it lands at
                // center + 0.33.
                if (upperEdge < center)
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[1]).Position.X = center + 0.03;
                else
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[1]).Position.X = upperEdge + 0.03;
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[2]).Position.X = center + (shift / 1000 + 1.5) + 0.5 * width / 1000;
            }
            else if (mode == StringTable.Get(7230))
            {
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[0]).Position.X = center;
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[1]).Position.X = center + shift / 1000 - 0.5 * width / 1000;
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[2]).Position.X = center + shift / 1000 + 0.5 * width / 1000;
            }
            else if (mode == StringTable.Get(8370))
            {
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[0]).Position.X = center;
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[1]).Position.X = center - 0.5 * width / 1000;
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[2]).Position.X = center + 0.5 * width / 1000;
            }
            else if (mode == StringTable.Get(8365))
            {
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[0]).Position.X = center;
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[1]).Position.X = center + shift / 1000 - 0.5 * width / 1000;
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[2]).Position.X = center + shift / 1000 + 0.5 * width / 1000;
            }
            else if (mode == StringTable.Get(7260))
            {
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[0]).Position.X = center;
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[1]).Position.X = center + (shift / 1000 - 0.09) - 0.5 * width / 1000;
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[2]).Position.X = center + (shift / 1000 - 0.09) + 0.5 * width / 1000;
            }
            else if (mode == StringTable.Get(11235))
            {
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[0]).Position.X = center;
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[1]).Position.X = center + shift / 1000 - 0.5 * width / 1000;
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[2]).Position.X = center + shift / 1000 + 0.5 * width / 1000;
            }
            else if (mode == StringTable.Get(7253))
            {
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[0]).Position.X = center;
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[1]).Position.X = center + shift / 1000 - 0.5 * width / 1000;
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[2]).Position.X = center + shift / 1000 + 0.5 * width / 1000;
            }
            else if (mode == StringTable.Get(11257))
            {
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[0]).Position.X = center;
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[1]).Position.X = center + shift / 1000 - 0.5 * width / 1000;
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[2]).Position.X = center + shift / 1000 + 0.5 * width / 1000;
            }
            else if (mode == StringTable.Get(11244))
            {
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[0]).Position.X = center;
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[1]).Position.X = center + (shift / 1000 + 0.09) - 0.5 * width / 1000;
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[2]).Position.X = center + (shift / 1000 + 0.09) + 0.5 * width / 1000;
            }
            else if (mode == StringTable.Get(21357))
            {
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[0]).Position.X = center;
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[1]).Position.X = center + shift / 1000 - 0.5 * width / 1000;
                ((Mitov.PlotLab.DisplayCursor)chart.Cursors[2]).Position.X = center + shift / 1000 + 0.5 * width / 1000;
            }
            // Any model other than the one from StringTable.Get(20791) gets sub edges computed
            // from subShift and subWidth. That model gets the fixed offsets in the else branch.
            // Both sub chains also test 8375, which the main chain does not, and that case
            // subtracts subShift instead of adding it. Example: subShift 500 and subWidth 2000 put
            // cursors 4 and 5 at subCenter - 1.5 and subCenter + 0.5.
            if (icomModel != StringTable.Get(20791))
            {
                // subCenter comes from alternateCenterFrequency, not from center, so the sub
                // markers follow their own frequency independently of the main ones.
                double subCenter = alternateCenterFrequency;
                if (transverterActive) {
                    // The transverter offset is applied to the sub-receiver center as well, so both
                    // marker sets move together.
                    subCenter = transverterOffset / 1000d + alternateCenterFrequency;
                }
                // Cursors 3, 4 and 5 take the same formulas as cursors 0, 1 and 2, using
                // subCenter, subShift and subWidth. Unlike the main chain, this one ends in an
                // else. That else centers an unlisted mode on subCenter + subShift/1000 - 1.5 and
                // puts the edges subWidth/1000 either side, so subShift 0 and subWidth 2400 give
                // subCenter - 3.9 and subCenter + 0.9.
                string subMode = subBand;
                // Cursor 3 is set to subCenter in every sub branch of both chains, including both
                // final else cases.
                if (subMode == StringTable.Get(7205))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    // The sub-receiver adds (subShift - 1.5) the same way the main receiver adds
                    // (shift - 1.5), so a positive subShift moves this passband toward
                    // subCenter. For example, subShift 200 and subWidth 2400
                    // give lowerEdge = subCenter - 1.3 + 1.2 = subCenter - 0.1.
                    lowerEdge = subCenter + (subShift / 1000 - 1.5) + 0.5 * subWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter + (subShift / 1000 - 1.5) - 0.5 * subWidth / 1000;
                    // Same clamp as the main receiver: cursor 5 stops at subCenter - 0.03 once the
                    // inner edge passes subCenter. With the example in the comment above,
                    // lowerEdge is subCenter - 0.1, so cursor 5 goes to subCenter - 0.13 and
                    // cursor 4 to subCenter - 2.5.
                    if (lowerEdge > subCenter)
                        ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter - 0.03;
                    else
                        ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = lowerEdge - 0.03;
                }
                else if (subMode == StringTable.Get(7439))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    // Like the sub-receiver case above, this adds subShift the same way the main
                    // receiver does.
                    upperEdge = subCenter + (subShift / 1000 + 1.5) - 0.5 * subWidth / 1000;
                    // Cursor 4 stops at subCenter + 0.03 when the inner edge falls below
                    // subCenter. Example: subShift -2000 and subWidth 1000 give upperEdge =
                    // subCenter - 1.0, so cursor 4 goes to subCenter + 0.03 and cursor 5 to
                    // subCenter itself.
                    if (upperEdge < subCenter)
                        ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter + 0.03;
                    else
                        ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = upperEdge + 0.03;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter + (subShift / 1000 + 1.5) + 0.5 * subWidth / 1000;
                }
                else if (subMode == StringTable.Get(7230))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter + subShift / 1000 - 0.5 * subWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter + subShift / 1000 + 0.5 * subWidth / 1000;
                }
                else if (subMode == StringTable.Get(8370))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter - 0.5 * subWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter + 0.5 * subWidth / 1000;
                }
                else if (subMode == StringTable.Get(8365))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter + subShift / 1000 - 0.5 * subWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter + subShift / 1000 + 0.5 * subWidth / 1000;
                }
                else if (subMode == StringTable.Get(7260))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter + (subShift / 1000 - 0.09) - 0.5 * subWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter + (subShift / 1000 - 0.09) + 0.5 * subWidth / 1000;
                }
                else if (subMode == StringTable.Get(11235))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter + subShift / 1000 - 0.5 * subWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter + subShift / 1000 + 0.5 * subWidth / 1000;
                }
                else if (subMode == StringTable.Get(7253))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter + subShift / 1000 - 0.5 * subWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter + subShift / 1000 + 0.5 * subWidth / 1000;
                }
                else if (subMode == StringTable.Get(11257))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter + subShift / 1000 - 0.5 * subWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter + subShift / 1000 + 0.5 * subWidth / 1000;
                }
                else if (subMode == StringTable.Get(11244))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter + (subShift / 1000 + 0.09) - 0.5 * subWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter + (subShift / 1000 + 0.09) + 0.5 * subWidth / 1000;
                }
                else if (subMode == StringTable.Get(8375))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter - subShift / 1000 - 0.5 * subWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter - subShift / 1000 + 0.5 * subWidth / 1000;
                }
                else if (subMode == StringTable.Get(21357))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter + subShift / 1000 - 0.5 * subWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter + subShift / 1000 + 0.5 * subWidth / 1000;
                }
                else
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter + (subShift / 1000 - 1.5) - subWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter + (subShift / 1000 - 1.5) + subWidth / 1000;
                }
            }
            else
            {
                // In this branch only the 8375 case reads subShift and subWidth. Every other
                // listed mode places cursors 4 and 5 at fixed distances from subCenter: 0.2 and
                // 3.6 on one side, or 0.3, 5 or 6 on either side.
                double subCenter = alternateCenterFrequency;
                if (transverterActive) {
                    // The sub-receiver center takes the transverter offset here too, in the fixed-offset
                    // branch.
                    subCenter = transverterOffset / 1000d + alternateCenterFrequency;
                }
                // A mode that matches none of these cases moves only cursor 3, so cursors 4 and 5
                // keep whatever positions they had before.
                string subMode = subBand;
                // The first two cases put both sub edge cursors on one side of subCenter, below it
                // for 7205 and above it for 7439. The later 0.3 cases place one cursor each side.
                if (subMode == StringTable.Get(7205))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter - 0.2;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter - 3.6;
                }
                else if (subMode == StringTable.Get(7439))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter + 0.2;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter + 3.6;
                }
                else if (subMode == StringTable.Get(7230))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter + 0.3;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter - 0.3;
                }
                else if (subMode == StringTable.Get(8370))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter - 6d;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter + 6d;
                }
                else if (subMode == StringTable.Get(8365))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter - 5d;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter + 5d;
                }
                else if (subMode == StringTable.Get(7260))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter + 0.3;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter - 0.3;
                }
                else if (subMode == StringTable.Get(11235))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter + 0.3;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter - 0.3;
                }
                else if (subMode == StringTable.Get(7253))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter + 0.3;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter - 0.3;
                }
                else if (subMode == StringTable.Get(11257))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter + 0.3;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter - 0.3;
                }
                else if (subMode == StringTable.Get(11244))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter + 0.3;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter - 0.3;
                }
                else if (subMode == StringTable.Get(8375))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter - subShift / 1000 - 0.5 * subWidth / 1000;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter - subShift / 1000 + 0.5 * subWidth / 1000;
                }
                else if (subMode == StringTable.Get(21357))
                {
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[4]).Position.X = subCenter - 6d;
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[5]).Position.X = subCenter + 6d;
                }
                else
                    ((Mitov.PlotLab.DisplayCursor)chart.Cursors[3]).Position.X = subCenter;
            }
        }
    }
}
