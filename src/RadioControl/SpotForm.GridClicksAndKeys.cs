/*
 * Handles the spot grid and keyboard input of SpotForm. A click on a grid row tunes VFO A to that
 * spot through session. When AutoTune is checked, the click also looks the frequency up in the
 * table for its band, picks the narrowest matching span and passes that span's mode to SendSpot,
 * which sets the mode filter and data mode on session. The search shares two fields,
 * smallestSpanWidth and nearestSpanMode, and every band branch resets both after sending so the
 * next click starts fresh. Other handlers toggle the resume timer, ask the cluster stream for
 * spots, send function-key macros and switch the highlight between two preset buttons.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Net.Sockets;
using System.Diagnostics;
using System.Globalization;
namespace RadioControl
{
    public partial class SpotForm : System.Windows.Forms.Form, ITextTransformer
    {
        private void SpotGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Attempt to cast the sender to a DataGridView
            if (!(sender is DataGridView dataGridView)) return;

            try
            {
                // Use dataGridView instead of directly casting sender
                var frequency = dataGridView.Rows[e.RowIndex].Cells[3].Value.ToString();
                var call = dataGridView.Rows[e.RowIndex].Cells[0].Value.ToString();
                var mode = dataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                // Tuning happens on every click that gets this far, before the AutoTune check and
                // whether or not it is checked. The band lookup below only adds a mode change on
                // top of it.
                session.TuneVfoAToSpot(frequency, call, mode);
                if (AutoTune.Checked)
                {
                    double currFreq = Convert.ToDouble(frequency);

                    // Each branch covers one half-open range, with the lower bound included and
                    // the upper one excluded, and queries its own band table. A frequency in none
                    // of the ranges, such as 2000, tunes the radio but sends no mode. Example:
                    // 14074 fails every earlier test and lands in the 14000 to 14350 branch, which
                    // searches Table20m.
                    if (currFreq >= 1800 && currFreq < 2000)
                    {
                        // The filter keeps only rows whose SPOTFREQ_START..SPOTFREQ_STOP span
                        // contains the spot, with both ends inclusive. The frequency is put into
                        // the expression as text, formatted with the invariant culture.
                        var strExpression160m = currFreq.ToString(CultureInfo.InvariantCulture) + ">=SPOTFREQ_START AND " + currFreq.ToString(CultureInfo.InvariantCulture) + "<=SPOTFREQ_STOP";
                        // Select returns the matching rows as an array, and the loop below keeps
                        // the narrowest of them.
                        DataRow[] foundRowsCopy = Table160m.Select(strExpression160m);
                        foreach (DataRow dr in foundRowsCopy)
                        {
                            // Width is column 1 minus column 0, read by position, so the table
                            // must hold the start at index 0 and the stop at index 1 to agree with
                            // the names in the filter. Example: a row 14070..14099 gives 29 and a
                            // row 14000..14350 gives 350, so the 29-wide row's mode is chosen.
                            var currDiff = Convert.ToDouble(dr[1]) - Convert.ToDouble(dr[0]);
                            // The strict less-than keeps the first row found when two spans are
                            // equally wide. Once the field has been reset to 8000, a span 8000 or
                            // more wide is never chosen.
                            if (currDiff < smallestSpanWidth)
                            {
                                smallestSpanWidth = currDiff;
                                // The mode comes from column 2 of the narrowest row.
                                // Convert.ToString turns a DBNull value there into an empty
                                // string.
                                nearestSpanMode = Convert.ToString(dr[2]);
                            }
                        }
                        // With no matching row, this sends whatever nearestSpanMode already holds,
                        // which is "" after any earlier tuned click.
                        SendSpot(nearestSpanMode);
                        // Both shared fields are reset after the send, so the next click compares
                        // against 8000 again and cannot reuse this click's mode.
                        nearestSpanMode = "";
                        smallestSpanWidth = 8000;
                    }
                    else if (currFreq >= 3500 && currFreq < 4000)
                    {
                        var strExpression80m = currFreq.ToString(CultureInfo.InvariantCulture) + ">=SPOTFREQ_START AND " + currFreq.ToString(CultureInfo.InvariantCulture) + "<=SPOTFREQ_STOP";
                        // This is the same narrowest-span search as the branch above, run on
                        // Table80m, and it resets the shared fields in the same order.
                        DataRow[] foundRowsCopy = Table80m.Select(strExpression80m);
                        foreach (DataRow dr in foundRowsCopy)
                        {
                            var currDiff = Convert.ToDouble(dr[1]) - Convert.ToDouble(dr[0]);
                            if (currDiff < smallestSpanWidth)
                            {
                                smallestSpanWidth = currDiff;
                                nearestSpanMode = Convert.ToString(dr[2]);
                            }
                        }
                        SendSpot(nearestSpanMode);
                        nearestSpanMode = "";
                        smallestSpanWidth = 8000;
                    }
                    else if (currFreq >= 5330.5 && currFreq < 5403.5)
                    {
                        // The bounds here are fractional: 5330.5 is inside the range and 5403.5 is
                        // not.
                        var strExpression60m = currFreq.ToString(CultureInfo.InvariantCulture) + ">=SPOTFREQ_START AND " + currFreq.ToString(CultureInfo.InvariantCulture) + "<=SPOTFREQ_STOP";
                        DataRow[] foundRowsCopy = Table60m.Select(strExpression60m);
                        foreach (DataRow dr in foundRowsCopy)
                        {
                            var currDiff = Convert.ToDouble(dr[1]) - Convert.ToDouble(dr[0]);
                            if (currDiff < smallestSpanWidth)
                            {
                                smallestSpanWidth = currDiff;
                                nearestSpanMode = Convert.ToString(dr[2]);
                            }
                        }
                        SendSpot(nearestSpanMode);
                        nearestSpanMode = "";
                        smallestSpanWidth = 8000;
                    }
                    else if (currFreq >= 7000 && currFreq < 7300)
                    {
                        var strExpression40m = currFreq.ToString(CultureInfo.InvariantCulture) + ">=SPOTFREQ_START AND " + currFreq.ToString(CultureInfo.InvariantCulture) + "<=SPOTFREQ_STOP";
                        DataRow[] foundRowsCopy = Table40m.Select(strExpression40m);
                        foreach (DataRow dr in foundRowsCopy)
                        {
                            var currDiff = Convert.ToDouble(dr[1]) - Convert.ToDouble(dr[0]);
                            if (currDiff < smallestSpanWidth)
                            {
                                smallestSpanWidth = currDiff;
                                nearestSpanMode = Convert.ToString(dr[2]);
                            }
                        }
                        SendSpot(nearestSpanMode);
                        nearestSpanMode = "";
                        smallestSpanWidth = 8000;
                    }
                    else if (currFreq >= 10100 && currFreq < 10150)
                    {
                        var strExpression30m = currFreq.ToString(CultureInfo.InvariantCulture) + ">=SPOTFREQ_START AND " + currFreq.ToString(CultureInfo.InvariantCulture) + "<=SPOTFREQ_STOP";
                        DataRow[] foundRowsCopy = Table30m.Select(strExpression30m);
                        foreach (DataRow dr in foundRowsCopy)
                        {
                            var currDiff = Convert.ToDouble(dr[1]) - Convert.ToDouble(dr[0]);
                            if (currDiff < smallestSpanWidth)
                            {
                                smallestSpanWidth = currDiff;
                                nearestSpanMode = Convert.ToString(dr[2]);
                            }
                        }
                        SendSpot(nearestSpanMode);
                        nearestSpanMode = "";
                        smallestSpanWidth = 8000;
                    }

                    else if (currFreq >= 14000 && currFreq < 14350)
                    {
                        // For the 14074 example, the filter reads "14074>=SPOTFREQ_START AND
                        // 14074<=SPOTFREQ_STOP", so a span that starts or stops exactly at 14074
                        // still matches.
                        var strExpression20m = currFreq.ToString(CultureInfo.InvariantCulture) + ">=SPOTFREQ_START AND " + currFreq.ToString(CultureInfo.InvariantCulture) + "<=SPOTFREQ_STOP";
                        DataRow[] foundRowsCopy = Table20m.Select(strExpression20m);
                        foreach (DataRow dr in foundRowsCopy)
                        {
                            var currDiff = Convert.ToDouble(dr[1]) - Convert.ToDouble(dr[0]);
                            if (currDiff < smallestSpanWidth)
                            {
                                smallestSpanWidth = currDiff;
                                nearestSpanMode = Convert.ToString(dr[2]);
                            }
                        }
                        SendSpot(nearestSpanMode);
                        nearestSpanMode = "";
                        smallestSpanWidth = 8000;
                    }
                    else if (currFreq >= 18068 && currFreq < 18168)
                    {
                        var strExpression17m = currFreq.ToString(CultureInfo.InvariantCulture) + ">=SPOTFREQ_START AND " + currFreq.ToString(CultureInfo.InvariantCulture) + "<=SPOTFREQ_STOP";
                        DataRow[] foundRowsCopy = Table17m.Select(strExpression17m);
                        foreach (DataRow dr in foundRowsCopy)
                        {
                            var currDiff = Convert.ToDouble(dr[1]) - Convert.ToDouble(dr[0]);
                            if (currDiff < smallestSpanWidth)
                            {
                                smallestSpanWidth = currDiff;
                                nearestSpanMode = Convert.ToString(dr[2]);
                            }
                        }
                        SendSpot(nearestSpanMode);
                        nearestSpanMode = "";
                        smallestSpanWidth = 8000;
                    }
                    else if (currFreq >= 21000 && currFreq < 21450)
                    {
                        var strExpression15m = currFreq.ToString(CultureInfo.InvariantCulture) + ">=SPOTFREQ_START AND " + currFreq.ToString(CultureInfo.InvariantCulture) + "<=SPOTFREQ_STOP";
                        DataRow[] foundRowsCopy = Table15m.Select(strExpression15m);
                        foreach (DataRow dr in foundRowsCopy)
                        {
                            var currDiff = Convert.ToDouble(dr[1]) - Convert.ToDouble(dr[0]);
                            if (currDiff < smallestSpanWidth)
                            {
                                smallestSpanWidth = currDiff;
                                nearestSpanMode = Convert.ToString(dr[2]);
                            }
                        }
                        SendSpot(nearestSpanMode);
                        nearestSpanMode = "";
                        smallestSpanWidth = 8000;
                    }
                    else if (currFreq >= 24890 && currFreq < 24990)
                    {
                        var strExpression12m = currFreq.ToString(CultureInfo.InvariantCulture) + ">=SPOTFREQ_START AND " + currFreq.ToString(CultureInfo.InvariantCulture) + "<=SPOTFREQ_STOP";
                        DataRow[] foundRowsCopy = Table12m.Select(strExpression12m);
                        foreach (DataRow dr in foundRowsCopy)
                        {
                            var currDiff = Convert.ToDouble(dr[1]) - Convert.ToDouble(dr[0]);
                            if (currDiff < smallestSpanWidth)
                            {
                                smallestSpanWidth = currDiff;
                                nearestSpanMode = Convert.ToString(dr[2]);
                            }
                        }
                        SendSpot(nearestSpanMode);
                        nearestSpanMode = "";
                        smallestSpanWidth = 8000;
                    }
                    else if (currFreq >= 28000 && currFreq < 29700)
                    {
                        var strExpression10m = currFreq.ToString(CultureInfo.InvariantCulture) + ">=SPOTFREQ_START AND " + currFreq.ToString(CultureInfo.InvariantCulture) + "<=SPOTFREQ_STOP";
                        DataRow[] foundRowsCopy = Table10m.Select(strExpression10m);
                        foreach (DataRow dr in foundRowsCopy)
                        {
                            var currDiff = Convert.ToDouble(dr[1]) - Convert.ToDouble(dr[0]);
                            if (currDiff < smallestSpanWidth)
                            {
                                smallestSpanWidth = currDiff;
                                nearestSpanMode = Convert.ToString(dr[2]);
                            }
                        }
                        SendSpot(nearestSpanMode);
                        nearestSpanMode = "";
                        smallestSpanWidth = 8000;
                    }
                    else if (currFreq >= 50000 && currFreq < 54000)
                    {
                        var strExpression6m = currFreq.ToString(CultureInfo.InvariantCulture) + ">=SPOTFREQ_START AND " + currFreq.ToString(CultureInfo.InvariantCulture) + "<=SPOTFREQ_STOP";
                        DataRow[] foundRowsCopy = Table6m.Select(strExpression6m);
                        foreach (DataRow dr in foundRowsCopy)
                        {
                            var currDiff = Convert.ToDouble(dr[1]) - Convert.ToDouble(dr[0]);
                            if (currDiff < smallestSpanWidth)
                            {
                                smallestSpanWidth = currDiff;
                                nearestSpanMode = Convert.ToString(dr[2]);
                            }
                        }
                        SendSpot(nearestSpanMode);
                        nearestSpanMode = "";
                        smallestSpanWidth = 8000;
                    }
                    else if (currFreq >= 144000 && currFreq < 148000)
                    {
                        // This is the last range tested. A frequency above 148000, or in a gap
                        // between ranges, falls through and sends no mode.
                        var strExpression2m = currFreq.ToString(CultureInfo.InvariantCulture) + ">=SPOTFREQ_START AND " + currFreq.ToString(CultureInfo.InvariantCulture) + "<=SPOTFREQ_STOP";
                        DataRow[] foundRowsCopy = Table2m.Select(strExpression2m);
                        foreach (DataRow dr in foundRowsCopy)
                        { 
                            var currDiff = Convert.ToDouble(dr[1]) - Convert.ToDouble(dr[0]);
                            if (currDiff < smallestSpanWidth)
                            {
                                smallestSpanWidth = currDiff;
                                nearestSpanMode = Convert.ToString(dr[2]);
                            }
                        }
                        SendSpot(nearestSpanMode);
                        nearestSpanMode = "";
                        smallestSpanWidth = 8000;
                    }
                }
            }
            catch
            {

            }
           } 


        /// <summary>
        /// Called by SpotGridCellClick.
        /// What mode does the current spot select?
        /// </summary>
        /// <param name="nearestSpanMode"></param>
        private void SendSpot(string nearestSpanMode)
        {
            // Inside this method, nearestSpanMode is the parameter, which hides the field of the
            // same name. The assignments below change only the local argument and leave the field
            // alone. Each one stores the value its branch just tested, so the mode passed on to
            // session always equals the input.
            string currMode = nearestSpanMode;
            
           
            // Only an exact, case-sensitive "USB" gets the USB-only logging text. "SSB", "CW", the
            // empty string and any other value all get the LSB:USB text.
            if (currMode == "SSB")
            {
                nearestSpanMode = "SSB";
                loggingModeText = "Modified mode for logging:LSB:USB";
            }
            else if (currMode == "CW")
            {
                nearestSpanMode = "CW";
                loggingModeText = "Modified mode for logging:LSB:USB";
            }
            else if (currMode == "USB")
            {
                nearestSpanMode = "USB";
                loggingModeText = "Modified mode for logging:USB";
            }
            else {
                loggingModeText = "Modified mode for logging:LSB:USB";
            }
            // The mode filter is set before the data mode, and both calls receive the same mode string.
            session.SetModeFilter(nearestSpanMode);
            // loggingModeText is a field, so the text chosen here stays set after the call
            // returns.
            session.SetDataMode(nearestSpanMode, loggingModeText);
        }

        /// <summary>
        /// Ignores its argument and returns "USB" for every input, null included.
        /// </summary>
        public string Transform (string strFrequency)
        {
            return "USB";
        }
        private void OpenLookupPage(object sender, EventArgs e)
        {
            try
            {
                // Starts the lookup address built by appending Callsign. Every exception from
                // Process.Start, whatever its cause, is reported only by the install-a-browser
                // message box.
                Process.Start("https://clublog.org/dx_cluster.php?spots=" + Callsign);
            }
            catch (Exception ee)
            {
                DialogResult result = MessageBox.Show("Please install a browser on your PC " );
            }
        }
        #region buttons actions

        /// <summary>
        /// ReadingPaused tracks whether the timer is running. The button text shows the action the
        /// next click will take, so "Disconnect" means the timer is currently running.
        /// </summary>
        private void ToggleConnect(object sender, EventArgs e)
        {
            // Both branches change ReadingPaused and resumeTimer together, which keeps the flag
            // and the timer in step within this handler.
            if (ReadingPaused)
            {
                ReadingPaused = false;
                connectButton.ForeColor = defaultColor;
                connectButton.FlatStyle = FlatStyle.Popup;
                connectButton.Text = "Connect";
                resumeTimer.Stop();
            }
            else
            {
                ReadingPaused = true;
                connectButton.ForeColor = HighlightColor;
                connectButton.FlatStyle = FlatStyle.Standard;
                connectButton.Text = "Disconnect";
                resumeTimer.Start();
            }
        }

        private void SendSpotRequest(object sender, EventArgs e)
        {
            try
            {
                // The request is the text cldel: followed by the ClubLogNumSpots setting and a
                // newline, encoded as ASCII. Example: a setting of 25 writes the bytes of
                // "cldel:25\n".
                string sMessage = "cldel:" + WelveTor.Properties.Settings.Default.ClubLogNumSpots.ToString() + "\n";
                byte[] outbuffer = System.Text.Encoding.ASCII.GetBytes(sMessage);
                clusterStream.Write(outbuffer, 0, outbuffer.Length);
                // Rows are cleared only after Write returns, so if writing fails the old spots
                // stay in the grid. The catch then returns with no message.
                SpotTable.Rows.Clear();
            }
            catch (Exception ex)
            {
                return;
            }
        }

        /// <summary>
        /// F1 to F8 each read their own macro setting and send it only when it ends with a
        /// semicolon; a macro without one is skipped silently. Space sends an abort command and is
        /// the only key marked handled. Every other key, the function keys included, is left
        /// unhandled.
        /// </summary>
        private void HandleFunctionKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                try
                {
                    string f1Macro = WelveTor.Properties.Settings.Default.F1Macro;
                    // The last-character test throws on an empty macro, because Substring is asked
                    // to start at index -1. It also throws on a null setting. The catch turns both
                    // cases into doing nothing. Example: "AB;" is sent as is, while "AB" is not
                    // sent.
                    if (f1Macro.Substring(f1Macro.Length - 1, 1) == ";")
                    {
                        session.SendCommand(f1Macro);
                    }
                }
                catch (Exception ex)
                {

                }
            }
            else if (e.KeyCode == Keys.F2)
            {
                try
                {
                    string f2Macro = WelveTor.Properties.Settings.Default.F2Macro;
                    // F2 follows the same semicolon check and swallowed errors as F1, using the
                    // F2Macro setting; F3 to F8 repeat the pattern with their own settings.
                    if (f2Macro.Substring(f2Macro.Length - 1, 1) == ";")
                    {
                        session.SendCommand(f2Macro);
                    }
                }
                catch (Exception ex)
                {

                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                try
                {
                    string f3Macro = WelveTor.Properties.Settings.Default.F3Macro;
                    if (f3Macro.Substring(f3Macro.Length - 1, 1) == ";")
                    {
                        session.SendCommand(f3Macro);
                    }
                }
                catch (Exception ex)
                {

                }
            }
            else if (e.KeyCode == Keys.F4)
            {
                try
                {
                    string f4Macro = WelveTor.Properties.Settings.Default.F4Macro;
                    if (f4Macro.Substring(f4Macro.Length - 1, 1) == ";")
                    {
                        session.SendCommand(f4Macro);
                    }
                }
                catch (Exception ex)
                {

                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                try
                {
                    string f5Macro = WelveTor.Properties.Settings.Default.F5Macro;
                    if (f5Macro.Substring(f5Macro.Length - 1, 1) == ";")
                    {
                        session.SendCommand(f5Macro);
                    }
                }
                catch (Exception ex)
                {

                }
            }
            else if (e.KeyCode == Keys.F6)
            {
                try
                {
                    string f6Macro = WelveTor.Properties.Settings.Default.F6Macro;
                    if (f6Macro.Substring(f6Macro.Length - 1, 1) == ";")
                    {
                        session.SendCommand(f6Macro);
                    }
                }
                catch (Exception ex)
                {

                }
            }
            else if (e.KeyCode == Keys.F7)
            {
                try
                {
                    string f7Macro = WelveTor.Properties.Settings.Default.F7Macro;
                    if (f7Macro.Substring(f7Macro.Length - 1, 1) == ";")
                    {
                        session.SendCommand(f7Macro);
                    }
                }
                catch (Exception ex)
                {

                }
            }
            else if (e.KeyCode == Keys.F8)
            {
                try
                {
                    string f8Macro = WelveTor.Properties.Settings.Default.F8Macro;
                    // The macro text, semicolon included, goes to session.SendCommand unchanged;
                    // nothing here splits or trims it.
                    if (f8Macro.Substring(f8Macro.Length - 1, 1) == ";")
                    {
                        session.SendCommand(f8Macro);
                    }
                }
                catch (Exception ex)
                {

                }
            }
            else if (e.KeyCode == Keys.Space)
            {
                // The abort is written with no try/catch, unlike the macro branches. An exception
                // from WriteTransceiverStatus is not caught here, and Handled is then never set.
                DeviceCommands.WriteTransceiverStatus("ABORT;");
                e.Handled = true;
            }
        }
        /// <summary>
        /// Highlights presetIButton and dims presetIIButton, so the highlighted button is the one
        /// that switches to the other view.
        /// </summary>
        private void HighlightPresetI(object sender, EventArgs e)
        {
            // The status text is set before the button styles change. Each handler leaves one
            // button Standard with HighlightColor and the other Popup with defaultColor, never
            // both the same.
            updateLabel("Checking QRM in all bands...");
           
            presetIButton.ForeColor = HighlightColor;
            presetIButton.FlatStyle = FlatStyle.Standard;
            presetIIButton.ForeColor = defaultColor;
            presetIIButton.FlatStyle = FlatStyle.Popup;
        }
        /// <summary>
        /// This is the mirror of HighlightPresetI: presetIIButton is highlighted and presetIButton
        /// is dimmed.
        /// </summary>
        private void HighlightPresetII(object sender, EventArgs e)
        {
            // Same steps as HighlightPresetI, with the two buttons swapped and a different status
            // text.
            updateLabel("Clearing suggested freq.");
          
            presetIIButton.ForeColor = HighlightColor;
            presetIIButton.FlatStyle = FlatStyle.Standard;
            presetIButton.ForeColor = defaultColor;
            presetIButton.FlatStyle = FlatStyle.Popup;
        }
        /// <summary>
        /// Shows a short note in the status label.
        /// </summary>
        private void updateLabel(string text)
        {
            // The label is overwritten, not appended to, so only the latest note from the preset
            // handlers stays visible.
            statusLabel.Text = text;
        }
        /// <summary>
        /// Puts both preset buttons in the dimmed Popup style with defaultColor. Afterwards neither
        /// is highlighted, unlike after the two handlers above, which always leave exactly one
        /// highlighted.
        /// </summary>
        private void ResetPresetColors()
        {

            presetIButton.ForeColor = defaultColor;
            presetIButton.FlatStyle = FlatStyle.Popup;
            presetIIButton.ForeColor = defaultColor;
            presetIIButton.FlatStyle = FlatStyle.Popup;

        }
        #endregion buttons
    }
}
