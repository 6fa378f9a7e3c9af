/*
 * Places the band-edge markers and the passband cursors on the scope1 spectrum display, and
 * handles the averaging, zoom and mouse-navigation controls around it. updateBandMarkers turns the
 * saved edge text for currentBand into the X positions of two markers. updateCursors reads the
 * pending mode, bandwidth and shift fields and the VFO frequencies, then moves six cursors: three
 * for the main receiver and three for the sub. The zoom handlers change the scope's view, raise
 * spanHasChanged and waterfallRefreshNeeded, and, when peak hold is on, wipe the peak-hold buffer
 * and channel 2 so peaks gathered at the old span are dropped. These members share form state:
 * scope1, the transverter offset and the peak-hold fields.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Mitov;
using Mitov.PlotLab;
using Mitov.InstrumentLab;

namespace WelveTor
{
    public partial class IcomSpectrumScope192000 : Form
    {

        #region "SPECTRUM DISPLAY SETTINGS"

        /// <summary>
        /// Reads the edge setting that matches currentBand as text of the form low-high. Marker 1
        /// is set to the part before the first dash and marker 0 to the part after it; for example,
        /// 1800-2000 puts marker 1 at 1800 and marker 0 at 2000. Band codes with no case here, such
        /// as BN11 to BN15, leave both markers where they were.
        /// </summary>
        public void updateBandMarkers()
        {
            var spaceIndex = 0;

            switch (currentBand)
            {
                case "BN00":
                    spaceIndex = WelveTor.Properties.Settings.Default.BandEdge160m.IndexOf("-");
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge160m.Substring(0, spaceIndex));
                    // Stepping one past the dash makes the next Substring take only the upper
                    // value; without it, the leading dash would be parsed and 2000 would come out
                    // as -2000.
                    spaceIndex++;
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge160m.Substring(spaceIndex));
                    break;
                // Every case repeats the same parse; only the settings property read differs.
                case "BN01":
                    spaceIndex = WelveTor.Properties.Settings.Default.BandEdge80m.IndexOf("-");
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge80m.Substring(0, spaceIndex));
                    spaceIndex++;
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge80m.Substring(spaceIndex));
                    break;
                case "BN02":
                    spaceIndex = WelveTor.Properties.Settings.Default.BandEdge60m.IndexOf("-");
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge60m.Substring(0, spaceIndex));
                    spaceIndex++;
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge60m.Substring(spaceIndex));
                    break;
                case "BN03":
                    spaceIndex = WelveTor.Properties.Settings.Default.BandEdge40m.IndexOf("-");
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge40m.Substring(0, spaceIndex));
                    spaceIndex++;
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge40m.Substring(spaceIndex));
                    break;
                case "BN04":
                    spaceIndex = WelveTor.Properties.Settings.Default.BandEdge30m.IndexOf("-");
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge30m.Substring(0, spaceIndex));
                    spaceIndex++;
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge30m.Substring(spaceIndex));
                    break;
                case "BN05":
                    spaceIndex = WelveTor.Properties.Settings.Default.BandEdge20m.IndexOf("-");
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge20m.Substring(0, spaceIndex));
                    spaceIndex++;
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge20m.Substring(spaceIndex));
                    break;
                case "BN06":
                    spaceIndex = WelveTor.Properties.Settings.Default.BandEdge17m.IndexOf("-");
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge17m.Substring(0, spaceIndex));
                    spaceIndex++;
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge17m.Substring(spaceIndex));
                    break;
                case "BN07":
                    spaceIndex = WelveTor.Properties.Settings.Default.BandEdge15m.IndexOf("-");
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge15m.Substring(0, spaceIndex));
                    spaceIndex++;
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge15m.Substring(spaceIndex));
                    break;
                case "BN08":
                    spaceIndex = WelveTor.Properties.Settings.Default.BandEdge12m.IndexOf("-");
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge12m.Substring(0, spaceIndex));
                    spaceIndex++;
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge12m.Substring(spaceIndex));
                    break;
                case "BN09":
                    spaceIndex = WelveTor.Properties.Settings.Default.BandEdge10m.IndexOf("-");
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge10m.Substring(0, spaceIndex));
                    spaceIndex++;
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge10m.Substring(spaceIndex));
                    break;
                case "BN10":
                    spaceIndex = WelveTor.Properties.Settings.Default.BandEdge6m.IndexOf("-");
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge6m.Substring(0, spaceIndex));
                    spaceIndex++;
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge6m.Substring(spaceIndex));
                    break;
                case "BN16":
                    spaceIndex = WelveTor.Properties.Settings.Default.BandEdge2m.IndexOf("-");
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge2m.Substring(0, spaceIndex));
                    spaceIndex++;
                    ((Mitov.PlotLab.DisplayMarker)scope1.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge2m.Substring(spaceIndex));
                    break;
            }

        }

        /// <summary>
        /// Moves cursor 0 to the main frequency and cursors 1 and 2 to the edges of its passband,
        /// then cursor 3 to the sub VFO and cursors 4 and 5 to the sub passband edges. Bandwidth
        /// and shift values are divided by 1000 before they are added to a frequency. In sideband
        /// and RTTY modes the passband centre also sits a fixed amount away from the tuned
        /// frequency. Only cursor positions are written; the fields read here are left unchanged.
        /// </summary>
        public void updateCursors()
        {
            // Main-receiver values come from newMode, newBandwidth and newIFShift, and
            // sub-receiver values from currentSubMode, currentSubBandwidth and newIFSubShift, so
            // both sets must be current before the call.
            String mode = newMode;
            double bw = Convert.ToDouble(newBandwidth);
            double ifs = Convert.ToDouble(newIFShift);
            double ifsTemp = ifs / 1000;
            double subShift = Convert.ToDouble(newIFSubShift);

            double subBw = Convert.ToDouble(currentSubBandwidth);
            String submode = currentSubMode;

            double subBw_end;

            // With a transverter active, transverterOffset divided by 1000 is added to the centre;
            // for example, an offset of 420000 with centerFrequency 14200 gives 14620.
            // resetZoomBTN_Click and the sub VFO below apply the same adjustment, so all cursors
            // stay on one axis.
            double centerF = centerFrequency;
            if (transverterStatus)
            {
                centerF = ((transverterOffset / 1000) + centerFrequency);
            }

            // This switch has no default, so any mode not listed here, such as DATA, leaves
            // cursors 0 to 2 at their previous positions.
            switch (mode)
            {
                // The LSB passband centre sits at ifs/1000 - 1.5 from centerF. Cursor 1 is its
                // lower edge, and cursor 2 is the upper edge less 0.03, never above centerF -
                // 0.03. Example: centerF 14200, ifs 0 and bw 2400 give a centre of 14198.5, cursor
                // 1 at 14197.3 and an upper edge of 14198.7, so cursor 2 lands at 14198.67.
                case "LSB":
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[0]).Position.X = centerF;
                    subBw_end = (centerF + ((ifs / 1000) - 1.5)) + 0.5 * bw / 1000;
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[1]).Position.X = centerF + ((ifs / 1000) - 1.5) - 0.5 * bw / 1000;
                    // The clamp keeps cursor 2 below the tuned frequency. With bw 3600 the upper
                    // edge would be 14200.3, which is above 14200, so cursor 2 is held at
                    // 14199.97.
                    if (subBw_end > centerF)
                    {
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[2]).Position.X = centerF - 0.03;
                    }
                    else
                    {
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[2]).Position.X = subBw_end - 0.03;
                    }
                    break;
                // USB mirrors LSB. The centre is ifs/1000 + 1.5 above centerF, cursor 2 is the
                // upper edge, and cursor 1 is the lower edge plus 0.03, held no lower than centerF
                // + 0.03. Example: centerF 14200, ifs 0 and bw 2400 give a lower edge of 14200.3,
                // so cursor 1 is at 14200.33 and cursor 2 at 14202.7. With bw 3600 the lower edge,
                // 14199.7, falls below centerF, so cursor 1 is held at 14200.03.
                case "USB":
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[0]).Position.X = centerF;
                    subBw_end = (centerF + ((ifs / 1000) + 1.5)) - 0.5 * bw / 1000;
                    if (subBw_end < centerF)
                    {
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[1]).Position.X = centerF + 0.03;
                    }
                    else
                    {
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[1]).Position.X = subBw_end + 0.03;
                    }
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[2]).Position.X = centerF + ((ifs / 1000) + 1.5) + 0.5 * bw / 1000;
                    break;
                // CW and the other plain cases centre the passband on centerF + ifs/1000 with no
                // fixed offset. For example, centerF 7030, ifs 0 and bw 500 put cursors 1 and 2 at
                // 7029.75 and 7030.25.
                case "CW":
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[0]).Position.X = centerF;
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[1]).Position.X = centerF + (ifs / 1000) - 0.5 * bw / 1000;
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[2]).Position.X = centerF + (ifs / 1000) + 0.5 * bw / 1000;
                    break;
                // FM ignores the IF shift and centres the bandwidth on centerF itself.
                case "FM":
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[0]).Position.X = centerF;
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[1]).Position.X = centerF - 0.5 * bw / 1000;
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[2]).Position.X = centerF + 0.5 * bw / 1000;
                    break;
                case "AM":
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[0]).Position.X = centerF;
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[1]).Position.X = centerF + (ifs / 1000) - 0.5 * bw / 1000;
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[2]).Position.X = centerF + (ifs / 1000) + 0.5 * bw / 1000;
                    break;
                // RTTY moves the centre down by an extra 0.09, and RTTY-R moves it up by 0.09.
                // With centerF 14080, ifs 0 and bw 500, RTTY puts the edges at 14079.66 and
                // 14080.16.
                case "RTTY":
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[0]).Position.X = centerF;
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[1]).Position.X = centerF + ((ifs / 1000) - 0.09) - 0.5 * bw / 1000;
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[2]).Position.X = centerF + ((ifs / 1000) - 0.09) + 0.5 * bw / 1000;
                    break;
                case "CW-R":
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[0]).Position.X = centerF;
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[1]).Position.X = centerF + (ifs / 1000) - 0.5 * bw / 1000;
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[2]).Position.X = centerF + (ifs / 1000) + 0.5 * bw / 1000;
                    break;
                // PSK, PSK-R, CW-R and DV use the same formula as CW.
                case "PSK":
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[0]).Position.X = centerF;
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[1]).Position.X = centerF + (ifs / 1000) - 0.5 * bw / 1000;
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[2]).Position.X = centerF + (ifs / 1000) + 0.5 * bw / 1000;
                    break;
                case "PSK-R":
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[0]).Position.X = centerF;
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[1]).Position.X = centerF + (ifs / 1000) - 0.5 * bw / 1000;
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[2]).Position.X = centerF + (ifs / 1000) + 0.5 * bw / 1000;
                    break;
                case "RTTY-R":
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[0]).Position.X = centerF;
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[1]).Position.X = centerF + ((ifs / 1000) + 0.09) - 0.5 * bw / 1000;
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[2]).Position.X = centerF + ((ifs / 1000) + 0.09) + 0.5 * bw / 1000;
                    break;
                case "DV":
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[0]).Position.X = centerF;
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[1]).Position.X = centerF + (ifs / 1000) - 0.5 * bw / 1000;
                    ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[2]).Position.X = centerF + (ifs / 1000) + 0.5 * bw / 1000;
                    break;
            }

            // When icomModel equals the compared model string, the second branch runs, and most
            // sub modes there use fixed widths. Every other model derives the sub passband from
            // subBw and subShift.
            if (icomModel != "IC-9700")
            {
                // vfoB_Data gets the same transverter adjustment as centerF, so the sub cursors
                // share the main cursors' axis.
                double vfoB_Data = vfoBFrequency;
                if (transverterStatus)
                {
                    vfoB_Data = ((transverterOffset / 1000) + vfoBFrequency);
                }
                switch (submode)
                {
                    // Unlike the main LSB case, the sub shift is subtracted here: the centre sits
                    // at vfoB_Data - (subShift/1000 + 1.5). With vfoB 3750, subShift 0 and subBw
                    // 2400, cursor 4 is 3747.3, and the upper edge of 3748.7 puts cursor 5 at
                    // 3748.67. Cursor 5 is held at vfoB_Data - 0.03 if the edge passes the VFO.
                    case "LSB":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        subBw_end = (vfoB_Data - ((subShift / 1000) + 1.5)) + 0.5 * subBw / 1000;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data - ((subShift / 1000) + 1.5) - 0.5 * subBw / 1000;
                        if (subBw_end > vfoB_Data)
                        {
                            ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data - 0.03;
                        }
                        else
                        {
                            ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = subBw_end - 0.03;
                        }
                        break;
                    // Same rule as the main USB case, applied with subShift and subBw to cursors 4
                    // and 5.
                    case "USB":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        subBw_end = (vfoB_Data + ((subShift / 1000) + 1.5)) - 0.5 * subBw / 1000;
                        if (subBw_end < vfoB_Data)
                        {
                            ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data + 0.03;
                        }
                        else
                        {
                            ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = subBw_end + 0.03;
                        }
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data + ((subShift / 1000) + 1.5) + 0.5 * subBw / 1000;
                        break;
                    case "CW":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data + (subShift / 1000) - 0.5 * subBw / 1000;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data + (subShift / 1000) + 0.5 * subBw / 1000;
                        break;
                    case "FM":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data - 0.5 * subBw / 1000;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data + 0.5 * subBw / 1000;
                        break;
                    case "AM":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data + (subShift / 1000) - 0.5 * subBw / 1000;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data + (subShift / 1000) + 0.5 * subBw / 1000;
                        break;
                    case "RTTY":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data + ((subShift / 1000) - 0.09) - 0.5 * subBw / 1000;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data + ((subShift / 1000) - 0.09) + 0.5 * subBw / 1000;
                        break;
                    case "CW-R":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data + (subShift / 1000) - 0.5 * subBw / 1000;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data + (subShift / 1000) + 0.5 * subBw / 1000;
                        break;
                    case "PSK":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data + (subShift / 1000) - 0.5 * subBw / 1000;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data + (subShift / 1000) + 0.5 * subBw / 1000;
                        break;
                    case "PSK-R":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data + (subShift / 1000) - 0.5 * subBw / 1000;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data + (subShift / 1000) + 0.5 * subBw / 1000;
                        break;
                    case "RTTY-R":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data + ((subShift / 1000) + 0.09) - 0.5 * subBw / 1000;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data + ((subShift / 1000) + 0.09) + 0.5 * subBw / 1000;
                        break;
                    // DATA has a case only in the sub switches, and the shift is subtracted. For
                    // example, vfoB 14070, subShift 500 and subBw 1000 give edges at 14069 and
                    // 14070.
                    case "DATA":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data - (subShift / 1000) - 0.5 * subBw / 1000;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data - (subShift / 1000) + 0.5 * subBw / 1000;
                        break;
                    case "DV":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data + (subShift / 1000) - 0.5 * subBw / 1000;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data + (subShift / 1000) + 0.5 * subBw / 1000;
                        break;
                    // Any other sub mode centres 1.5 below vfoB_Data + subShift/1000 and uses the
                    // full subBw/1000 as the half-width rather than half of it. Example: vfoB
                    // 7100, subShift 0 and subBw 2400 put cursors 4 and 5 at 7096.1 and 7100.9.
                    default:
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data + ((subShift / 1000) - 1.5) - subBw / 1000;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data + ((subShift / 1000) - 1.5) + subBw / 1000;
                        break;
                }
            }
            else
            {
                double vfoB_Data = vfoBFrequency;
                if (transverterStatus)
                {
                    vfoB_Data = ((transverterOffset / 1000) + vfoBFrequency);
                }
                switch (submode)
                {
                    // In this branch the sub cursors sit at fixed distances from vfoB_Data. LSB
                    // spans 0.2 to 3.6 below it and USB the same range above it, and subBw and
                    // subShift are used only by the DATA case.
                    case "LSB":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data - 0.2;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data - 3.6;
                        break;
                    case "USB":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data + 0.2;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data + 3.6;
                        break;
                    // CW, RTTY, PSK and their reverse forms put cursor 4 0.3 above the VFO and
                    // cursor 5 0.3 below it. That is the opposite order to the FM, AM and DV
                    // cases, where cursor 4 is the lower edge.
                    case "CW":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data + 0.3;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data - 0.3;
                        break;
                    // FM and DV use ±6 and AM uses ±5 around vfoB_Data, whatever subBw holds.
                    case "FM":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data - 6;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data + 6;
                        break;
                    case "AM":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data - 5;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data + 5;
                        break;
                    case "RTTY":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data + 0.3;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data - 0.3;
                        break;
                    case "CW-R":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data + 0.3;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data - 0.3;
                        break;
                    case "PSK":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data + 0.3;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data - 0.3;
                        break;
                    case "PSK-R":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data + 0.3;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data - 0.3;
                        break;
                    case "RTTY-R":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data + 0.3;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data - 0.3;
                        break;
                    case "DATA":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data - (subShift / 1000) - 0.5 * subBw / 1000;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data - (subShift / 1000) + 0.5 * subBw / 1000;
                        break;
                    case "DV":
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[4]).Position.X = vfoB_Data - 6;
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[5]).Position.X = vfoB_Data + 6;
                        break;
                    // Any unlisted sub mode moves only cursor 3; cursors 4 and 5 keep their
                    // earlier positions.
                    default:
                        ((Mitov.PlotLab.DisplayCursor)scope1.Cursors[3]).Position.X = vfoB_Data;
                        break;
                }
            }

        }
        #endregion

        /// <summary>
        /// Takes the averaging count from the combo box text. Convert.ToInt16 throws
        /// FormatException on non-numeric text and OverflowException above 32767. A new count
        /// clears averageBuffersFull and rewinds cachePointer to 1, so averaging starts over rather
        /// than mixing in samples gathered under the old count.
        /// </summary>
        private void spectrumAveragingCB_SelectedValueChanged(object sender, EventArgs e)
        {
            spectrumAveragingValue = Convert.ToInt16(spectrumAveraginCB.Text);
            averageBuffersFull = false;
            cachePointer = 1;
        }

        /// <summary>
        /// Zooms the scope with 0.8 as the first factor and 1 as the second. The zoom-out factor
        /// 1.2 is not the reciprocal of 0.8 (0.8 × 1.2 = 0.96), so one press of each button need
        /// not restore the starting view.
        /// </summary>
        private void zoomInBTN_Click(object sender, EventArgs e)
        {
            ((Mitov.PlotLab.DataDisplay)(this.scope1)).ZoomBy(0.8, 1);
            // These flags tell the code that reads them elsewhere in the form that the span
            // changed and the waterfall must be redrawn.
            spanHasChanged = true;
            waterfallRefreshNeeded = true;
            // With peak hold on, the first threshhold entries of spectrumPeakDS2 are zeroed and
            // channel 2's plotted data is cleared. peakHoldOn is switched off during the clear and
            // set back afterwards, so the feature stays on with empty peaks. threshhold must not
            // exceed the array length, or Array.Clear throws.
            if (peakHoldOn)
            {
                peakHoldOn = false;
                Array.Clear(spectrumPeakDS2, 0, Convert.ToInt32(threshhold));
                scope1.Channels[2].Data.Clear();
                peakHoldOn = true;
            }
        }

        /// <summary>
        /// Uses the factor 1.2 and then resets the span flags and peak-hold data in the same way as
        /// zoom in.
        /// </summary>
        private void zoomOutBTN_Click(object sender, EventArgs e)
        {
            ((Mitov.PlotLab.DataDisplay)(this.scope1)).ZoomBy(1.2, 1);
            spanHasChanged = true;
            waterfallRefreshNeeded = true;

            if (peakHoldOn)
            {
                peakHoldOn = false;
                Array.Clear(spectrumPeakDS2, 0, Convert.ToInt32(threshhold));
                scope1.Channels[2].Data.Clear();
                peakHoldOn = true;
            }
        }

        /// <summary>
        /// Restores the full span around the current centre. The X axis is set to centerF plus or
        /// minus half the span, shifted by ifOffsetValue + globalOffset + k3Offset + rxShift, and
        /// then any zoom is removed.
        /// </summary>
        private void resetZoomBTN_Click(object sender, EventArgs e)
        {
            double centerF = centerFrequency;
            if (transverterStatus)
            {
                centerF = ((transverterOffset / 1000) + centerFrequency);
            }

            // The SDRPlay case sets samplingRate to 3072000, so the half-span is 3072000 / 2 /
            // 1000 = 1536, and centerF 14200 with zero offsets gives an axis from 12664 to 15736.
            // Only this branch sets spanInKHz, samplingAt200 and firstConnect.
            if (type_of_panadapter == "SDRPlay")
            {
                samplingRate = 3072000;

                spanInKHz = 3072;
                samplingAt200 = true;
                spanHasChanged = true;
                firstConnect = true;

                ((Mitov.PlotLab.DisplayAxis)((Mitov.PlotLab.DataChart)scope1).XAxis).Min.Tick.Value = (centerF - (samplingRate / 2 / 1000)) + (ifOffsetValue + globalOffset + k3Offset + rxShift);
                ((Mitov.PlotLab.AxisValue)((Mitov.PlotLab.DisplayAxis)((Mitov.PlotLab.DataChart)scope1).XAxis).Max).Tick.Value = (centerF + (samplingRate / 2 / 1000)) + (ifOffsetValue + globalOffset + k3Offset + rxShift);
            }
            else
            {
                // Every other panadapter type uses 1920000, and 1920000 / 1920 = 1000, so the same
                // centre gives an axis from 13200 to 15200.
                samplingRate = 1920000;
                ((Mitov.PlotLab.DisplayAxis)((Mitov.PlotLab.DataChart)scope1).XAxis).Min.Tick.Value = (centerF - (samplingRate / 1920)) + (ifOffsetValue + globalOffset + k3Offset + rxShift);
                ((Mitov.PlotLab.AxisValue)((Mitov.PlotLab.DisplayAxis)((Mitov.PlotLab.DataChart)scope1).XAxis).Max).Tick.Value = (centerF + (samplingRate / 1920)) + (ifOffsetValue + globalOffset + k3Offset + rxShift);
            }

            ((Mitov.PlotLab.DataDisplay)(this.scope1)).ZoomOff();
            ((Mitov.PlotLab.DataDisplay)(this.scope1)).ZoomBy(1, 1);
            // ZoomOff and ZoomBy(1, 1) run only after both axis limits are written. The flags and
            // the peak-hold clearing then follow the same pattern as the zoom buttons.
            spanHasChanged = true;
            waterfallRefreshNeeded = true;

            if (peakHoldOn)
            {
                peakHoldOn = false;
                Array.Clear(spectrumPeakDS2, 0, Convert.ToInt32(threshhold));
                scope1.Channels[2].Data.Clear();
                peakHoldOn = true;
            }
        }

        /// <summary>
        /// Steps back to the scope's previous zoom, then raises the span and waterfall flags and
        /// clears peak-hold data like the other zoom handlers.
        /// </summary>
        private void undeoZoomBTN_Click(object sender, EventArgs e)
        {
            ((Mitov.PlotLab.DataDisplay)(this.scope1)).UndoZoom();
            spanHasChanged = true;
            waterfallRefreshNeeded = true;
            if (peakHoldOn)
            {
                peakHoldOn = false;
                Array.Clear(spectrumPeakDS2, 0, Convert.ToInt32(threshhold));
                scope1.Channels[2].Data.Clear();
                peakHoldOn = true;
            }
        }

        /// <summary>
        /// Switches mouse dragging on the scope to pan. The pan button gets selectedButtonColor and
        /// the Standard style, and the zoom button gets the unselected look, so after a click on
        /// either button one appears selected and the other does not.
        /// </summary>
        private void mousePanBTN_Click(object sender, EventArgs e)
        {
            ((Mitov.PlotLab.DataDisplay)(this.scope1)).NavigateMode = Mitov.PlotLab.DisplayNavigateMode.Pan;
            mousePanBTN.ForeColor = selectedButtonColor;
            mousePanBTN.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            mouseZoomBTN.ForeColor = unselectedButtonColor;
            mouseZoomBTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        /// <summary>
        /// Switches mouse dragging to zoom and swaps the two buttons' colours and flat styles the
        /// opposite way from the pan handler.
        /// </summary>
        private void mouseZoomBTN_Click(object sender, EventArgs e)
        {
            ((Mitov.PlotLab.DataDisplay)(this.scope1)).NavigateMode = Mitov.PlotLab.DisplayNavigateMode.Zoom;
            mousePanBTN.ForeColor = unselectedButtonColor;
            mousePanBTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            mouseZoomBTN.ForeColor = selectedButtonColor;
            mouseZoomBTN.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
        }
    }
}
