/*
 * Toggles band-filter buttons, where a button whose ForeColor equals HighlightColor counts as
 * selected, and that color is the state SaveSettingsOnClose later reads back into the saved
 * settings. The settings handler shows a modal dialog that can set SetupIncomplete or
 * DebugLogging; the first closes this form and the second reloads the per-band tables from an XML
 * file in the user's Personal folder. On closing, the keep-alive timer and background worker are
 * stopped before window geometry, filter choices and check boxes are written to application
 * settings and saved. Small handlers open the about dialog, close the form or open an account page
 * in the browser.
 */
#pragma warning disable 168
#pragma warning disable 219
using System;
using System.Linq;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class SpotForm : Form, ITextTransformer
    {
        // band selection/de-selection
        private void ToggleBand40(object sender, EventArgs e)
        {
            // Each band click resets the presets and sets activeBandFilter from the string table,
            // then deselects ClearBandButton; other band buttons are left as they are, so several
            // bands can be highlighted at once.
            ResetPresetColors(); activeBandFilter = StringTable.GetMessage(18410);
            ClearBandButton.ForeColor = defaultColor; ClearBandButton.FlatStyle = FlatStyle.Popup;
            // The state flips on the color alone: a first click finds defaultColor and sets
            // HighlightColor with Standard style, a second click finds HighlightColor and returns
            // to defaultColor with Popup style.
            if (Band40mButton.ForeColor == defaultColor) { Band40mButton.ForeColor = HighlightColor; Band40mButton.FlatStyle = FlatStyle.Standard; }
            else { Band40mButton.ForeColor = defaultColor; Band40mButton.FlatStyle = FlatStyle.Popup; }
        }
        private void ToggleBand30(object sender, EventArgs e)
        {
            ResetPresetColors(); activeBandFilter = StringTable.GetMessage(18415);
            ClearBandButton.ForeColor = defaultColor; ClearBandButton.FlatStyle = FlatStyle.Popup;
            if (Band30mButton.ForeColor == defaultColor) { Band30mButton.ForeColor = HighlightColor; Band30mButton.FlatStyle = FlatStyle.Standard; }
            else { Band30mButton.ForeColor = defaultColor; Band30mButton.FlatStyle = FlatStyle.Popup; }
        }
        private void ToggleBand20(object sender, EventArgs e)
        {
            ResetPresetColors(); activeBandFilter = StringTable.GetMessage(18420);
            ClearBandButton.ForeColor = defaultColor; ClearBandButton.FlatStyle = FlatStyle.Popup;
            if (Band20mButton.ForeColor == defaultColor) { Band20mButton.ForeColor = HighlightColor; Band20mButton.FlatStyle = FlatStyle.Standard; }
            else { Band20mButton.ForeColor = defaultColor; Band20mButton.FlatStyle = FlatStyle.Popup; }
        }
        private void ToggleBand17(object sender, EventArgs e)
        {
            ResetPresetColors(); activeBandFilter = StringTable.GetMessage(18425);
            ClearBandButton.ForeColor = defaultColor; ClearBandButton.FlatStyle = FlatStyle.Popup;
            if (Band17mButton.ForeColor == defaultColor) { Band17mButton.ForeColor = HighlightColor; Band17mButton.FlatStyle = FlatStyle.Standard; }
            else { Band17mButton.ForeColor = defaultColor; Band17mButton.FlatStyle = FlatStyle.Popup; }
        }
        private void ToggleBand15(object sender, EventArgs e)
        {
            ResetPresetColors(); activeBandFilter = StringTable.GetMessage(18430);
            ClearBandButton.ForeColor = defaultColor; ClearBandButton.FlatStyle = FlatStyle.Popup;
            if (Band15mButton.ForeColor == defaultColor) { Band15mButton.ForeColor = HighlightColor; Band15mButton.FlatStyle = FlatStyle.Standard; }
            else { Band15mButton.ForeColor = defaultColor; Band15mButton.FlatStyle = FlatStyle.Popup; }
        }
        private void ToggleBand12(object sender, EventArgs e)
        {
            ResetPresetColors(); activeBandFilter = StringTable.GetMessage(18435);
            ClearBandButton.ForeColor = defaultColor; ClearBandButton.FlatStyle = FlatStyle.Popup;
            if (Band12mButton.ForeColor == defaultColor) { Band12mButton.ForeColor = HighlightColor; Band12mButton.FlatStyle = FlatStyle.Standard; }
            else { Band12mButton.ForeColor = defaultColor; Band12mButton.FlatStyle = FlatStyle.Popup; }
        }
        private void ToggleBand10(object sender, EventArgs e)
        {
            ResetPresetColors(); activeBandFilter = StringTable.GetMessage(18440);
            ClearBandButton.ForeColor = defaultColor; ClearBandButton.FlatStyle = FlatStyle.Popup;
            if (Band10mButton.ForeColor == defaultColor) { Band10mButton.ForeColor = HighlightColor; Band10mButton.FlatStyle = FlatStyle.Standard; }
            else { Band10mButton.ForeColor = defaultColor; Band10mButton.FlatStyle = FlatStyle.Popup; }
        }
        private void ToggleBand6(object sender, EventArgs e)
        {
            ResetPresetColors(); activeBandFilter = StringTable.GetMessage(18445);
            ClearBandButton.ForeColor = defaultColor; ClearBandButton.FlatStyle = FlatStyle.Popup;
            if (Band6mButton.ForeColor == defaultColor) { Band6mButton.ForeColor = HighlightColor; Band6mButton.FlatStyle = FlatStyle.Standard; }
            else { Band6mButton.ForeColor = defaultColor; Band6mButton.FlatStyle = FlatStyle.Popup; }
        }
        private void ToggleBandVhf(object sender, EventArgs e)
        {
            // Same pattern as the numbered bands, but driving BandOtherButton with its own
            // string-table entry.
            ResetPresetColors(); activeBandFilter = StringTable.GetMessage(18497);
            ClearBandButton.ForeColor = defaultColor; ClearBandButton.FlatStyle = FlatStyle.Popup;
            if (BandOtherButton.ForeColor == defaultColor) { BandOtherButton.ForeColor = HighlightColor; BandOtherButton.FlatStyle = FlatStyle.Standard; }
            else { BandOtherButton.ForeColor = defaultColor; BandOtherButton.FlatStyle = FlatStyle.Popup; }
        }
        private void ResetBandButtons()
        {
            // bands deselection
            ClearBandButton.ForeColor = defaultColor; ClearBandButton.FlatStyle = FlatStyle.Popup;
            // Returns all twelve band buttons and ClearBandButton to defaultColor and Popup style,
            // so afterwards none of them reads as selected when settings are saved.
            Band160mButton.ForeColor = defaultColor; Band160mButton.FlatStyle = FlatStyle.Popup;
            Band80mButton.ForeColor = defaultColor; Band80mButton.FlatStyle = FlatStyle.Popup;
            Band60mButton.ForeColor = defaultColor; Band60mButton.FlatStyle = FlatStyle.Popup;
            Band40mButton.ForeColor = defaultColor; Band40mButton.FlatStyle = FlatStyle.Popup;
            Band30mButton.ForeColor = defaultColor; Band30mButton.FlatStyle = FlatStyle.Popup;
            Band20mButton.ForeColor = defaultColor; Band20mButton.FlatStyle = FlatStyle.Popup;
            Band17mButton.ForeColor = defaultColor; Band17mButton.FlatStyle = FlatStyle.Popup;
            Band15mButton.ForeColor = defaultColor; Band15mButton.FlatStyle = FlatStyle.Popup;
            Band12mButton.ForeColor = defaultColor; Band12mButton.FlatStyle = FlatStyle.Popup;
            Band10mButton.ForeColor = defaultColor; Band10mButton.FlatStyle = FlatStyle.Popup;
            Band6mButton.ForeColor = defaultColor; Band6mButton.FlatStyle = FlatStyle.Popup;
            BandOtherButton.ForeColor = defaultColor; BandOtherButton.FlatStyle = FlatStyle.Popup;
        }
        private void OnSettingsClick(object sender, EventArgs e)
        {
            // Passing this form lets the settings dialog set SetupIncomplete and DebugLogging, which
            // are checked once it closes.
            SettingsForm3 settingsForm = new SettingsForm3(this);
            settingsForm.StartPosition = FormStartPosition.CenterParent;
            DialogResult result = settingsForm.ShowDialog(this);
            // Close does not end this method, so the band-map reload below still runs when
            // SetupIncomplete is set.
            if (SetupIncomplete) { Close(); }
            // DebugLogging acts here as a reload request; it is cleared only after every table has
            // been reassigned, so a failed read leaves it set and the next settings close tries
            // again.
            if (DebugLogging)
            {
                // The tables are emptied before the file is read, so if ReadXml throws they stay
                // empty until a later reload succeeds.
                Table160m.Clear(); Table80m.Clear(); Table60m.Clear(); Table40m.Clear();
                Table30m.Clear(); Table20m.Clear(); Table17m.Clear(); Table15m.Clear();
                Table12m.Clear(); Table10m.Clear(); Table6m.Clear(); Table2m.Clear();
                // GetFolderPath returns the folder without a trailing separator, so any separator
                // must come from the string-table text appended to it.
                string refreshbandmaps = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + StringTable.GetMessage(6993);
                try
                {
                    database.ReadXml(refreshbandmaps);
                    // Each band field is rebound to the table of that name in the DataSet; a name
                    // not present in the file yields null for that field.
                    Table160m = database.Tables[StringTable.GetMessage(7044)];
                    Table80m = database.Tables[StringTable.GetMessage(7057)];
                    Table60m = database.Tables[StringTable.GetMessage(7068)];
                    Table40m = database.Tables[StringTable.GetMessage(7079)];
                    Table30m = database.Tables[StringTable.GetMessage(7090)];
                    Table20m = database.Tables[StringTable.GetMessage(7101)];
                    Table17m = database.Tables[StringTable.GetMessage(7112)];
                    Table15m = database.Tables[StringTable.GetMessage(7123)];
                    Table12m = database.Tables[StringTable.GetMessage(7134)];
                    Table10m = database.Tables[StringTable.GetMessage(7145)];
                    Table6m = database.Tables[StringTable.GetMessage(7156)];
                    Table2m = database.Tables[StringTable.GetMessage(7165)];
                    DebugLogging = false;
                } catch (Exception) { }
            }
        }

        public void CancelWork()
        {
            // CancelAsync only raises a cancellation request that the worker's own code has to
            // notice, and it throws if the worker was not created with cancellation support.
            syncWorker.CancelAsync();
        }

        private void SaveSettingsOnClose(object sender, FormClosingEventArgs e)
        {
            // save form position etc
            skipKeepAlive = true;   // stop all timer events from firing -> avoid exceptions
            keepAliveTimer.Stop();
            // Cancellation is requested only while the worker is running.
            if (syncWorker.IsBusy) { CancelWork(); }
            session.UncheckSpotMenu();
            // A minimized window does not report its normal position and size, so it is restored
            // first to make the stored geometry usable on the next start.
            if (WindowState == FormWindowState.Minimized) { WindowState = FormWindowState.Normal; }
            WelveTor.Properties.Settings.Default.clFormXPosition = this.Location.X;
            WelveTor.Properties.Settings.Default.clFormYPosition = this.Location.Y;
            WelveTor.Properties.Settings.Default.clFormHeight = this.Height;
            WelveTor.Properties.Settings.Default.clFormWidth = this.Width;
            // Each filter flag is true only when the button's ForeColor equals HighlightColor
            // exactly; any other color, including defaultColor, is stored as false.
            WelveTor.Properties.Settings.Default.clFilterAll = ((ClearBandButton.ForeColor == HighlightColor) ? true : false);
            WelveTor.Properties.Settings.Default.clFilter160 = ((Band160mButton.ForeColor == HighlightColor) ? true : false);
            WelveTor.Properties.Settings.Default.clFilter80 = ((Band80mButton.ForeColor == HighlightColor) ? true : false);
            WelveTor.Properties.Settings.Default.clFilter60 = ((Band60mButton.ForeColor == HighlightColor) ? true : false);
            WelveTor.Properties.Settings.Default.clFilter40 = ((Band40mButton.ForeColor == HighlightColor) ? true : false);
            WelveTor.Properties.Settings.Default.clFilter30 = ((Band30mButton.ForeColor == HighlightColor) ? true : false);
            WelveTor.Properties.Settings.Default.clFilter20 = ((Band20mButton.ForeColor == HighlightColor) ? true : false);
            WelveTor.Properties.Settings.Default.clFilter17 = ((Band17mButton.ForeColor == HighlightColor) ? true : false);
            WelveTor.Properties.Settings.Default.clFilter15 = ((Band15mButton.ForeColor == HighlightColor) ? true : false);
            WelveTor.Properties.Settings.Default.clFilter12 = ((Band12mButton.ForeColor == HighlightColor) ? true : false);
            WelveTor.Properties.Settings.Default.clFilter10 = ((Band10mButton.ForeColor == HighlightColor) ? true : false);
            WelveTor.Properties.Settings.Default.clFilter6 = ((Band6mButton.ForeColor == HighlightColor) ? true : false);
            WelveTor.Properties.Settings.Default.clFilterVHF = ((BandOtherButton.ForeColor == HighlightColor) ? true : false);
            // The two preset buttons are stored the same way, by comparing their ForeColor with
            // HighlightColor.
            WelveTor.Properties.Settings.Default.BandFilterP1Selected = ((presetIButton.ForeColor == HighlightColor) ? true : false);
            WelveTor.Properties.Settings.Default.BandFilterP2Selected = ((presetIIButton.ForeColor == HighlightColor) ? true : false);
            // The check boxes map to settings by name, not by number order: DefaultModeCheckBox
            // goes to clFilterNew, box 2 to clFilterWorked, box 1 to clFilterConfirmed and box 3
            // to clFilterVerified.
            WelveTor.Properties.Settings.Default.clFilterNew = DefaultModeCheckBox.Checked;
            WelveTor.Properties.Settings.Default.clFilterWorked = ModeFilterCheckBox2.Checked;
            WelveTor.Properties.Settings.Default.clFilterConfirmed = ModeFilterCheckBox1.Checked;
            WelveTor.Properties.Settings.Default.clFilterVerified = ModeFilterCheckBox3.Checked;
            // The AutoTune check box is persisted under UseBandMapsForSpots.
            if (AutoTune.Checked) { WelveTor.Properties.Settings.Default.UseBandMapsForSpots = true; } else { WelveTor.Properties.Settings.Default.UseBandMapsForSpots = false; }
            // Save writes the user settings to disk; the assignments above are lost at exit
            // without it.
            WelveTor.Properties.Settings.Default.Save();
        }

        private void ExitButtonClick(object sender, EventArgs e) // quit
        {
            // Close raises FormClosing, so any handler on that event still runs and can cancel the
            // close.
            Close();
        }

        private void AboutClick(object sender, EventArgs e)
        {
            Form aboutForm = new AboutDialog();
            // ShowDialog blocks this form until the about dialog is dismissed.
            DialogResult Termsofuse = aboutForm.ShowDialog();
        }

        private void OpenAccountPage(object sender, EventArgs e)
        {
            string eqslId = WelveTor.Properties.Settings.Default.clUserid;
            string eqslPs = WelveTor.Properties.Settings.Default.clPassword;
            // Both stored values must be non-empty before a page is opened; otherwise the click
            // does nothing.
            if (eqslId != "" && eqslPs != "")
            {
                // Only the user id is appended, unencoded, to the string-table text, and
                // Process.Start hands the result to the shell to open.
                System.Diagnostics.Process.Start(StringTable.GetMessage(18504) + eqslId); // show personal page in browser
            }
        }

    }
}
