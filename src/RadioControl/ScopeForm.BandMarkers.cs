/*
 * Moves the two display markers in the first marker group of spectrumScope to the edge values
 * stored in application settings for the current band. UpdateBandMarkers chooses the settings
 * string for CurrentBand and splits it at its first period. It parses the text before the period
 * into Markers[1].Position.X and the text after it into Markers[0].Position.X. Every case repeats
 * these same steps, so each stored string is expected to hold a left value, a period and a right
 * value.
 */
using System;
using System.Windows.Forms;
using Mitov.PlotLab;
using WelveTor.Properties;

namespace RadioControl
{
    public partial class ScopeForm : Form
    {
        /// <summary>
        /// Needs MarkerGroups[0] to hold at least two markers, both DisplayMarker, or the indexing
        /// or the cast throws.
        /// </summary>
        public void UpdateBandMarkers()

        {
            // Holds the position of the first period, then is moved one past it so it marks where
            // the right value starts.
            Int32 dotIndex = 0;
            // CurrentBand must match a case label exactly, including case. Any other value skips
            // every case and leaves both markers where they were.
            String band = CurrentBand; switch (band)
            {
                case  "12M":
                    // With a stored string such as "24890.24990", IndexOf gives 5, so Markers[1]
                    // gets 24890; the step to 6 then gives Markers[0] 24990. A string with no
                    // period makes IndexOf return -1, and Substring(0, -1) then throws
                    // ArgumentOutOfRangeException before either marker moves.
                    dotIndex = Settings.Default.BandEdge12m.IndexOf(".");
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Settings.Default.BandEdge12m.Substring(0, dotIndex));
                    dotIndex = dotIndex + 1;
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Settings.Default.BandEdge12m.Substring(dotIndex));
                    break;

                case  "15M":
                    dotIndex = Settings.Default.BandEdge15m.IndexOf(".");
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Settings.Default.BandEdge15m.Substring(0, dotIndex));
                    dotIndex = dotIndex + 1;
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Settings.Default.BandEdge15m.Substring(dotIndex));
                    break;

                case "17M":
                    dotIndex = Settings.Default.BandEdge17m.IndexOf(".");
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Settings.Default.BandEdge17m.Substring(0, dotIndex));
                    dotIndex = dotIndex + 1;
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Settings.Default.BandEdge17m.Substring(dotIndex));
                    break;

                case "20M":
                    // Because the split is at the first period, the left value can never contain a
                    // period of its own.
                    dotIndex = Settings.Default.BandEdge20m.IndexOf(".");
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Settings.Default.BandEdge20m.Substring(0, dotIndex));
                    dotIndex = dotIndex + 1;
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Settings.Default.BandEdge20m.Substring(dotIndex));
                    break;

                case "30M":
                    dotIndex = Settings.Default.BandEdge30m.IndexOf(".");
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Settings.Default.BandEdge30m.Substring(0, dotIndex));
                    dotIndex = dotIndex + 1;
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Settings.Default.BandEdge30m.Substring(dotIndex));
                    break;

                case "40M":
                    dotIndex = Settings.Default.BandEdge40m.IndexOf(".");
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Settings.Default.BandEdge40m.Substring(0, dotIndex));
                    dotIndex = dotIndex + 1;
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Settings.Default.BandEdge40m.Substring(dotIndex));
                    break;

                case "60M":
                    // The left value always goes to Markers[1] and the right value to Markers[0].
                    // Swapping the two halves of a stored string swaps which marker sits where.
                    dotIndex = Settings.Default.BandEdge60m.IndexOf(".");
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Settings.Default.BandEdge60m.Substring(0, dotIndex));
                    dotIndex = dotIndex + 1;
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Settings.Default.BandEdge60m.Substring(dotIndex));
                    break;

                case "80M":
                    dotIndex = Settings.Default.BandEdge80m.IndexOf(".");
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Settings.Default.BandEdge80m.Substring(0, dotIndex));
                    dotIndex = dotIndex + 1;
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Settings.Default.BandEdge80m.Substring(dotIndex));
                    break;

                case "10M":
                    dotIndex = Settings.Default.BandEdge10m.IndexOf(".");
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Settings.Default.BandEdge10m.Substring(0, dotIndex));
                    dotIndex = dotIndex + 1;
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Settings.Default.BandEdge10m.Substring(dotIndex));
                    break;

                // "160M" comes after "10M" here, but the order of the cases has no effect, because
                // a string switch compares whole values and each label appears once.
                case "160M":
                    dotIndex = Settings.Default.BandEdge160m.IndexOf(".");
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Settings.Default.BandEdge160m.Substring(0, dotIndex));
                    dotIndex = dotIndex + 1;
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Settings.Default.BandEdge160m.Substring(dotIndex));
                    break;

                case "6M":
                    dotIndex = Settings.Default.BandEdge6m.IndexOf(".");
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Settings.Default.BandEdge6m.Substring(0, dotIndex));
                    dotIndex = dotIndex + 1;
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Settings.Default.BandEdge6m.Substring(dotIndex));
                    break;

                case "2M":
                    // Adding a band takes another case like these and a string setting in the same
                    // left-period-right shape.
                    dotIndex = Settings.Default.BandEdge2m.IndexOf(".");
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Settings.Default.BandEdge2m.Substring(0, dotIndex));
                    dotIndex = dotIndex + 1;
                    ((DisplayMarker)spectrumScope.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Settings.Default.BandEdge2m.Substring(dotIndex));
                    break;
            }
        }
    }
}
