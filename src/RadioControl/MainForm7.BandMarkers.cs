/*
 * Moves the two band-edge markers on the chart to the edges of the band currently selected in
 * FrequencyText. Each band label maps to one stored settings string holding a lower and an upper
 * value separated by a dash. The string is split at its first dash, and each half is converted to
 * a double and written to the X position of one marker in the chart's first marker group. A label
 * that matches no case leaves both markers where they were.
 */
using System;
using System.Windows.Forms;
using Properties = WelveTor.Properties;

namespace RadioControl
{
    public partial class MainForm7 : Form
    {
        /// <summary>
        /// The case labels must match FrequencyText exactly, including the number of digits, so
        /// "160.0 M" and "160.00 M" are different inputs and the second one changes nothing.
        /// </summary>
        public void UpdateBandMarkers()
        {
            // Holds the index of the dash, then the index just after it, and is reused by
            // whichever case runs.
            int e = 0;
            switch (FrequencyText)
            {
                // Trace with a stored value of "1.800-2.000": IndexOf gives 5, Substring(0, 5) is
                // "1.800", which goes to Markers[1]; the index then becomes 6, and Substring(6) is
                // "2.000", which goes to Markers[0].
                case "160.0 M":
                    // If the stored string has no dash, IndexOf returns -1 and the Substring call
                    // on the next line throws ArgumentOutOfRangeException before either marker
                    // moves.
                    e = Properties.Settings.Default.BandEdge160m.IndexOf("-");
                    chart.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge160m.Substring(0, e));
                    // Steps past the dash so the second half does not start with "-", which would
                    // make the upper value negative.
                    e = e + 1;
                    chart.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge160m.Substring(e));
                    break;
                // Every case below repeats the same three steps and differs only in which settings
                // string it reads.
                case "80.00 M":
                    e = Properties.Settings.Default.BandEdge80m.IndexOf("-");
                    chart.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge80m.Substring(0, e));
                    e = e + 1;
                    chart.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge80m.Substring(e));
                    break;
                case "60.00 M":
                    e = Properties.Settings.Default.BandEdge60m.IndexOf("-");
                    chart.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge60m.Substring(0, e));
                    e = e + 1;
                    chart.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge60m.Substring(e));
                    break;
                case "40.00 M":
                    e = Properties.Settings.Default.BandEdge40m.IndexOf("-");
                    chart.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge40m.Substring(0, e));
                    e = e + 1;
                    chart.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge40m.Substring(e));
                    break;
                case "30.00 M":
                    e = Properties.Settings.Default.BandEdge30m.IndexOf("-");
                    chart.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge30m.Substring(0, e));
                    e = e + 1;
                    chart.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge30m.Substring(e));
                    break;
                case "20.00 M":
                    e = Properties.Settings.Default.BandEdge20m.IndexOf("-");
                    chart.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge20m.Substring(0, e));
                    e = e + 1;
                    chart.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge20m.Substring(e));
                    break;
                case "17.00 M":
                    e = Properties.Settings.Default.BandEdge17m.IndexOf("-");
                    chart.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge17m.Substring(0, e));
                    e = e + 1;
                    chart.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge17m.Substring(e));
                    break;
                case "15.00 M":
                    e = Properties.Settings.Default.BandEdge15m.IndexOf("-");
                    chart.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge15m.Substring(0, e));
                    e = e + 1;
                    chart.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge15m.Substring(e));
                    break;
                case "12.00 M":
                    e = Properties.Settings.Default.BandEdge12m.IndexOf("-");
                    chart.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge12m.Substring(0, e));
                    e = e + 1;
                    chart.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge12m.Substring(e));
                    break;
                case "10.00 M":
                    e = Properties.Settings.Default.BandEdge10m.IndexOf("-");
                    chart.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge10m.Substring(0, e));
                    e = e + 1;
                    chart.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge10m.Substring(e));
                    break;
                case "6.000 M":
                    e = Properties.Settings.Default.BandEdge6m.IndexOf("-");
                    chart.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge6m.Substring(0, e));
                    e = e + 1;
                    chart.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge6m.Substring(e));
                    break;
                // This is the last recognised label, and any other FrequencyText value falls
                // through the switch without changing anything.
                case "2.000 M":
                    e = Properties.Settings.Default.BandEdge2m.IndexOf("-");
                    chart.MarkerGroups[0].Markers[1].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge2m.Substring(0, e));
                    e = e + 1;
                    chart.MarkerGroups[0].Markers[0].Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge2m.Substring(e));
                    break;
            }
        }
    }
}
