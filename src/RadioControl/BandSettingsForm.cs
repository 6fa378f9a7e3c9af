/*
 * Lets the user edit band edge limits, spectrum scope colors and spot display options for a
 * ScopeForm, which it keeps as plot. Each band's edges are read from a settings string made of the
 * lower edge, a separator and the upper edge into a pair of NumericUpDown controls, and
 * SaveSettings writes them back in that same format before saving the settings and closing. Each
 * color picker applies the chosen color straight to plot's spectrumScope and also stores it as a
 * hex string setting. Closing the form clears plot's debug mode and resets the radio.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace RadioControl
{
	public partial class BandSettingsForm : Form
	{
        /// <summary>
        /// Starts at 0.999 but the constructor overwrites it with the stored DC_Correction_Alpha
        /// setting, so the initializer only matters until then.
        /// </summary>
        public double DcCorrectionAlpha = 0.999;
        /// <summary>
        /// The scope window whose spectrumScope colors, capture flag, debug flag and radio state
        /// this form changes; it is set once in the constructor.
        /// </summary>
        private ScopeForm plot;
        private Panel bandPanel;
        private Button applyButton;
        private Button cancelButton;
        private Button spectrumColorButton;
        private Label spectrumColorLabel;
        private Label spectrumFillLabel;
        private Label spectrumGridLabel;
        private Button spectrumFillButton;
        private Label bandEdgeLabel;
        private Button spectrumGridButton;
        private Label vfoLabel;
        private Button vfoMarkerButton;
        private Button addBandButton;
        private Button removeBandButton;
        private Button resetBandButton;
        private Label lowerEdgeLabel;
        private Label upperEdgeLabel;
        private Label bandNameLabel;
        private Label bandWidthLabel;
        private Panel bandListPanel;
        /// <summary>
        /// Each band has a Lower/Upper pair; assigning Value outside a control's Minimum and
        /// Maximum throws, so stored edges must fit the ranges the designer gave these controls.
        /// </summary>
        private NumericUpDown Upper10m;
        private NumericUpDown Lower10m;
        private NumericUpDown Upper15m;
        private NumericUpDown Lower15m;
        private NumericUpDown Upper20m;
        private NumericUpDown Lower20m;
        private NumericUpDown Upper6m;
        private NumericUpDown Lower6m;
        private NumericUpDown Upper12m;
        private NumericUpDown Lower12m;
        private NumericUpDown Upper17m;
        private NumericUpDown Lower17m;
        private NumericUpDown Upper30m;
        private NumericUpDown Lower30m;
        private NumericUpDown Upper40m;
        private NumericUpDown Lower40m;
        private NumericUpDown Upper60m;
        private NumericUpDown Lower60m;
        private NumericUpDown Upper80m;
        private NumericUpDown Lower80m;
        private NumericUpDown Upper160m;
        private NumericUpDown Lower160m;
        private Button clearBandButton;
        private Label bandLabel01;
        private Label bandLabel02;
        private Label bandLabel03;
        private Label bandLabel04;
        private Label bandLabel05;
        private Label bandLabel06;
        private Label bandLabel07;
        private Label bandLabel08;
        private Label bandLabel09;
        private Label bandLabel10;
        private Label bandLabel11;
        private Label bandLabel12;
        private Label bandLabel13;
        private Label bandLabel14;
        private Label bandLabel15;
        private Label bandLabel16;
        private Label bandLabel17;
        private Label bandLabel18;
        private Label bandLabel19;
        private Label bandLabel20;
        private Label bandLabel21;
        private Label bandLabel22;
        private Label bandLabel23;
        private Label bandLabel24;
        private Label bandLabel25;
        private Label bandLabel26;
        private Label bandLabel27;
        private Label bandLabel28;
        private Label bandLabel29;
        private Label bandLabel30;
        private Label bandLabel31;
        private Label bandLabel32;
        private Label bandLabel33;
        private Label bandLabel34;
        private Label bandLabel35;
        private Label bandLabel36;
        private NumericUpDown BandEdgeWidth;
        private Button resetColorsButton;
        private Label widthLabel;
        private Panel optionsPanel;
        public CheckBox ShowAllSpotsCheckBox;
        public CheckBox SpotsOnlyCheckBox;
        private Label optionsLabel;
        private Button browseButton;
        private Label splitLabel;
        public CheckBox VfoOnlyInSplitCheckBox;
        private Panel k3ScopePanel;
        private Label scopeLabel;
        private Panel scopePanel;
        private Panel colorSwatchPanel;
        private Panel sdrPlayPanel;
        private Label colorLabel;
        private Button colorButton;
        public CheckBox IqOutCheckBox;
        public CheckBox ShowFillOptionCheckBox;
        private Label intensityLabel;
        private TrackBar gainTrackBar;
        private Button fillButton;
        private Label modeLabel;
        private RadioButton antennaARadio;
        private RadioButton antennaBRadio;
        private RadioButton antennaCRadio;
        private Label styleLabel;
        private Label speedLabel;
        private Button infoButton;
        public CheckBox SecondIqOutCheckBox;
		/// <summary>
		/// Copied from plot.CurrentBand when the form is built, so it does not follow later band
		/// changes on plot.
		/// </summary>
		public string BandName;
        public bool UseLogScale=false; 
        public bool UseDarkTheme=false;
        private string defaultText = StringTable.GetString(150731);
        private System.ComponentModel.IContainer components=null;	
		/// <summary>
		/// Builds the controls first, then stores plot and reads the stored alpha and the current
		/// band, so handlers that use plot rely on this constructor having finished.
		/// </summary>
		public BandSettingsForm(ScopeForm plot)
		{		
			InitializeComponent();			
			
			this.plot = plot;
			DcCorrectionAlpha = WelveTor.Properties.Settings.Default.DC_Correction_Alpha;
			BandName = plot.CurrentBand;
		}
		private void OnBlankClick(object sender, System.EventArgs e)
		{		  
		}			
		/// <summary>
		/// Copies stored settings into the controls: eleven band edge pairs, the scope panel
		/// choice, the edge width and the two spot check boxes; it reads plot.IsAutoScroll, so it
		/// must run after the constructor has stored plot.
		/// </summary>
		private void LoadSettingsIntoControls(object sender, System.EventArgs e)
		{
            // Reused for every band: it holds the separator position for the lower edge and is
            // then moved one past it to start the upper edge.
            int separatorIndex = 0;

            // Finds the separator string from StringTable; if a stored value lacks it, IndexOf
            // returns -1 and the Substring call below throws.
            separatorIndex = WelveTor.Properties.Settings.Default.BandEdge160m.IndexOf(StringTable.GetString(37948));
            // The lower edge is all text before the separator; for example, with the separator at
            // index 4, characters 0 to 3 are parsed.
            Lower160m.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge160m.Substring(0, separatorIndex));
            // The upper edge starts one character past the separator's position, so with the
            // separator at index 4 it is the text from index 5 on; Convert.ToDecimal uses the
            // current culture, as does the Convert.ToString in SaveSettings that writes these
            // strings.
            separatorIndex = separatorIndex + 1; Upper160m.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge160m.Substring(separatorIndex));

            separatorIndex = WelveTor.Properties.Settings.Default.BandEdge80m.IndexOf(StringTable.GetString(37948));
            Lower80m.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge80m.Substring(0, separatorIndex));
            separatorIndex = separatorIndex + 1; Upper80m.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge80m.Substring(separatorIndex));
            
            separatorIndex = WelveTor.Properties.Settings.Default.BandEdge60m.IndexOf(StringTable.GetString(37948));
            Lower60m.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge60m.Substring(0, separatorIndex));
            separatorIndex = separatorIndex + 1; Upper60m.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge60m.Substring(separatorIndex));

            separatorIndex = WelveTor.Properties.Settings.Default.BandEdge40m.IndexOf(StringTable.GetString(37948));
            Lower40m.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge40m.Substring(0, separatorIndex));
            separatorIndex = separatorIndex + 1; Upper40m.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge40m.Substring(separatorIndex));

            separatorIndex = WelveTor.Properties.Settings.Default.BandEdge30m.IndexOf(StringTable.GetString(37948));
            Lower30m.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge30m.Substring(0, separatorIndex));
            separatorIndex = separatorIndex + 1; Upper30m.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge30m.Substring(separatorIndex));

            
            separatorIndex = WelveTor.Properties.Settings.Default.BandEdge20m.IndexOf(StringTable.GetString(37948));
            Lower20m.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge20m.Substring(0, separatorIndex));
            separatorIndex = separatorIndex + 1; Upper20m.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge20m.Substring(separatorIndex));


            separatorIndex = WelveTor.Properties.Settings.Default.BandEdge17m.IndexOf(StringTable.GetString(37948));
            Lower17m.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge17m.Substring(0, separatorIndex));
            separatorIndex = separatorIndex + 1; Upper17m.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge17m.Substring(separatorIndex));


            separatorIndex = WelveTor.Properties.Settings.Default.BandEdge15m.IndexOf(StringTable.GetString(37948));
            Lower15m.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge15m.Substring(0, separatorIndex));
            separatorIndex = separatorIndex + 1; Upper15m.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge15m.Substring(separatorIndex));
           

            separatorIndex = WelveTor.Properties.Settings.Default.BandEdge12m.IndexOf(StringTable.GetString(37948));
            Lower12m.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge12m.Substring(0, separatorIndex));
            separatorIndex = separatorIndex + 1; Upper12m.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge12m.Substring(separatorIndex));

            separatorIndex = WelveTor.Properties.Settings.Default.BandEdge10m.IndexOf(StringTable.GetString(37948));
            Lower10m.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge10m.Substring(0, separatorIndex));
            separatorIndex = separatorIndex + 1; Upper10m.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge10m.Substring(separatorIndex));
              
            separatorIndex = WelveTor.Properties.Settings.Default.BandEdge6m.IndexOf(StringTable.GetString(37948));
            Lower6m.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge6m.Substring(0, separatorIndex));
            separatorIndex = separatorIndex + 1; Upper6m.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdge6m.Substring(separatorIndex));

            // Compares the K3Scope setting with a StringTable string and uses z-order to choose
            // which of the two panels is on top.
            if (WelveTor.Properties.Settings.Default.K3Scope == StringTable.GetString(45939))
            {
                sdrPlayPanel.BringToFront();
            }
            else 
            {
                // In the other case sdrPlayPanel is pushed back as well as k3ScopePanel brought
                // forward, so the order holds no matter how the designer stacked them.
                sdrPlayPanel.SendToBack();k3ScopePanel.BringToFront();
            }

            // In auto-scroll mode the fill and color controls and the IQ output box are hidden;
            // nothing here shows them again, so they stay hidden for the life of this form.
            if (plot.IsAutoScroll)
            {
                fillButton.Visible = false; colorLabel.Visible = false; colorButton.Visible = false; IqOutCheckBox.Visible = false;
            }

            // Loaded as a decimal here and written back as an int in SaveSettings.
            BandEdgeWidth.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.BandEdgeWidth);
                      
            // The two spot boxes are always set to opposite states, so exactly one is checked
            // after loading.
            if (WelveTor.Properties.Settings.Default.SpotsOnly) { SpotsOnlyCheckBox.Checked = true; ShowAllSpotsCheckBox.Checked = false; } else { SpotsOnlyCheckBox.Checked = false; ShowAllSpotsCheckBox.Checked = true; }
            // Loaded here but not written back by SaveSettings.
            if (WelveTor.Properties.Settings.Default.ShowVFOBOnlyInSplit) { VfoOnlyInSplitCheckBox.Checked = true; } else { VfoOnlyInSplitCheckBox.Checked = false; }           
        }
        /// <summary>
        /// Clears plot's debug flag before ResetRadio, so the reset runs with debug mode already
        /// off; it runs the same way whether the user applied or cancelled.
        /// </summary>
        private void HandleFormClosing(object sender, FormClosingEventArgs e)
		{
			plot.IsDebugMode = false;
			plot.ResetRadio();
		}
        
        /// <summary>
        /// Opens a new modeless HelpForm on each click, so repeated clicks open several help
        /// windows.
        /// </summary>
        private void ShowInfoDialog(object sender, System.EventArgs e)
        {
            HelpForm freqForm = new HelpForm();
            freqForm.Show();
        }


        /// <summary>
        /// Lets the user pick the spectrum trace color; on OK it is applied at once to the first
        /// channel and stored in the SpectrumColor setting, and on Cancel nothing changes.
        /// </summary>
        private void PickSpectrumColor(object sender, System.EventArgs e)
        {
            ColorDialog MyDialog = new ColorDialog();
            MyDialog.AllowFullOpen = true;
            MyDialog.AnyColor = true;
            MyDialog.SolidColorOnly = false;
            // The dialog opens at Gold each time, not at the currently stored color.
            MyDialog.Color = Color.Gold;

            if (MyDialog.ShowDialog() == DialogResult.OK)
            {
                string hexValue;

                // Turns the packed ARGB value into text using a format string from StringTable.
                hexValue = MyDialog.Color.ToArgb().ToString(StringTable.GetString(12194));
                // Keeps six characters starting at index 2, which needs the formatted text to be
                // at least eight characters long or Substring throws.
                hexValue = hexValue.Substring(2, 6);
                // Adds a StringTable prefix so the text is in a form that ColorTranslator.FromHtml
                // can parse below and that is kept in the setting.
                hexValue = StringTable.GetString(12197) + hexValue;
                
                // Only updates the in-memory setting; it is written to disk when
                // Settings.Default.Save runs, as in SaveSettings, so picking a color and then
                // cancelling keeps it on the plot for now without saving it.
                WelveTor.Properties.Settings.Default.SpectrumColor = hexValue;
                // The plot gets the color parsed back from the stored hex text, so the screen
                // matches what would be saved.
                plot.spectrumScope.Channels[0].Color = ColorTranslator.FromHtml(hexValue);
            }  
        }
     
        /// <summary>
        /// Same steps as PickSpectrumColor, but for the fill under the spectrum trace, which is
        /// drawn by the brush of the first channel link.
        /// </summary>
        private void PickSpectrumFillColor(object sender, System.EventArgs e)
        {
            ColorDialog MyDialog = new ColorDialog();
            MyDialog.AllowFullOpen = true;
            MyDialog.AnyColor = true;
            MyDialog.SolidColorOnly = false;
            // The dialog opens at Goldenrod.
            MyDialog.Color = Color.Goldenrod;
            if (MyDialog.ShowDialog() == DialogResult.OK)
            {
                string hexValue;

                hexValue = MyDialog.Color.ToArgb().ToString(StringTable.GetString(12194));
                hexValue = hexValue.Substring(2, 6);
                hexValue = StringTable.GetString(12197) + hexValue;

                WelveTor.Properties.Settings.Default.SpectrumFillColor = hexValue;
                // Changes the brush color of the first channel link in place, so the fill updates
                // without a new brush being made.
                plot.spectrumScope.ChannelLinks[0].Brush.Color = ColorTranslator.FromHtml(hexValue);
            }
        }

        /// <summary>
        /// Writes every band edge pair, the edge width and the spots-only choice to settings, saves
        /// all settings, including colors picked earlier, and closes the form.
        /// </summary>
        private void SaveSettings(object sender, System.EventArgs e)
        {

            // Builds lower + separator + upper, the format LoadSettingsIntoControls parses; for
            // example, edges 1800 and 2000 are stored as "1800", the separator, then "2000".
            WelveTor.Properties.Settings.Default.BandEdge160m = Convert.ToString(Lower160m.Value) + StringTable.GetString(37948) + Convert.ToString(Upper160m.Value);
            WelveTor.Properties.Settings.Default.BandEdge80m = Convert.ToString(Lower80m.Value) + StringTable.GetString(37948) + Convert.ToString(Upper80m.Value);
            WelveTor.Properties.Settings.Default.BandEdge60m = Convert.ToString(Lower60m.Value) + StringTable.GetString(37948) + Convert.ToString(Upper60m.Value);
            WelveTor.Properties.Settings.Default.BandEdge40m = Convert.ToString(Lower40m.Value) + StringTable.GetString(37948) + Convert.ToString(Upper40m.Value);
            WelveTor.Properties.Settings.Default.BandEdge30m = Convert.ToString(Lower30m.Value) + StringTable.GetString(37948) + Convert.ToString(Upper30m.Value);
            WelveTor.Properties.Settings.Default.BandEdge20m = Convert.ToString(Lower20m.Value) + StringTable.GetString(37948) + Convert.ToString(Upper20m.Value);
            WelveTor.Properties.Settings.Default.BandEdge17m = Convert.ToString(Lower17m.Value) + StringTable.GetString(37948) + Convert.ToString(Upper17m.Value);            
            WelveTor.Properties.Settings.Default.BandEdge15m = Convert.ToString(Lower15m.Value) + StringTable.GetString(37948) + Convert.ToString(Upper15m.Value);            
            WelveTor.Properties.Settings.Default.BandEdge12m = Convert.ToString(Lower12m.Value) + StringTable.GetString(37948) + Convert.ToString(Upper12m.Value);            
            WelveTor.Properties.Settings.Default.BandEdge10m = Convert.ToString(Lower10m.Value) + StringTable.GetString(37948) + Convert.ToString(Upper10m.Value);            
            WelveTor.Properties.Settings.Default.BandEdge6m = Convert.ToString(Lower6m.Value) + StringTable.GetString(37948) + Convert.ToString(Upper6m.Value);

            // Convert.ToInt32 on a decimal rounds to the nearest integer with halves going to
            // even, so 2.5 is stored as 2 and 3.5 as 4.
            WelveTor.Properties.Settings.Default.BandEdgeWidth= Convert.ToInt32(BandEdgeWidth.Value);           
           
            // Only SpotsOnlyCheckBox is read; its state goes both to the SpotsOnly setting and to
            // plot.IsCapturing, so the plot changes at once as well as on the next load.
            if (SpotsOnlyCheckBox.Checked) { WelveTor.Properties.Settings.Default.SpotsOnly = true; plot.IsCapturing = true; } else { WelveTor.Properties.Settings.Default.SpotsOnly = false; plot.IsCapturing = false; }
                        
            // Saves everything held in Settings.Default, including colors chosen earlier with the
            // pickers, not only the values written above.
            WelveTor.Properties.Settings.Default.Save();
            // Closing here runs the same close handling as cancelling, so plot's debug mode is
            // cleared and the radio reset after every save.
            this.Close();
        }
 
        /// <summary>
        /// Picks one color for the scope grid; on OK it is stored in SpectrumGridColor and applied
        /// to both axes' grid line pens.
        /// </summary>
        private void PickSpectrumGridColor(object sender, System.EventArgs e)
        {
            ColorDialog MyDialog = new ColorDialog();
            MyDialog.AllowFullOpen = true;
            MyDialog.AnyColor = true;
            MyDialog.SolidColorOnly = false;
            MyDialog.Color = Color.Goldenrod;

            if (MyDialog.ShowDialog() == DialogResult.OK)
            {
                string hexValue;

                hexValue = MyDialog.Color.ToArgb().ToString(StringTable.GetString(12194));
                hexValue = hexValue.Substring(2, 6);
                hexValue = StringTable.GetString(12197) + hexValue;
                
                WelveTor.Properties.Settings.Default.SpectrumGridColor = hexValue;
                // The X and Y grid pens get the same parsed color, so both sets of grid lines
                // always match.
                plot.spectrumScope.XAxis.DataView.Lines.Pen.Color = ColorTranslator.FromHtml(hexValue);   
                plot.spectrumScope.YAxis.DataView.Lines.Pen.Color = ColorTranslator.FromHtml(hexValue);                
            }
        }
        /// <summary>
        /// Picks the color of the VFO A marker, which is drawn as the scope's first cursor, and
        /// stores it in VFOAMarkerColor.
        /// </summary>
        private void PickVfoAMarkerColor(object sender, System.EventArgs e)
        {
            ColorDialog MyDialog = new ColorDialog();
            MyDialog.AllowFullOpen = true;
            MyDialog.AnyColor = true;
            MyDialog.SolidColorOnly = false;
            MyDialog.Color = Color.Goldenrod;

            if (MyDialog.ShowDialog() == DialogResult.OK)
            {
                string hexValue;

                hexValue = MyDialog.Color.ToArgb().ToString(StringTable.GetString(12194));
                hexValue = hexValue.Substring(2, 6);
                hexValue = StringTable.GetString(12197) + hexValue;

                WelveTor.Properties.Settings.Default.VFOAMarkerColor = hexValue;
                // Only the first cursor is recolored; any other cursors keep their current colors.
                plot.spectrumScope.Cursors[0].Color = ColorTranslator.FromHtml(hexValue); 
            }
        }
      }
}
