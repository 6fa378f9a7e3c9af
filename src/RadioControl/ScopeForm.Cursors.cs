/*
 * Moves the six vertical cursors of spectrumScope so they mark the centre and passband edges of
 * two receivers. Cursors 0 to 2 belong to the first receiver and cursors 3 to 5 to the second.
 * PositionCursors reads the mode, filter width and shift fields when it is called, scales widths
 * and shifts by 1000 onto the scope's frequency axis, and picks a formula for each mode string.
 * Sideband modes move the passband 1.5 to one side and keep its inner edge at least 0.03 from the
 * centre. The Cursors collection must hold at least six DisplayCursor entries, because every
 * branch indexes and casts them directly.
 */
using System;
using System.Windows.Forms;
using Mitov.PlotLab;

namespace RadioControl
{
    public partial class ScopeForm : Form
    {
        

        /// <summary>
        /// Returns nothing and only writes Position.X on existing cursors. The fields are read at
        /// call time, so the markers reflect width, shift, mode or frequency changes only after
        /// this method runs again.
        /// </summary>
        public void PositionCursors()
        {
            // modeWidth holds vfoAMode, the first receiver's mode string, and it alone chooses the
            // case in the first switch.
            string modeWidth = this.vfoAMode;
            // widthFilter is the full passband width. Each symmetric case puts half of it, divided
            // by 1000, on each side of the passband centre.
            double widthFilter = Convert.ToDouble(this.filterWidth);
            // The shift moves the whole passband without changing its width. In modes that ignore
            // it, such as FM-N, it has no effect.
            double offsetFilter = Convert.ToDouble(this.ifShift);
            // offsetFilterMs is the first receiver's shift on the plot scale, e.g. an ifShift of
            // 300 gives 0.3.
            double offsetFilterMs = offsetFilter / 1000;
            // offsetVideo and widthVideo play the same roles for the second receiver. They are
            // divided by 1000 inline in each formula instead of ahead of time.
            double offsetVideo = Convert.ToDouble(this.subIfShift);
            double widthVideo = Convert.ToDouble(this.lastSubFilterWidth);
            // color holds subMode, the second receiver's mode string, and it drives both of the
            // later switches.
            string color = this.subMode;

            // pos1 and pos2 are scratch values for the LSB and USB clamps. Both switches reuse
            // them, and each is assigned right before it is read.
            double pos1, pos2;
            // t_0 is the first receiver's centre on the plot axis. It is rebuilt from
            // CenterFrequency on every call, so repeated calls never stack the transverter offset.
            double t_0 = this.CenterFrequency;
            // With a transverter active, all three first-receiver cursors move by
            // transverterOffset / 1000, e.g. 250 adds 0.25.
            if (this.transverterActive)
            {
                t_0 = this.transverterOffset / 1000d + this.CenterFrequency;
            }
            string getColor = modeWidth;
            // The hash only narrows the choice, and each case then confirms it with a full string
            // comparison. A string whose hash matches but whose text differs reaches a plain break
            // and moves no cursor.
            switch (FnvHasher.ComputeFnvHash(getColor))
            {
                case 242142198u:
                    // The centre marker stays at t_0 while both edges follow the shift. With shift
                    // 0 and width 6000, the edges land at t_0 - 3 and t_0 + 3.
                    if (getColor == "SYNC")
                    {
                        ((DisplayCursor)this.spectrumScope.Cursors[0]).Position.X = t_0;
                        ((DisplayCursor)this.spectrumScope.Cursors[1]).Position.X = t_0 + offsetFilterMs - 0.5 * widthFilter / 1000;
                        ((DisplayCursor)this.spectrumScope.Cursors[2]).Position.X = t_0 + offsetFilterMs + 0.5 * widthFilter / 1000;
                    }
                    // After a break in this switch, nothing is written for modes that are not
                    // listed. Cursors 0 to 2 then keep whatever positions they had before.
                    break;
                case 534056211u:
                    // AM uses the same shifted, symmetric passband as SYNC.
                    if (getColor == "AM")
                    {
                        ((DisplayCursor)this.spectrumScope.Cursors[0]).Position.X = t_0;
                        ((DisplayCursor)this.spectrumScope.Cursors[1]).Position.X = t_0 + offsetFilterMs - 0.5 * widthFilter / 1000;
                        ((DisplayCursor)this.spectrumScope.Cursors[2]).Position.X = t_0 + offsetFilterMs + 0.5 * widthFilter / 1000;
                    }
                    break;
                case 718168735u:
                    // NA BFO uses the same shifted, symmetric formula as SYNC and AM.
                    if (getColor == "NA BFO")
                    {
                        ((DisplayCursor)this.spectrumScope.Cursors[0]).Position.X = t_0;
                        ((DisplayCursor)this.spectrumScope.Cursors[1]).Position.X = t_0 + offsetFilterMs - 0.5 * widthFilter / 1000;
                        ((DisplayCursor)this.spectrumScope.Cursors[2]).Position.X = t_0 + offsetFilterMs + 0.5 * widthFilter / 1000;
                    }
                    break;
                case 1775894207u:
                    // CW-U places its edges the same way as CW-R, half the width on each side of
                    // t_0 plus the shift.
                    if (getColor == "CW-U")
                    {
                        ((DisplayCursor)this.spectrumScope.Cursors[0]).Position.X = t_0;
                        ((DisplayCursor)this.spectrumScope.Cursors[1]).Position.X = t_0 + offsetFilterMs - 0.5 * widthFilter / 1000;
                        ((DisplayCursor)this.spectrumScope.Cursors[2]).Position.X = t_0 + offsetFilterMs + 0.5 * widthFilter / 1000;
                    }
                    break;
                case 2144560540u:
                    // FM-N leaves out offsetFilterMs, so the passband stays centred on t_0
                    // whatever ifShift holds. A width of 12000 puts the edges at t_0 - 6 and t_0 +
                    // 6.
                    if (getColor == "FM-N")
                    {
                        ((DisplayCursor)this.spectrumScope.Cursors[0]).Position.X = t_0;
                        ((DisplayCursor)this.spectrumScope.Cursors[1]).Position.X = t_0 - 0.5 * widthFilter / 1000;
                        ((DisplayCursor)this.spectrumScope.Cursors[2]).Position.X = t_0 + 0.5 * widthFilter / 1000;
                    }
                    break;
                case 2573982337u:
                    if (getColor == "USB")
                    {
                        ((DisplayCursor)this.spectrumScope.Cursors[0]).Position.X = t_0;
                        // The passband centre sits 1.5 above t_0 plus the shift, and pos2 is its
                        // lower edge. With shift 0 and width 2400, pos2 is t_0 + 0.3 and the lower
                        // cursor lands at t_0 + 0.33.
                        pos2 = t_0 + (offsetFilterMs + 1.5) - 0.5 * widthFilter / 1000;
                        // The lower edge may not fall below the centre marker. With width 4000,
                        // pos2 would be t_0 - 0.5, so the cursor is pinned at t_0 + 0.03 while the
                        // upper edge still moves out to t_0 + 3.5.
                        if (pos2 < t_0)
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[1]).Position.X = t_0 + 0.03;
                        }
                        else
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[1]).Position.X = pos2 + 0.03;
                        }
                        ((DisplayCursor)this.spectrumScope.Cursors[2]).Position.X = t_0 + (offsetFilterMs + 1.5) + 0.5 * widthFilter / 1000;
                    }
                    break;
                case 2716181035u:
                    // RD moves the passband centre up by a fixed 0.09 on top of the shift. With
                    // shift 0 and width 1000, the edges land at t_0 - 0.41 and t_0 + 0.59.
                    if (getColor == "RD")
                    {
                        ((DisplayCursor)this.spectrumScope.Cursors[0]).Position.X = t_0;
                        ((DisplayCursor)this.spectrumScope.Cursors[1]).Position.X = t_0 + (offsetFilterMs + 0.09) - 0.5 * widthFilter / 1000;
                        ((DisplayCursor)this.spectrumScope.Cursors[2]).Position.X = t_0 + (offsetFilterMs + 0.09) + 0.5 * widthFilter / 1000;
                    }
                    break;
                case 2766044364u:
                    // CW-R uses the same formula as CW-U, so changing one without the other makes
                    // their markers differ.
                    if (getColor == "CW-R")
                    {
                        ((DisplayCursor)this.spectrumScope.Cursors[0]).Position.X = t_0;
                        ((DisplayCursor)this.spectrumScope.Cursors[1]).Position.X = t_0 + offsetFilterMs - 0.5 * widthFilter / 1000;
                        ((DisplayCursor)this.spectrumScope.Cursors[2]).Position.X = t_0 + offsetFilterMs + 0.5 * widthFilter / 1000;
                    }
                    break;
                case 3106789325u:
                    // FM-W, unlike FM-N, adds offsetFilterMs to both edges.
                    if (getColor == "FM-W")
                    {
                        ((DisplayCursor)this.spectrumScope.Cursors[0]).Position.X = t_0;
                        ((DisplayCursor)this.spectrumScope.Cursors[1]).Position.X = t_0 + offsetFilterMs - 0.5 * widthFilter / 1000;
                        ((DisplayCursor)this.spectrumScope.Cursors[2]).Position.X = t_0 + offsetFilterMs + 0.5 * widthFilter / 1000;
                    }
                    break;
                case 3177013790u:
                    if (getColor == "LSB")
                    {
                        ((DisplayCursor)this.spectrumScope.Cursors[0]).Position.X = t_0;
                        // This mirrors USB: the passband centre is 1.5 below t_0 plus the shift,
                        // and pos1 is its upper edge. The lower edge on the next line is never
                        // clamped.
                        pos1 = t_0 + (offsetFilterMs - 1.5) + 0.5 * widthFilter / 1000;
                        ((DisplayCursor)this.spectrumScope.Cursors[1]).Position.X = t_0 + (offsetFilterMs - 1.5) - 0.5 * widthFilter / 1000;
                        // When the upper edge would cross above the centre, it is pinned 0.03
                        // below t_0. With shift 500 and width 3000, pos1 is t_0 + 0.5, so cursor 2
                        // goes to t_0 - 0.03 and cursor 1 goes to t_0 - 2.5.
                        if (pos1 > t_0)
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[2]).Position.X = t_0 - 0.03;
                        }
                        else
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[2]).Position.X = pos1 - 0.03;
                        }
                    }
                    break;
                case 3268073268u:
                    // NFM is the mirror of RD: the passband centre moves down by 0.09. With shift
                    // 0 and width 1000, the edges land at t_0 - 0.59 and t_0 + 0.41.
                    if (getColor == "NFM")
                    {
                        ((DisplayCursor)this.spectrumScope.Cursors[0]).Position.X = t_0;
                        ((DisplayCursor)this.spectrumScope.Cursors[1]).Position.X = t_0 + (offsetFilterMs - 0.09) - 0.5 * widthFilter / 1000;
                        ((DisplayCursor)this.spectrumScope.Cursors[2]).Position.X = t_0 + (offsetFilterMs - 0.09) + 0.5 * widthFilter / 1000;
                    }
                    break;
                // Cursor 0 is not updated here either, so after an unmatched mode the centre
                // marker no longer follows CenterFrequency.
                default:
                    break;
            }

            // 2nd cursor position
            if (this.icomModel != StringTable.Decode(20791))
            {
                // Centre of the second receiver's markers. The transverter correction below is the same
                // transverterOffset / 1000 used for the first receiver.
                double offsetVideo2 = this.digitalFrequency;
                // This branch only recomputes offsetVideo2 from digitalFrequency, so the
                // correction applies once per call.
                if (this.transverterActive)
                {
                    offsetVideo2 = this.transverterOffset / 1000d + this.digitalFrequency;
                }
                string color2 = color;
                // In this switch every case breaks only on a confirmed string match and otherwise
                // jumps to default. Because of that, the second receiver's three cursors are
                // always written, whatever subMode holds.
                switch (FnvHasher.ComputeFnvHash(color2))
                {
                    case 242142198u:
                        // This formula is the same as the first receiver's SYNC case, using
                        // offsetVideo and widthVideo around offsetVideo2.
                        if (color2 == "SYNC")
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 + offsetVideo / 1000 - 0.5 * widthVideo / 1000;
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 + offsetVideo / 1000 + 0.5 * widthVideo / 1000;
                            break;
                        }
                        goto default;
                    case 534056211u:
                        if (color2 == "AM")
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 + offsetVideo / 1000 - 0.5 * widthVideo / 1000;
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 + offsetVideo / 1000 + 0.5 * widthVideo / 1000;
                            break;
                        }
                        goto default;
                    case 718168735u:
                        if (color2 == "NA BFO")
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 + offsetVideo / 1000 - 0.5 * widthVideo / 1000;
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 + offsetVideo / 1000 + 0.5 * widthVideo / 1000;
                            break;
                        }
                        goto default;
                    case 1775894207u:
                        if (color2 == "CW-U")
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 + offsetVideo / 1000 - 0.5 * widthVideo / 1000;
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 + offsetVideo / 1000 + 0.5 * widthVideo / 1000;
                            break;
                        }
                        goto default;
                    case 2144560540u:
                        // As in the first switch, FM-N ignores offsetVideo and places the edges
                        // half the width on each side of offsetVideo2.
                        if (color2 == "FM-N")
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 - 0.5 * widthVideo / 1000;
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 + 0.5 * widthVideo / 1000;
                            break;
                        }
                        goto default;
                    case 2573982337u:
                        if (color2 == "USB")
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            // With offset 0 and width 3000, pos2 equals offsetVideo2 exactly. The
                            // strict less-than test then fails, so cursor 4 goes to offsetVideo2 +
                            // 0.03 and cursor 5 goes to offsetVideo2 + 3.0.
                            pos2 = offsetVideo2 + (offsetVideo / 1000 + 1.5) - 0.5 * widthVideo / 1000;
                            if (pos2 < offsetVideo2)
                            {
                                ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 + 0.03;
                            }
                            else
                            {
                                ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = pos2 + 0.03;
                            }
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 + (offsetVideo / 1000 + 1.5) + 0.5 * widthVideo / 1000;
                            break;
                        }
                        goto default;
                    case 2716181035u:
                        // RD and NFM here apply the same fixed ±0.09 shift of the passband centre
                        // as in the first switch.
                        if (color2 == "RD")
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 + (offsetVideo / 1000 + 0.09) - 0.5 * widthVideo / 1000;
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 + (offsetVideo / 1000 + 0.09) + 0.5 * widthVideo / 1000;
                            break;
                        }
                        goto default;
                    case 2766044364u:
                        if (color2 == "CW-R")
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 + offsetVideo / 1000 - 0.5 * widthVideo / 1000;
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 + offsetVideo / 1000 + 0.5 * widthVideo / 1000;
                            break;
                        }
                        goto default;
                    case 3106789325u:
                        if (color2 == "FM-W")
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 + offsetVideo / 1000 - 0.5 * widthVideo / 1000;
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 + offsetVideo / 1000 + 0.5 * widthVideo / 1000;
                            break;
                        }
                        goto default;
                    case 3177013790u:
                        if (color2 == "LSB")
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            // As for the first receiver, the offset is added, so the passband centre is
                            // offsetVideo2 + offsetVideo / 1000 - 1.5. With offset 0 and width
                            // 2400, pos1 is offsetVideo2 - 0.3 and the upper cursor lands at
                            // offsetVideo2 - 0.33.
                            pos1 = offsetVideo2 + (offsetVideo / 1000 - 1.5) + 0.5 * widthVideo / 1000;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 + (offsetVideo / 1000 - 1.5) - 0.5 * widthVideo / 1000;
                            if (pos1 > offsetVideo2)
                            {
                                ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 - 0.03;
                            }
                            else
                            {
                                ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = pos1 - 0.03;
                            }
                            break;
                        }
                        goto default;
                    case 3268073268u:
                        if (color2 == "NFM")
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 + (offsetVideo / 1000 - 0.09) - 0.5 * widthVideo / 1000;
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 + (offsetVideo / 1000 - 0.09) + 0.5 * widthVideo / 1000;
                            break;
                        }
                        goto default;
                    case 3288857317u:
                        // This is the only mode that subtracts offsetVideo, so a positive shift
                        // moves both edges below offsetVideo2. With offset 200 and width 1000,
                        // they land at offsetVideo2 - 0.7 and offsetVideo2 + 0.3.
                        if (color2 == StringTable.Decode(8375))
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 - offsetVideo / 1000 - 0.5 * widthVideo / 1000;
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 - offsetVideo / 1000 + 0.5 * widthVideo / 1000;
                            break;
                        }
                        goto default;
                    // Any other mode, and any hash collision, uses the full widthVideo on each
                    // side of a centre 1.5 below offsetVideo2 plus the shift. With offset 0 and
                    // width 2400, cursor 4 lands at offsetVideo2 - 3.9 and cursor 5 at
                    // offsetVideo2 + 0.9.
                    default:
                        ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                        ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 + (offsetVideo / 1000 - 1.5) - widthVideo / 1000;
                        ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 + (offsetVideo / 1000 - 1.5) + widthVideo / 1000;
                        break;
                }
            }
            else
            {
                // For this radio model the second receiver's edges are mostly fixed distances from
                // the centre, independent of widthVideo and offsetVideo. Only the mode compared
                // against StringTable.Decode(8375) still uses them.
                double offsetVideo2 = this.digitalFrequency;
                if (this.transverterActive)
                {
                    // This is the same transverter correction as in the other branch. It is
                    // repeated because offsetVideo2 is declared separately in each block.
                    offsetVideo2 = this.transverterOffset / 1000d + this.digitalFrequency;
                }
                string color2 = color;
                // The same hash-and-compare dispatch is used here, but most cases write constant
                // offsets instead of formulas.
                switch (FnvHasher.ComputeFnvHash(color2))
                {
                    case 242142198u:
                        // In SYNC, CW-U, CW-R, RD, FM-W and NFM, cursor 4 is set 0.3 above the
                        // centre and cursor 5 0.3 below it. This is the reverse of AM, where
                        // cursor 4 is the lower edge.
                        if (color2 == "SYNC")
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 + 0.3;
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 - 0.3;
                            break;
                        }
                        goto default;
                    case 534056211u:
                        // AM marks a fixed span from offsetVideo2 - 5 to offsetVideo2 + 5,
                        // whatever widthVideo holds.
                        if (color2 == "AM")
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 - 5;
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 + 5;
                            break;
                        }
                        goto default;
                    case 718168735u:
                        // NA BFO and FM-N both mark a fixed span of 6 on each side of
                        // offsetVideo2.
                        if (color2 == "NA BFO")
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 - 6;
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 + 6;
                            break;
                        }
                        goto default;
                    case 1775894207u:
                        if (color2 == "CW-U")
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 + 0.3;
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 - 0.3;
                            break;
                        }
                        goto default;
                    case 2144560540u:
                        if (color2 == "FM-N")
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 - 6;
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 + 6;
                            break;
                        }
                        goto default;
                    case 2573982337u:
                        // USB marks fixed edges at 0.2 and 3.6 above the centre, with no clamp
                        // needed because both are constants.
                        if (color2 == "USB")
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 + 0.2;
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 + 3.6;
                            break;
                        }
                        goto default;
                    case 2716181035u:
                        if (color2 == "RD")
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 + 0.3;
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 - 0.3;
                            break;
                        }
                        goto default;
                    case 2766044364u:
                        if (color2 == "CW-R")
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 + 0.3;
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 - 0.3;
                            break;
                        }
                        goto default;
                    case 3106789325u:
                        if (color2 == "FM-W")
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 + 0.3;
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 - 0.3;
                            break;
                        }
                        goto default;
                    case 3177013790u:
                        // LSB mirrors USB, with edges fixed at 0.2 and 3.6 below the centre.
                        if (color2 == "LSB")
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 - 0.2;
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 - 3.6;
                            break;
                        }
                        goto default;
                    case 3268073268u:
                        if (color2 == "NFM")
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 + 0.3;
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 - 0.3;
                            break;
                        }
                        goto default;
                    case 3288857317u:
                        // This is the only case in this block that still reads offsetVideo and
                        // widthVideo, with the same subtracted shift as the other branch's
                        // version.
                        if (color2 == StringTable.Decode(8375))
                        {
                            ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                            ((DisplayCursor)this.spectrumScope.Cursors[4]).Position.X = offsetVideo2 - offsetVideo / 1000 - 0.5 * widthVideo / 1000;
                            ((DisplayCursor)this.spectrumScope.Cursors[5]).Position.X = offsetVideo2 - offsetVideo / 1000 + 0.5 * widthVideo / 1000;
                            break;
                        }
                        goto default;
                    // Here only the centre marker moves. Cursors 4 and 5 keep their previous
                    // positions, so they can point at a passband that no longer matches
                    // offsetVideo2.
                    default:
                        ((DisplayCursor)this.spectrumScope.Cursors[3]).Position.X = offsetVideo2;
                        break;
                }
            }
        }

    }
}
