/*
 * Keeps the spectrum view's controls in step with its current state: one method highlights which
 * of eight span buttons matches a given bandwidth, and the other moves the two band-edge markers
 * of SpectrumDisplay to limits read from user settings for the current band. The button method can
 * be called from any thread, because it hands itself over to the form's UI thread before touching
 * the buttons. The marker method reads LastViewMode and the matching BandEdge setting, a string of
 * two numbers joined by a dash. It writes the two numbers to markers 1 and 0 of the first marker
 * group. Neither method changes anything when its input matches none of its known values.
 */
using System;
using System.Windows.Forms;
using Properties = WelveTor.Properties;

namespace RadioControl
{
    public partial class MainForm
    {
        /// <summary>
        /// Marks the button whose span equals bandwidth with standardButtonColor and
        /// FlatStyle.Standard, and resets each of the other seven to popupButtonColor and
        /// FlatStyle.Popup, so exactly one button looks selected after a matching call. The checks
        /// compare doubles for exact equality, so only the eight literal values from 2500 to 500000
        /// match; any other value, such as 3000 or 2499.999, leaves all eight buttons as they were.
        /// </summary>
        void UpdateButtonStyles(double bandwidth)
        {
            // Controls may only be changed on the thread that created them, so a call from another
            // thread is sent to the UI thread instead of running here.
            if (InvokeRequired)
            {
                // Invoke runs this same method with the same bandwidth on the UI thread and blocks
                // the caller until it finishes; there InvokeRequired is false, so the styling
                // below runs once.
                Invoke(new Action<double>(UpdateButtonStyles), bandwidth);
                // Without this return the styling would also run on the calling thread, touching
                // the buttons outside the UI thread.
                return;
            }

            // The eight checks are separate ifs rather than else-ifs, but because their values all
            // differ, at most one block runs per call.
            if (bandwidth == 2500)
            {
                RangeButton2500.ForeColor = standardButtonColor;
                RangeButton2500.FlatStyle = FlatStyle.Standard;
                RangeButton5000.ForeColor = popupButtonColor;
                RangeButton5000.FlatStyle = FlatStyle.Popup;
                RangeButton10000.ForeColor = popupButtonColor;
                RangeButton10000.FlatStyle = FlatStyle.Popup;
                RangeButton25000.ForeColor = popupButtonColor;
                RangeButton25000.FlatStyle = FlatStyle.Popup;
                RangeButton50000.ForeColor = popupButtonColor;
                RangeButton50000.FlatStyle = FlatStyle.Popup;
                RangeButton100000.ForeColor = popupButtonColor;
                RangeButton100000.FlatStyle = FlatStyle.Popup;
                RangeButton250000.ForeColor = popupButtonColor;
                RangeButton250000.FlatStyle = FlatStyle.Popup;
                RangeButton500000.ForeColor = popupButtonColor;
                RangeButton500000.FlatStyle = FlatStyle.Popup;

            }

            // Every block from here on has the same shape: the Standard look moves to the button
            // named after the matched value, and the other seven get the Popup look.
            if (bandwidth == 5000)
            {
                RangeButton2500.ForeColor = popupButtonColor;
                RangeButton2500.FlatStyle = FlatStyle.Popup;
                RangeButton5000.ForeColor = standardButtonColor;
                RangeButton5000.FlatStyle = FlatStyle.Standard;
                RangeButton10000.ForeColor = popupButtonColor;
                RangeButton10000.FlatStyle = FlatStyle.Popup;
                RangeButton25000.ForeColor = popupButtonColor;
                RangeButton25000.FlatStyle = FlatStyle.Popup;
                RangeButton50000.ForeColor = popupButtonColor;
                RangeButton50000.FlatStyle = FlatStyle.Popup;
                RangeButton100000.ForeColor = popupButtonColor;
                RangeButton100000.FlatStyle = FlatStyle.Popup;
                RangeButton250000.ForeColor = popupButtonColor;
                RangeButton250000.FlatStyle = FlatStyle.Popup;
                RangeButton500000.ForeColor = popupButtonColor;
                RangeButton500000.FlatStyle = FlatStyle.Popup;

            }

            if (bandwidth == 10000)
            {
                RangeButton2500.ForeColor = popupButtonColor;
                RangeButton2500.FlatStyle = FlatStyle.Popup;
                RangeButton5000.ForeColor = popupButtonColor;
                RangeButton5000.FlatStyle = FlatStyle.Popup;
                RangeButton10000.ForeColor = standardButtonColor;
                RangeButton10000.FlatStyle = FlatStyle.Standard;
                RangeButton25000.ForeColor = popupButtonColor;
                RangeButton25000.FlatStyle = FlatStyle.Popup;
                RangeButton50000.ForeColor = popupButtonColor;
                RangeButton50000.FlatStyle = FlatStyle.Popup;
                RangeButton100000.ForeColor = popupButtonColor;
                RangeButton100000.FlatStyle = FlatStyle.Popup;
                RangeButton250000.ForeColor = popupButtonColor;
                RangeButton250000.FlatStyle = FlatStyle.Popup;
                RangeButton500000.ForeColor = popupButtonColor;
                RangeButton500000.FlatStyle = FlatStyle.Popup;

            }

            if (bandwidth == 25000)
            {
                RangeButton2500.ForeColor = popupButtonColor;
                RangeButton2500.FlatStyle = FlatStyle.Popup;
                RangeButton5000.ForeColor = popupButtonColor;
                RangeButton5000.FlatStyle = FlatStyle.Popup;
                RangeButton10000.ForeColor = popupButtonColor;
                RangeButton10000.FlatStyle = FlatStyle.Popup;
                RangeButton25000.ForeColor = standardButtonColor;
                RangeButton25000.FlatStyle = FlatStyle.Standard;
                RangeButton50000.ForeColor = popupButtonColor;
                RangeButton50000.FlatStyle = FlatStyle.Popup;
                RangeButton100000.ForeColor = popupButtonColor;
                RangeButton100000.FlatStyle = FlatStyle.Popup;
                RangeButton250000.ForeColor = popupButtonColor;
                RangeButton250000.FlatStyle = FlatStyle.Popup;
                RangeButton500000.ForeColor = popupButtonColor;
                RangeButton500000.FlatStyle = FlatStyle.Popup;

            }

            if (bandwidth == 50000)
            {
                RangeButton2500.ForeColor = popupButtonColor;
                RangeButton2500.FlatStyle = FlatStyle.Popup;
                RangeButton5000.ForeColor = popupButtonColor;
                RangeButton5000.FlatStyle = FlatStyle.Popup;
                RangeButton10000.ForeColor = popupButtonColor;
                RangeButton10000.FlatStyle = FlatStyle.Popup;
                RangeButton25000.ForeColor = popupButtonColor;
                RangeButton25000.FlatStyle = FlatStyle.Popup;
                RangeButton50000.ForeColor = standardButtonColor;
                RangeButton50000.FlatStyle = FlatStyle.Standard;
                RangeButton100000.ForeColor = popupButtonColor;
                RangeButton100000.FlatStyle = FlatStyle.Popup;
                RangeButton250000.ForeColor = popupButtonColor;
                RangeButton250000.FlatStyle = FlatStyle.Popup;
                RangeButton500000.ForeColor = popupButtonColor;
                RangeButton500000.FlatStyle = FlatStyle.Popup;

            }

            if (bandwidth == 100000)
            {
                RangeButton2500.ForeColor = popupButtonColor;
                RangeButton2500.FlatStyle = FlatStyle.Popup;
                RangeButton5000.ForeColor = popupButtonColor;
                RangeButton5000.FlatStyle = FlatStyle.Popup;
                RangeButton10000.ForeColor = popupButtonColor;
                RangeButton10000.FlatStyle = FlatStyle.Popup;
                RangeButton25000.ForeColor = popupButtonColor;
                RangeButton25000.FlatStyle = FlatStyle.Popup;
                RangeButton50000.ForeColor = popupButtonColor;
                RangeButton50000.FlatStyle = FlatStyle.Popup;
                RangeButton100000.ForeColor = standardButtonColor;
                RangeButton100000.FlatStyle = FlatStyle.Standard;
                RangeButton250000.ForeColor = popupButtonColor;
                RangeButton250000.FlatStyle = FlatStyle.Popup;
                RangeButton500000.ForeColor = popupButtonColor;
                RangeButton500000.FlatStyle = FlatStyle.Popup;

            }

            if (bandwidth == 250000)
            {
                RangeButton2500.ForeColor = popupButtonColor;
                RangeButton2500.FlatStyle = FlatStyle.Popup;
                RangeButton5000.ForeColor = popupButtonColor;
                RangeButton5000.FlatStyle = FlatStyle.Popup;
                RangeButton10000.ForeColor = popupButtonColor;
                RangeButton10000.FlatStyle = FlatStyle.Popup;
                RangeButton25000.ForeColor = popupButtonColor;
                RangeButton25000.FlatStyle = FlatStyle.Popup;
                RangeButton50000.ForeColor = popupButtonColor;
                RangeButton50000.FlatStyle = FlatStyle.Popup;
                RangeButton100000.ForeColor = popupButtonColor;
                RangeButton100000.FlatStyle = FlatStyle.Popup;
                RangeButton250000.ForeColor = standardButtonColor;
                RangeButton250000.FlatStyle = FlatStyle.Standard;
                RangeButton500000.ForeColor = popupButtonColor;
                RangeButton500000.FlatStyle = FlatStyle.Popup;

            }

            // Largest span handled; a bandwidth above 500000 falls through every check and changes
            // nothing.
            if (bandwidth == 500000)
            {
                RangeButton2500.ForeColor = popupButtonColor;
                RangeButton2500.FlatStyle = FlatStyle.Popup;
                RangeButton5000.ForeColor = popupButtonColor;
                RangeButton5000.FlatStyle = FlatStyle.Popup;
                RangeButton10000.ForeColor = popupButtonColor;
                RangeButton10000.FlatStyle = FlatStyle.Popup;
                RangeButton25000.ForeColor = popupButtonColor;
                RangeButton25000.FlatStyle = FlatStyle.Popup;
                RangeButton50000.ForeColor = popupButtonColor;
                RangeButton50000.FlatStyle = FlatStyle.Popup;
                RangeButton100000.ForeColor = popupButtonColor;
                RangeButton100000.FlatStyle = FlatStyle.Popup;
                RangeButton250000.ForeColor = popupButtonColor;
                RangeButton250000.FlatStyle = FlatStyle.Popup;
                RangeButton500000.ForeColor = standardButtonColor;
                RangeButton500000.FlatStyle = FlatStyle.Standard;

            }

        }

