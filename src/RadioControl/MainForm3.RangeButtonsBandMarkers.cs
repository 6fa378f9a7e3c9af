/*
 * Keeps two parts of the form's display in step with current values: the row of eight range
 * buttons and the pair of edge markers on the band scope. UpdateRangeButtons takes a bandwidth
 * value, moves onto the UI thread if needed, and restyles every button so that only the one
 * matching the value looks pressed. UpdateBandMarkers reads BandName, finds the matching stored
 * "low-high" edge string in the application settings, and writes its two numbers into the X
 * positions of the first marker group's two markers. Both methods act only on exact values or
 * names; anything else leaves the display as it was.
 */
using System;
using Mitov;
using Mitov.Data;
using System.Windows.Forms;
using Newtonsoft.Json;
using NAudio.Wave;
using System.ServiceProcess;
using System.Media;
using Newtonsoft.Json.Serialization;
using System.IO.Ports;
using Mitov.Threading;
using Microsoft.Data.Sqlite;
using Mitov.AudioLab;
using System.Speech.Synthesis;

namespace RadioControl
{
    public partial class MainForm3 : System.Windows.Forms.Form
    {
        #region methods
        /// <summary>
        /// Can be called from any thread. The value must equal 2500, 5000, 10000, 25000, 50000,
        /// 100000, 250000 or 500000 exactly, because each branch compares a double with ==. A value
        /// such as 2499.9 or 3000 matches no branch, so all eight buttons keep their previous
        /// styling, and an earlier button may still look pressed. Each branch writes all sixteen
        /// properties, not just the two that change, so the result does not depend on the earlier
        /// state.
        /// </summary>
        void UpdateRangeButtons(double bandwidth)
        {
            // Off the UI thread, Invoke re-enters this same method on the UI thread and blocks the
            // caller until it returns. On that second pass InvokeRequired is false, so control
            // reaches the else-if chain. The else keeps the first pass from touching the controls
            // on the wrong thread.
            if (InvokeRequired)
            {
                /* One range button is shown pressed (FlatStyle.Standard, active color),
                   all others are shown released (FlatStyle.Popup, inactive color). */
                Invoke(new Action<double>(UpdateRangeButtons), bandwidth);
            }

            else if ((bandwidth == 2500))
            {
                // Example: a bandwidth of 2500.0 lands here. Range2500Button gets ActiveColor and
                // Standard, and the seven other buttons get InactiveColor and Popup.
                Range2500Button.ForeColor = ActiveColor;
                Range2500Button.FlatStyle = FlatStyle.Standard;
                Range5000Button.ForeColor = InactiveColor;
                Range5000Button.FlatStyle = FlatStyle.Popup;
                Range10000Button.ForeColor = InactiveColor;
                Range10000Button.FlatStyle = FlatStyle.Popup;
                Range25000Button.ForeColor = InactiveColor;
                Range25000Button.FlatStyle = FlatStyle.Popup;
                Range50000Button.ForeColor = InactiveColor;
                Range50000Button.FlatStyle = FlatStyle.Popup;
                Range100000Button.ForeColor = InactiveColor;
                Range100000Button.FlatStyle = FlatStyle.Popup;
                Range250000Button.ForeColor = InactiveColor;
                Range250000Button.FlatStyle = FlatStyle.Popup;
                Range500000Button.ForeColor = InactiveColor;
                Range500000Button.FlatStyle = FlatStyle.Popup;
            }

            else if ((bandwidth == 5000))
            {
                // Same pattern with the second button pressed. A new range button added to the
                // form needs its pair of lines in every branch, or it keeps stale styling when
                // another range is chosen.
                Range2500Button.ForeColor = InactiveColor;
                Range2500Button.FlatStyle = FlatStyle.Popup;
                Range5000Button.ForeColor = ActiveColor;
                Range5000Button.FlatStyle = FlatStyle.Standard;
                Range10000Button.ForeColor = InactiveColor;
                Range10000Button.FlatStyle = FlatStyle.Popup;
                Range25000Button.ForeColor = InactiveColor;
                Range25000Button.FlatStyle = FlatStyle.Popup;
                Range50000Button.ForeColor = InactiveColor;
                Range50000Button.FlatStyle = FlatStyle.Popup;
                Range100000Button.ForeColor = InactiveColor;
                Range100000Button.FlatStyle = FlatStyle.Popup;
                Range250000Button.ForeColor = InactiveColor;
                Range250000Button.FlatStyle = FlatStyle.Popup;
                Range500000Button.ForeColor = InactiveColor;
                Range500000Button.FlatStyle = FlatStyle.Popup;
            }

            else if ((bandwidth == 10000))
            {
                // 10000 selects the third button. The seven buttons around it are reset one by one
                // so that a press left by an earlier call is cleared.
                Range2500Button.ForeColor = InactiveColor;
                Range2500Button.FlatStyle = FlatStyle.Popup;
                Range5000Button.ForeColor = InactiveColor;
                Range5000Button.FlatStyle = FlatStyle.Popup;
                Range10000Button.ForeColor = ActiveColor;
                Range10000Button.FlatStyle = FlatStyle.Standard;
                Range25000Button.ForeColor = InactiveColor;
                Range25000Button.FlatStyle = FlatStyle.Popup;
                Range50000Button.ForeColor = InactiveColor;
                Range50000Button.FlatStyle = FlatStyle.Popup;
                Range100000Button.ForeColor = InactiveColor;
                Range100000Button.FlatStyle = FlatStyle.Popup;
                Range250000Button.ForeColor = InactiveColor;
                Range250000Button.FlatStyle = FlatStyle.Popup;
                Range500000Button.ForeColor = InactiveColor;
                Range500000Button.FlatStyle = FlatStyle.Popup;
            }

            else if ((bandwidth == 25000))
            {
                // 25000 selects the fourth button. ForeColor and FlatStyle are set together for
                // every button, so colour and border style agree on each button after this branch.
                Range2500Button.ForeColor = InactiveColor;
                Range2500Button.FlatStyle = FlatStyle.Popup;
                Range5000Button.ForeColor = InactiveColor;
                Range5000Button.FlatStyle = FlatStyle.Popup;
                Range10000Button.ForeColor = InactiveColor;
                Range10000Button.FlatStyle = FlatStyle.Popup;
                Range25000Button.ForeColor = ActiveColor;
                Range25000Button.FlatStyle = FlatStyle.Standard;
                Range50000Button.ForeColor = InactiveColor;
                Range50000Button.FlatStyle = FlatStyle.Popup;
                Range100000Button.ForeColor = InactiveColor;
                Range100000Button.FlatStyle = FlatStyle.Popup;
                Range250000Button.ForeColor = InactiveColor;
                Range250000Button.FlatStyle = FlatStyle.Popup;
                Range500000Button.ForeColor = InactiveColor;
                Range500000Button.FlatStyle = FlatStyle.Popup;
            }

            else if ((bandwidth == 50000))
            {
                // 50000 selects the fifth button. The order of the assignments within a branch has
                // no effect on the result, since each button's two properties are written once.
                Range2500Button.ForeColor = InactiveColor;
                Range2500Button.FlatStyle = FlatStyle.Popup;
                Range5000Button.ForeColor = InactiveColor;
                Range5000Button.FlatStyle = FlatStyle.Popup;
                Range10000Button.ForeColor = InactiveColor;
                Range10000Button.FlatStyle = FlatStyle.Popup;
                Range25000Button.ForeColor = InactiveColor;
                Range25000Button.FlatStyle = FlatStyle.Popup;
                Range50000Button.ForeColor = ActiveColor;
                Range50000Button.FlatStyle = FlatStyle.Standard;
                Range100000Button.ForeColor = InactiveColor;
                Range100000Button.FlatStyle = FlatStyle.Popup;
                Range250000Button.ForeColor = InactiveColor;
                Range250000Button.FlatStyle = FlatStyle.Popup;
                Range500000Button.ForeColor = InactiveColor;
                Range500000Button.FlatStyle = FlatStyle.Popup;
            }

            else if ((bandwidth == 100000))
            {
                // 100000 selects the sixth button. The comparison is exact, so a value computed by
                // arithmetic must come out as exactly 100000.0 to land here.
                Range2500Button.ForeColor = InactiveColor;
                Range2500Button.FlatStyle = FlatStyle.Popup;
                Range5000Button.ForeColor = InactiveColor;
                Range5000Button.FlatStyle = FlatStyle.Popup;
                Range10000Button.ForeColor = InactiveColor;
                Range10000Button.FlatStyle = FlatStyle.Popup;
                Range25000Button.ForeColor = InactiveColor;
                Range25000Button.FlatStyle = FlatStyle.Popup;
                Range50000Button.ForeColor = InactiveColor;
                Range50000Button.FlatStyle = FlatStyle.Popup;
                Range100000Button.ForeColor = ActiveColor;
                Range100000Button.FlatStyle = FlatStyle.Standard;
                Range250000Button.ForeColor = InactiveColor;
                Range250000Button.FlatStyle = FlatStyle.Popup;
                Range500000Button.ForeColor = InactiveColor;
                Range500000Button.FlatStyle = FlatStyle.Popup;
            }
            else if ((bandwidth == 250000))
            {
                // 250000 selects the seventh button. This branch differs from the others only in
                // which button gets ActiveColor and Standard.
                Range2500Button.ForeColor = InactiveColor;
                Range2500Button.FlatStyle = FlatStyle.Popup;
                Range5000Button.ForeColor = InactiveColor;
                Range5000Button.FlatStyle = FlatStyle.Popup;
                Range10000Button.ForeColor = InactiveColor;
                Range10000Button.FlatStyle = FlatStyle.Popup;
                Range25000Button.ForeColor = InactiveColor;
                Range25000Button.FlatStyle = FlatStyle.Popup;
                Range50000Button.ForeColor = InactiveColor;
                Range50000Button.FlatStyle = FlatStyle.Popup;
                Range100000Button.ForeColor = InactiveColor;
                Range100000Button.FlatStyle = FlatStyle.Popup;
                Range250000Button.ForeColor = ActiveColor;
                Range250000Button.FlatStyle = FlatStyle.Standard;
                Range500000Button.ForeColor = InactiveColor;
                Range500000Button.FlatStyle = FlatStyle.Popup;
            }
            else if ((bandwidth == 500000))
            {
                // 500000 is the largest value handled and selects the eighth button. Anything
                // above it falls through the chain unchanged, as do values between the listed
                // ones.
                Range2500Button.ForeColor = InactiveColor;
                Range2500Button.FlatStyle = FlatStyle.Popup;
                Range5000Button.ForeColor = InactiveColor;
                Range5000Button.FlatStyle = FlatStyle.Popup;
                Range10000Button.ForeColor = InactiveColor;
                Range10000Button.FlatStyle = FlatStyle.Popup;
                Range25000Button.ForeColor = InactiveColor;
                Range25000Button.FlatStyle = FlatStyle.Popup;
                Range50000Button.ForeColor = InactiveColor;
                Range50000Button.FlatStyle = FlatStyle.Popup;
                Range100000Button.ForeColor = InactiveColor;
                Range100000Button.FlatStyle = FlatStyle.Popup;
                Range250000Button.ForeColor = InactiveColor;
                Range250000Button.FlatStyle = FlatStyle.Popup;
                Range500000Button.ForeColor = ActiveColor;
                Range500000Button.FlatStyle = FlatStyle.Standard;
            }

        }

