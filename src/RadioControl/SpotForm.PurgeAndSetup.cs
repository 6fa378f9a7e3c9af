/*
 * Keeps the spot form's table of spots current and sets the form up when it loads. OnFormLoad
 * restores colours, cluster details and filter buttons from user settings, builds SpotTable with
 * nine string columns bound to SpotGrid, runs the first-run sign-in and settings dialogs, and then
 * either starts syncWorker or closes the form. A System.Timers callback calls PurgeExpiredSpots,
 * which deletes rows older than the SpotAge setting from SpotTable and session and then has
 * RefreshGrid2 redraw SpotGrid. Methods that may be reached from other threads re-enter themselves
 * on the UI thread through Invoke before they touch controls or the table.
 */
using System;
using System.IO;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace RadioControl
{
    public partial class SpotForm : Form , ITextTransformer
    {
        #region Class Events
        // Timer callback - purge aged spots
        public void OnPurgeElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The timer's Elapsed event can be raised on a thread-pool thread, so this handler
            // touches no control itself; PurgeExpiredSpots moves onto the UI thread before it
            // reads the table.
            PurgeExpiredSpots("");
        }
        #endregion
        #region Member functions
        void PurgeExpiredSpots(String text)
        {
            if (InvokeRequired)
            {
                // Called from another thread: marshal onto the UI thread
                this.Invoke(new Action<string>(PurgeExpiredSpots), new object[] { text });
                // Invoke is synchronous, so the calling thread waits until the UI-thread pass
                // finishes. Returning here keeps the purge from running a second time on the
                // calling thread.
                return;
            }
            try
            {
                // Set age test limit from user settings
                spotAgeMinutes = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.SpotAge);

                // Committing pending changes first matters: Delete on a row still in the Added
                // state removes it from Rows at once and shifts later indices. After AcceptChanges
                // every row is Unchanged, so Delete only marks it and the loop's indices stay
                // steady.
                SpotTable.AcceptChanges();
                DateTime spotTime;
                int rowCount = SpotTable.Rows.Count;
                // Walking from the last row down means a removal at one index never moves a row
                // that is still to be visited.
                for (int index = rowCount - 1; index >= 0; index--)
                {
                    DataRow row = SpotTable.Rows[index];
                    // The time column is parsed with a fixed format under the invariant culture. A
                    // value that doesn't match throws, which ends the whole pass in the empty
                    // catch, so rows at lower indices go unchecked and the grid isn't refreshed.
                    spotTime = DateTime.ParseExact(Convert.ToString(row[StringTable.GetMessage(15449)]), StringTable.GetMessage(15458), CultureInfo.InvariantCulture);
                    // spotAgeMinutes is read from settings at the start of each pass, so a changed
                    // SpotAge applies on the next tick. With 30 minutes, a spot stamped 12:00 is
                    // removed once UtcNow reaches 12:30 (equality counts), while one stamped 12:01
                    // survives that pass; the parsed time is compared as if it were UTC.
                    if (spotTime.AddMinutes(spotAgeMinutes) <= System.DateTime.UtcNow)
                    {
                        // Remove aged entry from table
                        row.Delete();
                        // session receives the table's row index, so its removal is addressed by
                        // the same position the row held in SpotTable.
                        session.RemoveRow(index);
                    }
                }
                // This second commit physically drops the rows marked Deleted from Rows.
                SpotTable.AcceptChanges();
                // Called directly, since this code already runs on the UI thread.
                RefreshGrid2("");
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Redraws SpotGrid and scrolls back to its first row; like the purge, it re-enters itself
        /// through Invoke when it is called off the UI thread.
        /// </summary>
        void RefreshGrid2(String text)
        {
            if (InvokeRequired)
            {
                // Called from another thread: marshal onto the UI thread
                this.Invoke(new Action<string>(RefreshGrid2), new object[] { text });
                return;
            }
            try
            {
                // Refresh grid display
                SpotGrid.Update();
                // Update only paints regions already invalidated, whereas Refresh invalidates the
                // whole grid and repaints at once. Setting FirstDisplayedScrollingRowIndex to 0
                // throws when the grid has no rows, and the empty catch absorbs that, so an empty
                // grid ends here quietly.
                SpotGrid.Refresh();
                // and reset scroll position to the top
                SpotGrid.FirstDisplayedScrollingRowIndex = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs when the form loads. Everything past the folder creation and the entity list check
        /// sits in the else branch, so when the returned text contains the checked message only the
        /// warning is shown, and no table, timer or worker is set up.
        /// </summary>
        private void OnFormLoad(object sender, System.EventArgs e)
        {
            // Check if the spots folder in Documents exists
            string spotsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            spotsFolder += StringTable.GetMessage(12683);
            if (!Directory.Exists(spotsFolder))
            {
                // CreateDirectory also creates any missing parent folders.
                DirectoryInfo folderInfo = Directory.CreateDirectory(spotsFolder);
            }

            // Check for running instance
            String instanceInfo = callsignLookup.DownloadEntityList();
            if (instanceInfo.Contains(StringTable.GetMessage(5825)))
            {
                // Display warning
                DialogResult warningResult = MessageBox.Show(StringTable.GetMessage(15499) + instanceInfo);
            }
            else
            {
                Color[] colors = new Color[4];
                // Slider button (last clicked colour = HighlightColor, unclicked colour = defaultColor)
                colors = ColorPalette.LoadSkin(toolbarPanel);
                // Only the first two entries of the loaded palette are used below: [0] marks a
                // selected filter button and [1] an unselected one.
                HighlightColor = colors[0];
                defaultColor = colors[1];

                ClearBandButton.ForeColor = HighlightColor;
                ClearBandButton.FlatStyle = FlatStyle.Standard;
                // Check first run
                FirstRun = WelveTor.Properties.Settings.Default.clFirstRun;

                // Clublog data
                Callsign = WelveTor.Properties.Settings.Default.clUserid;
                Password = WelveTor.Properties.Settings.Default.clPassword;
                Email = WelveTor.Properties.Settings.Default.clEmail;

                // Each status checkbox takes its text colour from the same status as the filter
                // state it gets further down: DefaultModeCheckBox is New, ModeFilterCheckBox2
                // Worked, ModeFilterCheckBox1 Confirmed and ModeFilterCheckBox3 Verified. The
                // settings hold HTML colour strings.
                DefaultModeCheckBox.ForeColor = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.clNewSpotColor);
                ModeFilterCheckBox2.ForeColor = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.clWorkedSpotColor);
                ModeFilterCheckBox1.ForeColor = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.clConfirmedSpotColor);
                ModeFilterCheckBox3.ForeColor = System.Drawing.ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.clVerifiedSpotColor);
                LastEntityUpdate = Convert.ToDateTime(WelveTor.Properties.Settings.Default.clLastEntityUpdate);
                ClusterHost = WelveTor.Properties.Settings.Default.clClusterNode;
                ClientCallSign = WelveTor.Properties.Settings.Default.clClusterCallSign;
                CustomClusterAddress = WelveTor.Properties.Settings.Default.clCustomClusterAddress;
                CustomClusterPort = WelveTor.Properties.Settings.Default.clCustumClusterPort;

                //Filters. Check stored settings
                // Band filter - ALL
                ClearBandButton.ForeColor = (WelveTor.Properties.Settings.Default.clFilterAll ? HighlightColor : defaultColor);
                // The branch reads back the colour just assigned, so it follows clFilterAll: when
                // set, the all-bands filter applies with Standard style; when clear, the stored
                // preset or the per-band buttons are restored.
                if (ClearBandButton.ForeColor == HighlightColor)
                {
                    activeBandFilter = StringTable.GetMessage(15829);
                    ClearBandButton.FlatStyle = FlatStyle.Standard;
                }
                else
                {

                    // Restore filter status
                    ClearBandButton.FlatStyle = FlatStyle.Popup;
                    activeBandFilter = StringTable.GetMessage(15836);
                    // Check whether preset 1 or 2 is selected
                    if ((WelveTor.Properties.Settings.Default.BandFilterP1Selected == true) || (WelveTor.Properties.Settings.Default.BandFilterP2Selected == true))
                    {
                        // When both presets are flagged, preset 1 wins because it is tested first.
                        if (WelveTor.Properties.Settings.Default.BandFilterP1Selected == true)
                        {
                            ApplyPreset(StringTable.GetMessage(15847));
                            presetIButton.ForeColor = HighlightColor;
                            presetIButton.FlatStyle = FlatStyle.Standard;
                            presetIIButton.ForeColor = defaultColor;
                            presetIIButton.FlatStyle = FlatStyle.Popup;
                        }
                        else
                        {
                            ApplyPreset(StringTable.GetMessage(15850));
                            presetIIButton.ForeColor = HighlightColor;
                            presetIIButton.FlatStyle = FlatStyle.Standard;
                            presetIButton.ForeColor = defaultColor;
                            presetIButton.FlatStyle = FlatStyle.Popup;
                        }
                    }
                    else
                    {
                        // Band filter - 160m
                        Band160mButton.ForeColor = (WelveTor.Properties.Settings.Default.clFilter160 ? HighlightColor : defaultColor);
                        // Per-band buttons are consulted only when no preset is selected. A
                        // highlighted band switches to Standard style, while an unhighlighted one
                        // keeps whatever FlatStyle it already had.
                        if (Band160mButton.ForeColor == HighlightColor) { Band160mButton.FlatStyle = FlatStyle.Standard; }

                        // Band filter - 80m
                        Band80mButton.ForeColor = (WelveTor.Properties.Settings.Default.clFilter80 ? HighlightColor : defaultColor);
                        if (Band80mButton.ForeColor == HighlightColor) { Band80mButton.FlatStyle = FlatStyle.Standard; }

                        // Band filter - 60m
                        Band60mButton.ForeColor = (WelveTor.Properties.Settings.Default.clFilter60 ? HighlightColor : defaultColor);
                        if (Band60mButton.ForeColor == HighlightColor) { Band60mButton.FlatStyle = FlatStyle.Standard; }
                        // Band filter - 40m
                        Band40mButton.ForeColor = (WelveTor.Properties.Settings.Default.clFilter40 ? HighlightColor : defaultColor);
                        if (Band40mButton.ForeColor == HighlightColor) { Band40mButton.FlatStyle = FlatStyle.Standard; }

                        // Band filter - 30m
                        Band30mButton.ForeColor = (WelveTor.Properties.Settings.Default.clFilter30 ? HighlightColor : defaultColor);
                        if (Band30mButton.ForeColor == HighlightColor) { Band30mButton.FlatStyle = FlatStyle.Standard; }
                        // Band filter - 20m
                        Band20mButton.ForeColor = (WelveTor.Properties.Settings.Default.clFilter20 ? HighlightColor : defaultColor);
                        if (Band20mButton.ForeColor == HighlightColor) { Band20mButton.FlatStyle = FlatStyle.Standard; }

                        // Band filter - 17m
                        Band17mButton.ForeColor = (WelveTor.Properties.Settings.Default.clFilter17 ? HighlightColor : defaultColor);
                        if (Band17mButton.ForeColor == HighlightColor) { Band17mButton.FlatStyle = FlatStyle.Standard; }

                        // Band filter - 15m
                        Band15mButton.ForeColor = (WelveTor.Properties.Settings.Default.clFilter15 ? HighlightColor : defaultColor);
                        if (Band15mButton.ForeColor == HighlightColor) { Band15mButton.FlatStyle = FlatStyle.Standard; }

                        // Band filter - 12m
                        Band12mButton.ForeColor = (WelveTor.Properties.Settings.Default.clFilter12 ? HighlightColor : defaultColor);
                        if (Band12mButton.ForeColor == HighlightColor) { Band12mButton.FlatStyle = FlatStyle.Standard; }

                        // Band filter - 10m
                        Band10mButton.ForeColor = (WelveTor.Properties.Settings.Default.clFilter10 ? HighlightColor : defaultColor);
                        if (Band10mButton.ForeColor == HighlightColor) { Band10mButton.FlatStyle = FlatStyle.Standard; }

                        // Band filter - 6m
                        Band6mButton.ForeColor = (WelveTor.Properties.Settings.Default.clFilter6 ? HighlightColor : defaultColor);
                        if (Band6mButton.ForeColor == HighlightColor) { Band6mButton.FlatStyle = FlatStyle.Standard; }
                        // Band filter - VHF
                        BandOtherButton.ForeColor = (WelveTor.Properties.Settings.Default.clFilterVHF ? HighlightColor : defaultColor);
                        if (BandOtherButton.ForeColor == HighlightColor) { BandOtherButton.FlatStyle = FlatStyle.Standard; }
                    }
                }

                // Status filters - New, Worked, Verified, Confirmed
                DefaultModeCheckBox.Checked = WelveTor.Properties.Settings.Default.clFilterNew;
                ModeFilterCheckBox2.Checked = WelveTor.Properties.Settings.Default.clFilterWorked;
                ModeFilterCheckBox1.Checked = WelveTor.Properties.Settings.Default.clFilterConfirmed;
                ModeFilterCheckBox3.Checked = WelveTor.Properties.Settings.Default.clFilterVerified;

                // Create table (stored spots) and bind to datagridview
                SpotTable = new DataTable();
                SpotGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;

                // Add columns
                DataColumn column1 = SpotTable.Columns.Add(StringTable.GetMessage(15855), typeof(string));
                // All nine columns are string-typed, so the purge has to parse its time value from
                // text.
                DataColumn column2 = SpotTable.Columns.Add(StringTable.GetMessage(15864), typeof(string));
                DataColumn column3 = SpotTable.Columns.Add(StringTable.GetMessage(15879), typeof(string));
                DataColumn column4 = SpotTable.Columns.Add(StringTable.GetMessage(15894), typeof(string));
                DataColumn column5 = SpotTable.Columns.Add(StringTable.GetMessage(15903), typeof(string));
                DataColumn column6 = SpotTable.Columns.Add(StringTable.GetMessage(15910), typeof(string));
                DataColumn column7 = SpotTable.Columns.Add(StringTable.GetMessage(15919), typeof(string));
                DataColumn column8 = SpotTable.Columns.Add(StringTable.GetMessage(15928), typeof(string));
                DataColumn column9 = SpotTable.Columns.Add(StringTable.GetMessage(15941), typeof(string));
                // The table is bound once its columns are in, so the grid generates one column per
                // table column (Mono's grid adds none for columns added after binding).
                // SpotGrid.Columns[6] below then exists because nine were added.
                SpotGrid.DataSource = SpotTable;

                // Set default sort (descending on the seventh column)
                DataGridViewColumn sortColumn = SpotGrid.Columns[6];
                // Sorting a string column compares text, so the descending order is textual rather
                // than numeric or chronological.
                SpotGrid.Sort(sortColumn, System.ComponentModel.ListSortDirection.Descending);

                // Set up an 80s timer
                resumeTimer = new Timer();
                resumeTimer.Tick += new EventHandler(OnResumeTimerTick);
                // 80000 ms is the 80 s named above. The timer is only created and wired here and
                // is not started in this method; its tick handler stops it again, so each start
                // yields one tick.
                resumeTimer.Interval = 80000;

                // Check for first run
                if (FirstRun == true)
                {
                    // First run: cancelling sign-in closes the window. After the settings dialog,
                    // SetupIncomplete also closes it.
                    DialogResult loginResult = DialogResult.None;
                    // Both dialogs are modal and owned by this form, so the load handler waits for
                    // each one to close.
                    LoginForm loginForm = new LoginForm(this);
                    loginForm.StartPosition = FormStartPosition.CenterParent;
                    loginResult = loginForm.ShowDialog(this);
                    if (loginResult == DialogResult.OK)
                    {
                        DialogResult settingsResult = DialogResult.None;
                        SettingsForm3 settingsForm = new SettingsForm3(this);
                        settingsForm.StartPosition = FormStartPosition.CenterParent;
                        settingsResult = settingsForm.ShowDialog(this);
                        // Only SetupIncomplete decides here; settingsResult is not examined, so a
                        // dismissed settings dialog leads on to IsEnabled unless that flag is set.
                        if (SetupIncomplete == true)
                        {
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        // Returning after Close stops the rest of the setup from running.
                        Close();
                        return;
                    }
                    // Check for, and create, database if not there
                    isBusy = IsEnabled();
                }
                else
                {
                    // Check for, and create, database if not there
                    isBusy = IsEnabled();
                }

                // isBusy holds IsEnabled's result on both paths; true starts the sync worker,
                // false ends the session.
                if (isBusy == true)
                {
                    // The cleared flag is only changed in memory in this branch and not saved
                    // here. The failure branch below both sets and saves it, so the next start
                    // runs the first-run dialogs again.
                    WelveTor.Properties.Settings.Default.clFirstRun = false;

                    // Create an async worker
                    syncWorker.WorkerSupportsCancellation = true;
                    // RunBackgroundWork runs on a thread-pool thread, so any control it touches
                    // has to go through Invoke, as ShowMessage does.
                    syncWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(RunBackgroundWork);
                    // Start the worker asynchronously with respect to this main thread
                    syncWorker.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show(StringTable.GetMessage(15950));
                    WelveTor.Properties.Settings.Default.clFirstRun = true;
                    WelveTor.Properties.Settings.Default.Save();
                    Close();
                }
            }
        }

        void OnResumeTimerTick(object sender, System.EventArgs e)
        {
            // Stopping first makes the tick one-shot.
            resumeTimer.Stop();

            if (connectButton.Text == StringTable.GetMessage(16086))
            {
                // The click is taken only when the button's caption equals the looked-up message,
                // and PerformClick sends it through the button's own Click handler.
                connectButton.PerformClick();
            }
        }

        void ShowMessage(String message)
        {
            if (this.InvokeRequired)
            {
                // Called from another thread: marshal onto the UI thread
                this.Invoke(new Action<string>(ShowMessage), new object[] { message });
                return;
            }
            else
            {
                DialogResult result = MessageBox.Show(message);
            }
        }
        #endregion
    }
}
