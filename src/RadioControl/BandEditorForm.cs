/*
 * A settings dialog opened with a reference to the main window. It reads the band-edge limits,
 * band-edge width, spot-display mode and the VFO B split option from the application settings into
 * its controls. It writes the limits, width and spot mode back when saved. Each colour picker
 * stores a colour string in the settings and applies it at once to a part of the main window's
 * chart. Closing the dialog, whether from the save button or otherwise, turns off tracking on the
 * main window and asks it to redraw its band markers.
 */
using Mitov.InstrumentLab;
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class BandEditorForm : Form
    {

        // Invoked from the main window
        private MainForm7 device;
        public bool HasChanges = false;
        /// <summary>
        /// Read only in HandleClosing, which calls advancedForm.Close() when this is true, so it
        /// must not be set to true unless advancedForm has been assigned a form; otherwise that
        /// call throws a NullReferenceException.
        /// </summary>
        public bool AdvancedFormShown = false;
        /// <summary>
        /// The 0.999 initialiser is only a placeholder, because the constructor replaces it with
        /// the stored DC_Correction_Alpha setting.
        /// </summary>
        public double DcCorrectionAlpha = 0.999;
        /// <summary>
        /// Copied once from the main window in the constructor and not refreshed afterwards, so it
        /// can fall behind later changes to device.FrequencyText.
        /// </summary>
        public string BandName;
        private AdvancedOptionsForm advancedForm;

        private Panel mainPanel;
        private Button saveButton;
        private Button spectrumColorButton;
        private Button spectrumFillColorButton;
        private Label headerLabel;
        private Label spectrumLabel;
        private Label scaleHeaderLabel;
        private Button gridColorButton;
        private Label widthLabel;
        private Button vfoMarkerButton;
        private Label vfoLabel;
        private Button pickButtonA;
        private Button pickButtonB;
        private Button pickButtonC;
        private Button pickButtonD;
        private Label infoLabel01;
        private Label infoLabel02;
        private Label infoLabel03;
        private Label infoLabel04;
        private Panel bandEdgePanel;
        private NumericUpDown band10mHigh;
        private NumericUpDown band10mLow;
        private NumericUpDown band15mHigh;
        private NumericUpDown band15mLow;
        private NumericUpDown band20mHigh;
        private NumericUpDown band20mLow;
        private NumericUpDown band6mHigh;
        private NumericUpDown band6mLow;
        private NumericUpDown band12mHigh;
        private NumericUpDown band12mLow;
        private NumericUpDown band17mHigh;
        private NumericUpDown band17mLow;
        private NumericUpDown band30mHigh;
        private NumericUpDown band30mLow;
        private NumericUpDown band40mHigh;
        private NumericUpDown band40mLow;
        private NumericUpDown band60mHigh;
        private NumericUpDown band60mLow;
        private NumericUpDown band80mHigh;
        private NumericUpDown band80mLow;
        private NumericUpDown band160mHigh;
        private NumericUpDown band160mLow;
        private Button resetEdgeButton;
        private Label infoLabel05;
        private Label infoLabel06;
        private Label infoLabel07;
        private Label infoLabel08;
        private Label infoLabel09;
        private Label infoLabel10;
        private Label infoLabel11;
        private Label infoLabel12;
        private Label infoLabel13;
        private Label infoLabel14;
        private Label infoLabel15;
        private Label infoLabel16;
        private Label infoLabel17;
        private Label infoLabel18;
        private Label infoLabel19;
        private Label infoLabel20;
        private Label infoLabel21;
        private Label infoLabel22;
        private Label infoLabel23;
        private Label infoLabel24;
        private Label infoLabel25;
        private Label infoLabel26;
        private Label infoLabel27;
        private Label infoLabel28;
        private Label infoLabel29;
        private Label infoLabel30;
        private Label infoLabel31;
        private Label infoLabel32;
        private Label infoLabel33;
        private Label infoLabel34;
        private Label infoLabel35;
        private Label infoLabel36;
        private Label infoLabel37;
        private Label infoLabel38;
        private Label infoLabel39;
        private Label infoLabel40;
        private NumericUpDown bandEdgeWidth;
        private Button restoreDefaultsButton;
        private Label infoLabel41;
        private Panel spectrumPanel;
        public CheckBox AllSignalsCheck;
        public CheckBox SecondaryLayoutCheck;
        private Label cmdLabel;
        private Button closeScopeButton;
        private Label scopeNoteLabel;
        public CheckBox ShowVfoBOnlyCheck;
        private Panel standardScopePanel;
        private Label alphaLabel;
        private Panel dcPanel;
        private Panel colorPanel;
        private Panel devicePanel;
        private Label bandLabel;
        private Button hideButton;
        public CheckBox IqOutCheckBox;
        public CheckBox RfNotchCheck;
        private Label trackLabel;
        private TrackBar GainTrackBar;
        private Button helpButton;
        private Label alphaValueLabel;
        private RadioButton antennaAutoRadio;
        private RadioButton antennaBRadio;
        private RadioButton antennaARadio;
        private Label radioNoteLabel;
        private Label radioCaptionLabel;
        private Button spotsResetButton;
        public CheckBox IqOutEnableCheck;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent runs first so every control exists before any handler can touch it.
        /// The main window reference is then kept for the closing and colour handlers, which reach
        /// its chart, tracking flag and spot mode.
        /// </summary>
        public BandEditorForm(MainForm7 device)
        {
            InitializeComponent();
            this.device = device;
            DcCorrectionAlpha = WelveTor.Properties.Settings.Default.DC_Correction_Alpha;
            BandName = device.FrequencyText;
            return;
        }

        private string deviceModel = StringTable.Get(150731);

        private void HandleLoadEvent(object sender, EventArgs e)
        {
            return;
        }

        /// <summary>
        /// Each band setting is stored as one string holding the low edge, a separator taken from
        /// the string table, then the high edge, the same layout SaveBandEdges writes. The eleven
        /// bands are parsed one after another and all follow the same pattern.
        /// </summary>
        private void LoadBandEdges(object sender, EventArgs e)
        {
            // Populate the Band Edge Frequency Boundaries from the Application Settings
            // From the XML file.
            // 1. 160M
            int ch;
            // Worked case for a stored value of 1800, separator, 2000: IndexOf returns 4, the low
            // part is Substring(0, 4) = "1800", ch becomes 5 and the high part is Substring(5) =
            // "2000". The separator is skipped by one position only. If it is missing, IndexOf
            // gives -1 and Substring(0, -1) throws ArgumentOutOfRangeException.
            ch = WelveTor.Properties.Settings.Default.BandEdge160m.IndexOf(StringTable.Get(37948));
            // Convert.ToDecimal parses with the current culture, and assigning a NumericUpDown a
            // Value outside its Minimum to Maximum range throws ArgumentOutOfRangeException, so a
            // bad stored edge stops the load at that band.
            band160mLow.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge160m.Substring(0, ch));
            ch++;
            band160mHigh.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge160m.Substring(ch));
            // 2. 80M
            ch = WelveTor.Properties.Settings.Default.BandEdge80m.IndexOf(StringTable.Get(37948));
            band80mLow.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge80m.Substring(0, ch));
            ch++;
            band80mHigh.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge80m.Substring(ch));
            // 3. 60M
            ch = WelveTor.Properties.Settings.Default.BandEdge60m.IndexOf(StringTable.Get(37948));
            band60mLow.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge60m.Substring(0, ch));
            ch++;
            band60mHigh.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge60m.Substring(ch));
            // 4. 40M
            ch = WelveTor.Properties.Settings.Default.BandEdge40m.IndexOf(StringTable.Get(37948));
            band40mLow.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge40m.Substring(0, ch));
            ch++;
            band40mHigh.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge40m.Substring(ch));
            // 5. 30M
            ch = WelveTor.Properties.Settings.Default.BandEdge30m.IndexOf(StringTable.Get(37948));
            band30mLow.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge30m.Substring(0, ch));
            ch++;
            band30mHigh.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge30m.Substring(ch));
            // 6. 20M
            ch = WelveTor.Properties.Settings.Default.BandEdge20m.IndexOf(StringTable.Get(37948));
            band20mLow.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge20m.Substring(0, ch));
            ch++;
            band20mHigh.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge20m.Substring(ch));
            // 7. 17M
            ch = WelveTor.Properties.Settings.Default.BandEdge17m.IndexOf(StringTable.Get(37948));
            band17mLow.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge17m.Substring(0, ch));
            ch++;
            band17mHigh.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge17m.Substring(ch));
            // 8. 15M
            ch = WelveTor.Properties.Settings.Default.BandEdge15m.IndexOf(StringTable.Get(37948));
            band15mLow.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge15m.Substring(0, ch));
            ch++;
            band15mHigh.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge15m.Substring(ch));
            // 9. 12M
            ch = WelveTor.Properties.Settings.Default.BandEdge12m.IndexOf(StringTable.Get(37948));
            band12mLow.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge12m.Substring(0, ch));
            ch++;
            band12mHigh.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge12m.Substring(ch));
            // 10. 10M
            ch = WelveTor.Properties.Settings.Default.BandEdge10m.IndexOf(StringTable.Get(37948));
            band10mLow.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge10m.Substring(0, ch));
            ch++;
            band10mHigh.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge10m.Substring(ch));
            // 11. 6M
            ch = WelveTor.Properties.Settings.Default.BandEdge6m.IndexOf(StringTable.Get(37948));
            band6mLow.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge6m.Substring(0, ch));
            ch++;
            band6mHigh.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge6m.Substring(ch));
            
            // Only one of the two scope panels is brought to the top. The one chosen depends on
            // whether the K3Scope setting equals that exact string-table entry, and any other
            // value selects the standard scope panel.
            if (WelveTor.Properties.Settings.Default.K3Scope == StringTable.Get(45939))
            {
                devicePanel.BringToFront();
            }
            else
            {
                standardScopePanel.BringToFront();
            }

            // BandEdgeWidth is an integer setting, and SaveBandEdges writes it back from this
            // control.
            bandEdgeWidth.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdgeWidth);
            // The two check boxes are always set to opposite states here, so exactly one of them
            // is ticked after loading. SaveBandEdges looks only at SecondaryLayoutCheck.
            if (WelveTor.Properties.Settings.Default.SpotsOnly == true)
            {
                SecondaryLayoutCheck.Checked = true;
                AllSignalsCheck.Checked = false;
            }
            else
            {
                SecondaryLayoutCheck.Checked = false;
                AllSignalsCheck.Checked = true;
            }
            // Show the VFO B Band Pass Filter
            if (WelveTor.Properties.Settings.Default.ShowVFOBOnlyInSplit == true)
            {
                // SaveBandEdges does not write this check box back, so its state is loaded here
                // but not stored by this form.
                ShowVfoBOnlyCheck.Checked = true;
            }
            else
            {
                ShowVfoBOnlyCheck.Checked = false;
            }
            return;
        }

        /// <summary>
        /// Runs for every close, including the this.Close() at the end of SaveBandEdges. Tracking
        /// is switched off on the main window before its band markers are refreshed.
        /// </summary>
        private void HandleClosing(object sender, FormClosingEventArgs e)
        {
            // Stop tracking on the main window
            device.trackingEnabled = false;
            device.UpdateBandMarkers();
            if (AdvancedFormShown == true)
            {
                // The advanced options form is closed together with this one, but only when the
                // flag says it was shown.
                advancedForm.Close();
            }
            return;
        }

        /// <summary>
        /// A new help window opens without blocking each time, so repeated clicks open several help
        /// windows.
        /// </summary>
        private void ShowHelp(object sender, EventArgs e)
        {
            HelpForm helpForm = new HelpForm();
            helpForm.Show();
            return;
        }

        /// <summary>
        /// The dialog opens with Gold preselected, and nothing changes if the user cancels.
        /// </summary>
        private void PickSpectrumColor(object sender, EventArgs e)
        {
            // Spectrum Color
            ColorDialog dialog = new ColorDialog();
            dialog.AllowFullOpen = true;
            dialog.AnyColor = true;
            dialog.SolidColorOnly = false;
            dialog.Color = System.Drawing.Color.Gold;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The ARGB integer is formatted with a string-table format, and then six
                // characters starting at index 2 are kept and a string-table prefix is added in
                // front. The result must be text that ColorTranslator.FromHtml accepts, because
                // the same string is both stored and parsed back into a colour.
                string colorText = dialog.Color.ToArgb().ToString(StringTable.Get(12194));
                colorText = colorText.Substring(2, 6);
                colorText = StringTable.Get(12197) + colorText;
                // Only the in-memory setting changes here. It reaches the settings file only when
                // Settings.Default.Save() runs, which happens in SaveBandEdges.
                WelveTor.Properties.Settings.Default.SpectrumColor = colorText;
                ((Mitov.PlotLab.DisplayChannel)(device.chart.Channels[0])).Color = System.Drawing.ColorTranslator.FromHtml(colorText);
            }
        }

        /// <summary>
        /// Works like PickSpectrumColor, but it starts from Goldenrod, stores SpectrumFillColor and
        /// recolours the brush of the first channel link instead of the channel line.
        /// </summary>
        private void PickSpectrumFillColor(object sender, EventArgs e)
        {
            // Spectrum Fill Color
            ColorDialog dialog = new ColorDialog();
            dialog.AllowFullOpen = true;
            dialog.AnyColor = true;
            dialog.SolidColorOnly = false;
            dialog.Color = System.Drawing.Color.Goldenrod;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string colorText = dialog.Color.ToArgb().ToString(StringTable.Get(12194));
                colorText = colorText.Substring(2, 6);
                colorText = StringTable.Get(12197) + colorText;
                WelveTor.Properties.Settings.Default.SpectrumFillColor = colorText;
                // The colour applies to the chart immediately, without waiting for the settings to
                // be saved.
                device.chart.ChannelLinks[0].Brush.Color = System.Drawing.ColorTranslator.FromHtml(colorText);
            }
        }

        /// <summary>
        /// Each band is written as low value, separator, high value, mirroring the parse in
        /// LoadBandEdges. Because Convert.ToString and Convert.ToDecimal both use the current
        /// culture, a saved value reads back correctly as long as the culture stays the same.
        /// </summary>
        private void SaveBandEdges(object sender, EventArgs e)
        {
            // Take values from the form and populate the Band Edge Frequency Boundaries
            // To the XML file.
            WelveTor.Properties.Settings.Default.BandEdge160m = Convert.ToString(band160mLow.Value) + StringTable.Get(37948) + Convert.ToString(band160mHigh.Value);
            WelveTor.Properties.Settings.Default.BandEdge80m = Convert.ToString(band80mLow.Value) + StringTable.Get(37948) + Convert.ToString(band80mHigh.Value);
            WelveTor.Properties.Settings.Default.BandEdge60m = Convert.ToString(band60mLow.Value) + StringTable.Get(37948) + Convert.ToString(band60mHigh.Value);
            WelveTor.Properties.Settings.Default.BandEdge40m = Convert.ToString(band40mLow.Value) + StringTable.Get(37948) + Convert.ToString(band40mHigh.Value);
            WelveTor.Properties.Settings.Default.BandEdge30m = Convert.ToString(band30mLow.Value) + StringTable.Get(37948) + Convert.ToString(band30mHigh.Value);
            WelveTor.Properties.Settings.Default.BandEdge20m = Convert.ToString(band20mLow.Value) + StringTable.Get(37948) + Convert.ToString(band20mHigh.Value);
            WelveTor.Properties.Settings.Default.BandEdge17m = Convert.ToString(band17mLow.Value) + StringTable.Get(37948) + Convert.ToString(band17mHigh.Value);
            WelveTor.Properties.Settings.Default.BandEdge15m = Convert.ToString(band15mLow.Value) + StringTable.Get(37948) + Convert.ToString(band15mHigh.Value);
            WelveTor.Properties.Settings.Default.BandEdge12m = Convert.ToString(band12mLow.Value) + StringTable.Get(37948) + Convert.ToString(band12mHigh.Value);
            WelveTor.Properties.Settings.Default.BandEdge10m = Convert.ToString(band10mLow.Value) + StringTable.Get(37948) + Convert.ToString(band10mHigh.Value);
            WelveTor.Properties.Settings.Default.BandEdge6m = Convert.ToString(band6mLow.Value) + StringTable.Get(37948) + Convert.ToString(band6mHigh.Value);
            // Convert.ToInt32 on a decimal rounds to the nearest even number, so 2.5 is stored as
            // 2 and 3.5 as 4.
            WelveTor.Properties.Settings.Default.BandEdgeWidth = Convert.ToInt32(bandEdgeWidth.Value);
            // The spot mode is both persisted and pushed straight to the main window's spotsOnly
            // flag, so the change takes effect without a restart.
            if (SecondaryLayoutCheck.Checked == true)
            {
                WelveTor.Properties.Settings.Default.SpotsOnly = true;
                device.spotsOnly = true;
            }
            else
            {
                WelveTor.Properties.Settings.Default.SpotsOnly = false;
                device.spotsOnly = false;
            }
            // Save() also writes the colour settings changed earlier in this dialog. Close() comes
            // afterwards and triggers HandleClosing, which refreshes the main window's markers.
            WelveTor.Properties.Settings.Default.Save();
            this.Close();
            return;
        }

        /// <summary>
        /// The chosen grid colour is stored once and applied to the grid lines of both the X and Y
        /// axes, so the two always match after a pick.
        /// </summary>
        private void PickGridColor(object sender, EventArgs e)
        {
            // Spectrum Grid Color
            ColorDialog dialog = new ColorDialog();
            dialog.AllowFullOpen = true;
            dialog.AnyColor = true;
            dialog.SolidColorOnly = false;
            dialog.Color = System.Drawing.Color.Goldenrod;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string colorText = dialog.Color.ToArgb().ToString(StringTable.Get(12194));
                colorText = colorText.Substring(2, 6);
                colorText = StringTable.Get(12197) + colorText;
                WelveTor.Properties.Settings.Default.SpectrumGridColor = colorText;
                // The colour is parsed once and reused for both axes, so both get identical
                // values.
                System.Drawing.Color gridColor = System.Drawing.ColorTranslator.FromHtml(colorText);
                ((Mitov.PlotLab.BasicScopeXAxis)((Mitov.PlotLab.DataChart)device.chart).XAxis).DataView.Lines.Pen.Color = gridColor;
                ((Mitov.PlotLab.BasicScopeYAxis)((Mitov.PlotLab.DataChart)device.chart).YAxis).DataView.Lines.Pen.Color = gridColor;
            }
        }

        /// <summary>
        /// Works like the other pickers, but it stores VFOAMarkerColor and recolours the chart's
        /// first cursor.
        /// </summary>
        private void PickVfoMarkerColor(object sender, EventArgs e)
        {
            // Spectrum Marker Color
            ColorDialog dialog = new ColorDialog();
            dialog.AllowFullOpen = true;
            dialog.AnyColor = true;
            dialog.SolidColorOnly = false;
            dialog.Color = System.Drawing.Color.Goldenrod;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string colorText = dialog.Color.ToArgb().ToString(StringTable.Get(12194));
                colorText = colorText.Substring(2, 6);
                colorText = StringTable.Get(12197) + colorText;
                // As with the other colours, this only becomes permanent if SaveBandEdges later
                // calls Save() before the application exits.
                WelveTor.Properties.Settings.Default.VFOAMarkerColor = colorText;
                ((Mitov.PlotLab.DisplayCursor)device.chart.Cursors[0]).Color = System.Drawing.ColorTranslator.FromHtml(colorText);
            }
        }
    }
}