        /* Band edge changed: moves the scope markers to the stored band edges */
        public void UpdateBandMarkers()
        {
            // Holds the position of the dash that separates the two edges in the settings string.
            // It is then moved past the dash to mark where the second number starts.
            int separatorIndex = 0;
            // BandName is read once, so the switch compares against a single value.
            string bandName = BandName;

            // The case labels are settings property names, so BandName must hold one of them
            // exactly, for example "BandEdge40m". Any other value matches no case and leaves both
            // markers where they were.
            switch (bandName)
            {
                case "BandEdge160m":
                    {
                        separatorIndex = WelveTor.Properties.Settings.Default.BandEdge160m.IndexOf("-");
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[1]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge160m.Substring(0, separatorIndex));
                        // Steps past the dash so the second substring starts at the first
                        // character of the upper edge; in the example, 4 becomes 5.
                        separatorIndex++;
                        // The text after the dash goes to Markers[0]. Substring(5) of the example
                        // is "2000", so Markers[0] gets 2000. The first number feeds Markers[1]
                        // and the second feeds Markers[0], so swapping the halves in the setting
                        // swaps where each marker goes.
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[0]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge160m.Substring(separatorIndex));
                        // Each case ends after one band, so each call applies only one pair of
                        // edges.
                        break;
                    }
                // 80m uses the same split as the 160m case but reads its own settings property.
                // Whatever the band, only marker group 0 is moved.
                case "BandEdge80m":
                    {
                        separatorIndex = WelveTor.Properties.Settings.Default.BandEdge80m.IndexOf("-");
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[1]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge80m.Substring(0, separatorIndex));
                        separatorIndex++;
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[0]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge80m.Substring(separatorIndex));
                        break;
                    }
                // 60m: as for every band, the stored string must hold a dash with a parsable
                // number on each side.
                case "BandEdge60m":
                    {
                        separatorIndex = WelveTor.Properties.Settings.Default.BandEdge60m.IndexOf("-");
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[1]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge60m.Substring(0, separatorIndex));
                        separatorIndex++;
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[0]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge60m.Substring(separatorIndex));
                        break;
                    }
                // 40m: the text before the dash goes to Markers[1] and the rest goes to
                // Markers[0], exactly as in the other cases.
                case "BandEdge40m":
                    {
                        separatorIndex = WelveTor.Properties.Settings.Default.BandEdge40m.IndexOf("-");
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[1]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge40m.Substring(0, separatorIndex));
                        separatorIndex++;
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[0]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge40m.Substring(separatorIndex));
                        break;
                    }
                case "BandEdge30m":
                    {
                        separatorIndex = WelveTor.Properties.Settings.Default.BandEdge30m.IndexOf("-");
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[1]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge30m.Substring(0, separatorIndex));
                        separatorIndex++;
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[0]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge30m.Substring(separatorIndex));
                        break;
                    }
                // 20m: nothing here checks that the first number is below the second; the markers
                // go to whatever values are stored.
                case "BandEdge20m":
                    {
                        separatorIndex = WelveTor.Properties.Settings.Default.BandEdge20m.IndexOf("-");
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[1]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge20m.Substring(0, separatorIndex));
                        separatorIndex++;
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[0]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge20m.Substring(separatorIndex));
                        break;
                    }
                // 17m: as with every band, if parsing the second half fails, Markers[1] has
                // already moved, so the pair is left half updated.
                case "BandEdge17m":
                    {
                        separatorIndex = WelveTor.Properties.Settings.Default.BandEdge17m.IndexOf("-");
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[1]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge17m.Substring(0, separatorIndex));
                        separatorIndex++;
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[0]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge17m.Substring(separatorIndex));
                        break;
                    }
                // 15m uses the same two-step parse: the lower edge up to the dash, then the upper
                // edge after it.
                case "BandEdge15m":
                    {
                        separatorIndex = WelveTor.Properties.Settings.Default.BandEdge15m.IndexOf("-");
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[1]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge15m.Substring(0, separatorIndex));
                        separatorIndex++;
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[0]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge15m.Substring(separatorIndex));
                        break;
                    }
                // 12m: if the setting is null, the IndexOf call throws NullReferenceException
                // before either marker moves.
                case "BandEdge12m":
                    {
                        separatorIndex = WelveTor.Properties.Settings.Default.BandEdge12m.IndexOf("-");
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[1]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge12m.Substring(0, separatorIndex));
                        separatorIndex++;
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[0]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge12m.Substring(separatorIndex));
                        break;
                    }
                // 10m: an empty setting gives IndexOf -1 and so ends in the Substring exception
                // described for the 160m case.
                case "BandEdge10m":
                    {
                        separatorIndex = WelveTor.Properties.Settings.Default.BandEdge10m.IndexOf("-");
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[1]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge10m.Substring(0, separatorIndex));
                        separatorIndex++;
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[0]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge10m.Substring(separatorIndex));
                        break;
                    }
                // 6m is parsed like the bands above, from its own settings property.
                case "BandEdge6m":
                    {
                        separatorIndex = WelveTor.Properties.Settings.Default.BandEdge6m.IndexOf("-");
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[1]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge6m.Substring(0, separatorIndex));
                        separatorIndex++;
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[0]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge6m.Substring(separatorIndex));
                        break;
                    }
                // 2m is the last name handled. A band added to the settings needs its own case
                // here, or its markers will not move.
                case "BandEdge2m":
                    {
                        separatorIndex = WelveTor.Properties.Settings.Default.BandEdge2m.IndexOf("-");
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[1]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge2m.Substring(0, separatorIndex));
                        separatorIndex++;
                        BandScope
                                            .MarkerGroups[0]
                                            .Markers[0]
                                            .Position.X = Convert.ToDouble(WelveTor.Properties.Settings.Default.BandEdge2m.Substring(separatorIndex));
                        break;
                    }
            }
        }
        #endregion
    }
}