        /// <summary>
        /// Positions the two band-edge markers for the band named by LastViewMode. Each case splits
        /// its setting at the first dash, parses the left part into Markers[1] and the right part
        /// into Markers[0] of MarkerGroups[0]. For example "7.0-7.3": IndexOf gives 3, Substring(0,
        /// 3) is "7.0" for Markers[1], then dashIndex becomes 4 and Substring(4) is "7.3" for
        /// Markers[0]. A mode not listed, or null, matches no case and leaves both markers where
        /// they were.
        /// </summary>
        public void UpdateBandMarkers()
        {
            // Holds the position of the first dash in the current band's setting, then is advanced
            // by one so the same variable marks where the upper value starts.
            int dashIndex;
            // LastViewMode is read once into a local, and only its exact text selects a case;
            // matching is case-sensitive, so "20M" selects nothing.
            string mode = LastViewMode;
            switch (mode)
            {
                case "160m":
                    dashIndex = Properties.Settings.Default.BandEdge160m.IndexOf("-");
                    ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge160m.Substring(0, dashIndex));
                    // Skips the dash itself so that Substring(dashIndex) returns only the upper
                    // value, up to the end of the string.
                    dashIndex++;
                    ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge160m.Substring(dashIndex));
                    // Both markers are set before this break, so a parse failure on the upper
                    // value leaves Markers[1] already moved while Markers[0] keeps its old
                    // position.
                    break;
                case "80m":
                    dashIndex = Properties.Settings.Default.BandEdge80m.IndexOf("-");
                    ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge80m.Substring(0, dashIndex));
                    dashIndex++;
                    ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge80m.Substring(dashIndex));
                    break;
                // The braces around the 60m and 40m cases only scope their statements; these cases
                // run the same steps as the others.
                case "60m":
                    {
                        // Same split as for 160m, reading BandEdge60m instead.
                        dashIndex = Properties.Settings.Default.BandEdge60m.IndexOf("-");
                        ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge60m.Substring(0, dashIndex));
                        dashIndex++;
                        ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge60m.Substring(dashIndex));
                        break;
                    }
                // Same split, reading BandEdge40m; the lower number still goes to Markers[1] and
                // the upper to Markers[0].
                case "40m":
                    {
                        dashIndex = Properties.Settings.Default.BandEdge40m.IndexOf("-");
                        ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge40m.Substring(0, dashIndex));
                        dashIndex++;
                        ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge40m.Substring(dashIndex));
                        break;
                    }
                // Same split for 30m; each cast to Mitov.PlotLab.DisplayMarker throws
                // InvalidCastException if the marker at that index is of another type.
                case "30m":
                    dashIndex = Properties.Settings.Default.BandEdge30m.IndexOf("-");
                    ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge30m.Substring(0, dashIndex));
                    dashIndex++;
                    ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge30m.Substring(dashIndex));
                    break;
                // Same split for 20m, reading BandEdge20m.
                case "20m":
                    dashIndex = Properties.Settings.Default.BandEdge20m.IndexOf("-");
                    ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge20m.Substring(0, dashIndex));
                    dashIndex++;
                    ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge20m.Substring(dashIndex));
                    break;
                case "17m":
                    dashIndex = Properties.Settings.Default.BandEdge17m.IndexOf("-");
                    ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge17m.Substring(0, dashIndex));
                    dashIndex++;
                    ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge17m.Substring(dashIndex));
                    break;
                // Same split for 15m, reading BandEdge15m.
                case "15m":
                    dashIndex = Properties.Settings.Default.BandEdge15m.IndexOf("-");
                    ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge15m.Substring(0, dashIndex));
                    dashIndex++;
                    ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge15m.Substring(dashIndex));
                    break;
                // Same split for 12m, reading BandEdge12m.
                case "12m":
                    dashIndex = Properties.Settings.Default.BandEdge12m.IndexOf("-");
                    ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge12m.Substring(0, dashIndex));
                    dashIndex++;
                    ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge12m.Substring(dashIndex));
                    break;
                // Same split for 10m, reading BandEdge10m.
                case "10m":
                    dashIndex = Properties.Settings.Default.BandEdge10m.IndexOf("-");
                    ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge10m.Substring(0, dashIndex));
                    dashIndex++;
                    ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge10m.Substring(dashIndex));
                    break;
                // Same split for 6m, reading BandEdge6m.
                case "6m":
                    dashIndex = Properties.Settings.Default.BandEdge6m.IndexOf("-");
                    ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge6m.Substring(0, dashIndex));
                    dashIndex++;
                    ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge6m.Substring(dashIndex));
                    break;
                // Same split for 2m, the last band handled; there is no default case, so any other
                // mode, including an empty string, leaves the switch with the markers unchanged.
                case "2m":
                    dashIndex = Properties.Settings.Default.BandEdge2m.IndexOf("-");
                    ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[1]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge2m.Substring(0, dashIndex));
                    dashIndex++;
                    ((Mitov.PlotLab.DisplayMarker)SpectrumDisplay.MarkerGroups[0].Markers[0]).Position.X = Convert.ToDouble(Properties.Settings.Default.BandEdge2m.Substring(dashIndex));

                    // Markers[0] has already been set from the upper value when the switch ends,
                    // matching the order used in every other case.
                    break;
            }

        }
    }
}
