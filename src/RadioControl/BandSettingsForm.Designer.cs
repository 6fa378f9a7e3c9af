namespace RadioControl
{
    
    public partial class BandSettingsForm
            : System.Windows.Forms.Form
    {
        
        private void PickVfoAPassbandColor(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ColorDialog colorDialog = new System.Windows.Forms.ColorDialog();
            colorDialog.AllowFullOpen = true;
            colorDialog.AnyColor = true;
            colorDialog.SolidColorOnly = false;
            colorDialog.Color = System.Drawing.Color.Goldenrod;
            if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                string colorText;
                colorText = colorDialog.Color.ToArgb().ToString(StringTable.Get(12194));
                colorText = colorText.Substring(2, 6);
                colorText = StringTable.Get(12197) + colorText;
                
                WelveTor.Properties.Settings.Default.VFOAPassbandColor = colorText;
                plot.spectrumScope.CursorLinks[0].Selection.Brush.Color = System.Drawing.ColorTranslator.FromHtml(colorText);
                ((Mitov.PlotLab.DisplayCursor)(plot.spectrumScope.Cursors[1])).Color = System.Drawing.ColorTranslator.FromHtml(colorText);
                ((Mitov.PlotLab.DisplayCursor)(plot.spectrumScope.Cursors[2])).Color = System.Drawing.ColorTranslator.FromHtml(colorText);
            }
        }
        
        private void PickVfoBMarkerColor(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ColorDialog colorDialog = new System.Windows.Forms.ColorDialog();
            colorDialog.AllowFullOpen = true;
            colorDialog.AnyColor = true;
            colorDialog.SolidColorOnly = false;
            colorDialog.Color = System.Drawing.Color.Goldenrod;
            if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                string colorText;
                colorText = colorDialog.Color.ToArgb().ToString(StringTable.Get(12194));
                colorText = colorText.Substring(2, 6);
                colorText = StringTable.Get(12197) + colorText;
                WelveTor.Properties.Settings.Default.VFOBMarkerColor = colorText;
                ((Mitov.PlotLab.DisplayCursor)(plot.spectrumScope.Cursors[3])).Color = System.Drawing.ColorTranslator.FromHtml(colorText);
            }
        }
        
        private void PickVfoBPassbandColor(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ColorDialog colorDialog = new System.Windows.Forms.ColorDialog();
            colorDialog.AllowFullOpen = true;
            colorDialog.AnyColor = true;
            colorDialog.SolidColorOnly = false;
            colorDialog.Color = System.Drawing.Color.Goldenrod;
            if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                string colorText;
                colorText = colorDialog.Color.ToArgb().ToString(StringTable.Get(12194));
                colorText = colorText.Substring(2, 6);
                colorText = StringTable.Get(12197) + colorText;
                
                WelveTor.Properties.Settings.Default.VFOBPassbandColor = colorText;
                plot.spectrumScope.CursorLinks[1].Selection.Brush.Color = System.Drawing.ColorTranslator.FromHtml(colorText);
                ((Mitov.PlotLab.DisplayCursor)(plot.spectrumScope.Cursors[4])).Color = System.Drawing.ColorTranslator.FromHtml(colorText);
                ((Mitov.PlotLab.DisplayCursor)(plot.spectrumScope.Cursors[5])).Color = System.Drawing.ColorTranslator.FromHtml(colorText);
            }
        }
        
        private void PickSplitPassbandColor(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ColorDialog colorDialog = new System.Windows.Forms.ColorDialog();
            colorDialog.AllowFullOpen = true;
            colorDialog.AnyColor = true;
            colorDialog.SolidColorOnly = false;
            colorDialog.Color = System.Drawing.Color.Goldenrod;
            if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                string colorText;
                colorText = colorDialog.Color.ToArgb().ToString(StringTable.Get(12194));
                colorText = colorText.Substring(2, 6);
                colorText = StringTable.Get(12197) + colorText;
                
                WelveTor.Properties.Settings.Default.SplitPassbandColor = colorText;
            }
        }
        
        private void PickBandEdgeMarkerColor(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ColorDialog colorDialog = new System.Windows.Forms.ColorDialog();
            colorDialog.AllowFullOpen = true;
            colorDialog.AnyColor = true;
            colorDialog.SolidColorOnly = false;
            colorDialog.Color = System.Drawing.Color.Red;
            if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                string colorText = colorDialog.Color.ToArgb().ToString(StringTable.Get(12194));
                colorText = colorText.Substring(2, 6);
                colorText = StringTable.Get(12197) + colorText;
                
                WelveTor.Properties.Settings.Default.BandEdgeMarkerColor = colorText;
                ((Mitov.SignalLab.OptionalPenProperty)(((Mitov.PlotLab.DisplayMarkerGroup)(plot.spectrumScope.MarkerGroups[0])).CrosshairLines.Bottom)).Pen.Color = System.Drawing.ColorTranslator.FromHtml(colorText);
                ((Mitov.SignalLab.OptionalPenProperty)(((Mitov.PlotLab.DisplayMarkerGroup)(plot.spectrumScope.MarkerGroups[0])).CrosshairLines.Top)).Pen.Color = System.Drawing.ColorTranslator.FromHtml(colorText);
            }
        }
        
        private void PickPeakHoldColor(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ColorDialog colorDialog = new System.Windows.Forms.ColorDialog();
            colorDialog.AllowFullOpen = true;
            colorDialog.AnyColor = true;
            colorDialog.SolidColorOnly = false;
            colorDialog.Color = System.Drawing.Color.SteelBlue;
            if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                string colorText;
                colorText = colorDialog.Color.ToArgb().ToString(StringTable.Get(12194));
                colorText = colorText.Substring(2, 6);
                colorText = StringTable.Get(12197) + colorText;
                
                WelveTor.Properties.Settings.Default.PeakHoldColor = colorText;
                ((Mitov.PlotLab.DisplayChannel)(plot.spectrumScope.Channels[2])).Color = System.Drawing.ColorTranslator.FromHtml(colorText);
            }
        }
        
        private void PickCrosshairColor(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ColorDialog colorDialog = new System.Windows.Forms.ColorDialog();
            colorDialog.AllowFullOpen = true;
            colorDialog.AnyColor = true;
            colorDialog.SolidColorOnly = false;
            colorDialog.Color = System.Drawing.Color.Gold;
            if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                string colorText;
                colorText = colorDialog.Color.ToArgb().ToString(StringTable.Get(12194));
                colorText = colorText.Substring(2, 6);
                colorText = StringTable.Get(12197) + colorText;
                
                WelveTor.Properties.Settings.Default.CrosshairColor = colorText;
                ((Mitov.SignalLab.OptionalPenProperty)(((Mitov.PlotLab.DisplayMarkerGroup)(plot.spectrumScope.MarkerGroups[1])).CrosshairLines.Bottom)).Pen.Color = System.Drawing.ColorTranslator.FromHtml(colorText);
                ((Mitov.SignalLab.OptionalPenProperty)(((Mitov.PlotLab.DisplayMarkerGroup)(plot.spectrumScope.MarkerGroups[1])).CrosshairLines.Top)).Pen.Color = System.Drawing.ColorTranslator.FromHtml(colorText);
                ((Mitov.SignalLab.OptionalPenProperty)(((Mitov.PlotLab.DisplayMarkerGroup)(plot.spectrumScope.MarkerGroups[1])).CrosshairLines.Left)).Pen.Color = System.Drawing.ColorTranslator.FromHtml(colorText);
                ((Mitov.SignalLab.OptionalPenProperty)(((Mitov.PlotLab.DisplayMarkerGroup)(plot.spectrumScope.MarkerGroups[1])).CrosshairLines.Right)).Pen.Color = System.Drawing.ColorTranslator.FromHtml(colorText);
            }
        }
        
        private void ApplyBandEdgeWidth(object sender, System.EventArgs e)
        {
            ((Mitov.SignalLab.OptionalPenProperty)(((Mitov.PlotLab.DisplayMarkerGroup)(plot.spectrumScope.MarkerGroups[0])).CrosshairLines.Top)).Pen.Width = System.Convert.ToInt32(BandEdgeWidth.Value);
            ((Mitov.SignalLab.OptionalPenProperty)(((Mitov.PlotLab.DisplayMarkerGroup)(plot.spectrumScope.MarkerGroups[0])).CrosshairLines.Bottom)).Pen.Width = System.Convert.ToInt32(BandEdgeWidth.Value);
            WelveTor.Properties.Settings.Default.BandEdgeWidth = System.Convert.ToInt32(BandEdgeWidth.Value);
        }
        
        private void SelectVfoBFocus(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SpotsOnlyCheckBox.Checked = true;
            ShowAllSpotsCheckBox.Checked = false;
        }
        
        private void SelectVfoAFocus(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SpotsOnlyCheckBox.Checked = false;
            ShowAllSpotsCheckBox.Checked = true;
        }
        
        public void SetPlotStart(double start)
        {
            plot.ScaleFactor = start;
        }
        
        public void SetPlotEnd(double end)
        {
            plot.BiasValue = end;
        }
        
        public string GetBandCode()
        {
            string bandCode = plot.CurrentBand;
            if ((bandCode.Length == 2)) {
                bandCode = (StringTable.Get(76103) + bandCode);
            }
            return bandCode;
        }
        
        private void PaintCheckBoxLabel(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            System.Windows.Forms.CheckBox checkBox = sender as System.Windows.Forms.CheckBox;
            int textX = (this.ClientRectangle.X
                        + (System.Windows.Forms.CheckBoxRenderer.GetGlyphSize(e.Graphics, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal).Width + 1));
            int textY = (this.ClientRectangle.Y + 1);
            System.Windows.Forms.TextRenderer.DrawText(e.Graphics, checkBox.Text, checkBox.Font, new System.Drawing.Point(textX, textY), System.Drawing.Color.Gray, System.Windows.Forms.TextFormatFlags.LeftAndRightPadding);
        }
        
        private void OnShowVfoBOnlyInSplitChanged(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (VfoOnlyInSplitCheckBox.Checked) {
                WelveTor.Properties.Settings.Default.ShowVFOBOnlyInSplit = true;
                plot.IsVerbose = true;
                plot.lastPassbandSelection = StringTable.Get(124804);
                WelveTor.Properties.Settings.Default.Save();
            }
            else {
                WelveTor.Properties.Settings.Default.ShowVFOBOnlyInSplit = false;
                plot.IsVerbose = false;
                plot.lastPassbandSelection = StringTable.Get(124804);
                WelveTor.Properties.Settings.Default.Save();
            }
        }
        
        private void LoadSettings(object sender, System.EventArgs e)
        {
            System.Drawing.Color[] panelColors = new System.Drawing.Color[4];
            panelColors = ColorPalette.LoadSkin(colorSwatchPanel);
            SecondIqOutCheckBox.Checked = WelveTor.Properties.Settings.Default.IqOutEnable;
            IqOutCheckBox.Checked = WelveTor.Properties.Settings.Default.IqOutEnable;
            defaultText = plot.ScopeCaption;
            if (plot.ChannelMode.Contains(StringTable.Get(45939))) {
                if (plot.ShowLegend) {
                    sdrPlayPanel.BringToFront();
                    string deviceName = defaultText;
                    if ((deviceName == StringTable.Get(150711))) {
                        gainTrackBar.Minimum = -3;
                        ShowFillOptionCheckBox.Enabled = false;
                        ShowFillOptionCheckBox.Visible = false;
                        WelveTor.Properties.Settings.Default.SDRPlayRfNotch = 0;
                    }
                    else if ((deviceName == StringTable.Get(150720))) {
                        gainTrackBar.Minimum = -6;
                        ShowFillOptionCheckBox.Enabled = true;
                        ShowFillOptionCheckBox.Visible = true;
                        if ((WelveTor.Properties.Settings.Default.SDRPlayRfNotch == 1)) {
                            ShowFillOptionCheckBox.Checked = true;
                        }
                        else {
                            ShowFillOptionCheckBox.Checked = false;
                        }
                    }
                    else if ((deviceName == StringTable.Get(150731))) {
                        gainTrackBar.Minimum = -8;
                        ShowFillOptionCheckBox.Enabled = true;
                        ShowFillOptionCheckBox.Visible = true;
                        if ((WelveTor.Properties.Settings.Default.SDRPlayRfNotch == 1)) {
                            ShowFillOptionCheckBox.Checked = true;
                        }
                        else {
                            ShowFillOptionCheckBox.Checked = false;
                        }
                        if ((WelveTor.Properties.Settings.Default.SDRPlayRSPIIAntenna == StringTable.Get(21223))) {
                            antennaCRadio.Checked = true;
                        }
                        else if ((WelveTor.Properties.Settings.Default.SDRPlayRSPIIAntenna == StringTable.Get(21226))) {
                            antennaBRadio.Checked = true;
                        }
                        else {
                            antennaARadio.Checked = true;
                        }
                    }
                    else if ((deviceName == StringTable.Get(150740))) {
                        gainTrackBar.Minimum = -6;
                        ShowFillOptionCheckBox.Enabled = true;
                        ShowFillOptionCheckBox.Visible = true;
                        if ((WelveTor.Properties.Settings.Default.SDRPlayRfNotch == 1)) {
                            ShowFillOptionCheckBox.Checked = true;
                        }
                        else {
                            ShowFillOptionCheckBox.Checked = false;
                        }
                        if ((WelveTor.Properties.Settings.Default.SDRPlayRSPIIAntenna == StringTable.Get(21223))) {
                            antennaCRadio.Checked = true;
                        }
                        else if ((WelveTor.Properties.Settings.Default.SDRPlayRSPIIAntenna == StringTable.Get(21226))) {
                            antennaBRadio.Checked = true;
                        }
                        else {
                            antennaARadio.Checked = true;
                        }
                    }
                    else if ((deviceName == StringTable.Get(150753))) {
                        gainTrackBar.Minimum = -13;
                        ShowFillOptionCheckBox.Enabled = true;
                        ShowFillOptionCheckBox.Visible = true;
                        if ((WelveTor.Properties.Settings.Default.SDRPlayRfNotch == 1)) {
                            ShowFillOptionCheckBox.Checked = true;
                        }
                        else {
                            ShowFillOptionCheckBox.Checked = false;
                        }
                        if ((WelveTor.Properties.Settings.Default.SDRPlayRSPIIAntenna == StringTable.Get(21223))) {
                            antennaCRadio.Checked = true;
                        }
                        else if ((WelveTor.Properties.Settings.Default.SDRPlayRSPIIAntenna == StringTable.Get(21226))) {
                            antennaBRadio.Checked = true;
                        }
                        else {
                            antennaARadio.Checked = true;
                        }
                    }
                }
                if ((WelveTor.Properties.Settings.Default.K3Scope == StringTable.Get(45954))) {
                    try {
                        gainTrackBar.Value = (WelveTor.Properties.Settings.Default.SDRPlayGain * -1);
                    }
                    catch {
                        gainTrackBar.Value = -3;
                    }
                }
                else {
                    BandName = GetBandCode();
                    try {
                        string band = BandName;
                        if ((band == StringTable.Get(48281))) {
                            gainTrackBar.Value = (WelveTor.Properties.Settings.Default.SdrPlayGain160 * -1);
                        }
                        else {
                            if ((band == StringTable.Get(48290))) {
                                gainTrackBar.Value = (WelveTor.Properties.Settings.Default.SdrPlayGain80 * -1);
                            }
                            else {
                                if ((band == StringTable.Get(48299))) {
                                    gainTrackBar.Value = (WelveTor.Properties.Settings.Default.SdrPlayGain60 * -1);
                                }
                                else {
                                    if ((band == StringTable.Get(48308))) {
                                        gainTrackBar.Value = (WelveTor.Properties.Settings.Default.SdrPlayGain40 * -1);
                                    }
                                    else {
                                        if ((band == StringTable.Get(48317))) {
                                            gainTrackBar.Value = (WelveTor.Properties.Settings.Default.SdrPlayGain30 * -1);
                                        }
                                        else {
                                            if ((band == StringTable.Get(48326))) {
                                                gainTrackBar.Value = (WelveTor.Properties.Settings.Default.SdrPlayGain20 * -1);
                                            }
                                            else {
                                                if ((band == StringTable.Get(48335))) {
                                                    gainTrackBar.Value = (WelveTor.Properties.Settings.Default.SdrPlayGain17 * -1);
                                                }
                                                else {
                                                    if ((band == StringTable.Get(48344))) {
                                                        gainTrackBar.Value = (WelveTor.Properties.Settings.Default.SdrPlayGain15 * -1);
                                                    }
                                                    else {
                                                        if ((band == StringTable.Get(48353))) {
                                                            gainTrackBar.Value = (WelveTor.Properties.Settings.Default.SdrPlayGain12 * -1);
                                                        }
                                                        else {
                                                            if ((band == StringTable.Get(48362))) {
                                                                gainTrackBar.Value = (WelveTor.Properties.Settings.Default.SdrPlayGain10 * -1);
                                                            }
                                                            else {
                                                                if ((band == StringTable.Get(48371))) {
                                                                    gainTrackBar.Value = (WelveTor.Properties.Settings.Default.SdrPlayGain6 * -1);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (System.Exception) {
                    }
                }
            }
            else {
                scopePanel.BringToFront();
            }
        }
        
        private void ClearSdrPlayDeviceIndex(object sender, System.EventArgs e)
        {
            WelveTor.Properties.Settings.Default.SDRPlayDeviceIndex = StringTable.Get(133890);
            WelveTor.Properties.Settings.Default.Save();
        }
    
        private void InitializeComponent()
        {
            this.bandPanel = new System.Windows.Forms.Panel();
            this.applyButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.spectrumColorButton = new System.Windows.Forms.Button();
            this.spectrumColorLabel = new System.Windows.Forms.Label();
            this.spectrumFillLabel = new System.Windows.Forms.Label();
            this.spectrumGridLabel = new System.Windows.Forms.Label();
            this.spectrumFillButton = new System.Windows.Forms.Button();
            this.bandEdgeLabel = new System.Windows.Forms.Label();
            this.spectrumGridButton = new System.Windows.Forms.Button();
            this.vfoLabel = new System.Windows.Forms.Label();
            this.vfoMarkerButton = new System.Windows.Forms.Button();
            this.addBandButton = new System.Windows.Forms.Button();
            this.removeBandButton = new System.Windows.Forms.Button();
            this.resetBandButton = new System.Windows.Forms.Button();
            this.lowerEdgeLabel = new System.Windows.Forms.Label();
            this.upperEdgeLabel = new System.Windows.Forms.Label();
            this.bandNameLabel = new System.Windows.Forms.Label();
            this.bandWidthLabel = new System.Windows.Forms.Label();
            this.bandListPanel = new System.Windows.Forms.Panel();
            this.Upper10m = new System.Windows.Forms.NumericUpDown();
            this.Lower10m = new System.Windows.Forms.NumericUpDown();
            this.Upper15m = new System.Windows.Forms.NumericUpDown();
            this.Lower15m = new System.Windows.Forms.NumericUpDown();
            this.Upper20m = new System.Windows.Forms.NumericUpDown();
            this.Lower20m = new System.Windows.Forms.NumericUpDown();
            this.Upper6m = new System.Windows.Forms.NumericUpDown();
            this.Lower6m = new System.Windows.Forms.NumericUpDown();
            this.Upper12m = new System.Windows.Forms.NumericUpDown();
            this.Lower12m = new System.Windows.Forms.NumericUpDown();
            this.Upper17m = new System.Windows.Forms.NumericUpDown();
            this.Lower17m = new System.Windows.Forms.NumericUpDown();
            this.Upper30m = new System.Windows.Forms.NumericUpDown();
            this.Lower30m = new System.Windows.Forms.NumericUpDown();
            this.Upper40m = new System.Windows.Forms.NumericUpDown();
            this.Lower40m = new System.Windows.Forms.NumericUpDown();
            this.Upper60m = new System.Windows.Forms.NumericUpDown();
            this.Lower60m = new System.Windows.Forms.NumericUpDown();
            this.Upper80m = new System.Windows.Forms.NumericUpDown();
            this.Lower80m = new System.Windows.Forms.NumericUpDown();
            this.Upper160m = new System.Windows.Forms.NumericUpDown();
            this.Lower160m = new System.Windows.Forms.NumericUpDown();
            this.clearBandButton = new System.Windows.Forms.Button();
            this.bandLabel01 = new System.Windows.Forms.Label();
            this.bandLabel02 = new System.Windows.Forms.Label();
            this.bandLabel03 = new System.Windows.Forms.Label();
            this.bandLabel04 = new System.Windows.Forms.Label();
            this.bandLabel05 = new System.Windows.Forms.Label();
            this.bandLabel06 = new System.Windows.Forms.Label();
            this.bandLabel07 = new System.Windows.Forms.Label();
            this.bandLabel08 = new System.Windows.Forms.Label();
            this.bandLabel09 = new System.Windows.Forms.Label();
            this.bandLabel10 = new System.Windows.Forms.Label();
            this.bandLabel11 = new System.Windows.Forms.Label();
            this.bandLabel12 = new System.Windows.Forms.Label();
            this.bandLabel13 = new System.Windows.Forms.Label();
            this.bandLabel14 = new System.Windows.Forms.Label();
            this.bandLabel15 = new System.Windows.Forms.Label();
            this.bandLabel16 = new System.Windows.Forms.Label();
            this.bandLabel17 = new System.Windows.Forms.Label();
            this.bandLabel18 = new System.Windows.Forms.Label();
            this.bandLabel19 = new System.Windows.Forms.Label();
            this.bandLabel20 = new System.Windows.Forms.Label();
            this.bandLabel21 = new System.Windows.Forms.Label();
            this.bandLabel22 = new System.Windows.Forms.Label();
            this.bandLabel23 = new System.Windows.Forms.Label();
            this.bandLabel24 = new System.Windows.Forms.Label();
            this.bandLabel25 = new System.Windows.Forms.Label();
            this.bandLabel26 = new System.Windows.Forms.Label();
            this.bandLabel27 = new System.Windows.Forms.Label();
            this.bandLabel28 = new System.Windows.Forms.Label();
            this.bandLabel29 = new System.Windows.Forms.Label();
            this.bandLabel30 = new System.Windows.Forms.Label();
            this.bandLabel31 = new System.Windows.Forms.Label();
            this.bandLabel32 = new System.Windows.Forms.Label();
            this.bandLabel33 = new System.Windows.Forms.Label();
            this.bandLabel34 = new System.Windows.Forms.Label();
            this.bandLabel35 = new System.Windows.Forms.Label();
            this.bandLabel36 = new System.Windows.Forms.Label();
            this.BandEdgeWidth = new System.Windows.Forms.NumericUpDown();
            this.resetColorsButton = new System.Windows.Forms.Button();
            this.widthLabel = new System.Windows.Forms.Label();
            this.optionsPanel = new System.Windows.Forms.Panel();
            this.ShowAllSpotsCheckBox = new System.Windows.Forms.CheckBox();
            this.SpotsOnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.optionsLabel = new System.Windows.Forms.Label();
            this.browseButton = new System.Windows.Forms.Button();
            this.splitLabel = new System.Windows.Forms.Label();
            this.VfoOnlyInSplitCheckBox = new System.Windows.Forms.CheckBox();
            this.k3ScopePanel = new System.Windows.Forms.Panel();
            this.scopeLabel = new System.Windows.Forms.Label();
            this.scopePanel = new System.Windows.Forms.Panel();
            this.colorSwatchPanel = new System.Windows.Forms.Panel();
            this.sdrPlayPanel = new System.Windows.Forms.Panel();
            this.colorLabel = new System.Windows.Forms.Label();
            this.colorButton = new System.Windows.Forms.Button();
            this.IqOutCheckBox = new System.Windows.Forms.CheckBox();
            this.ShowFillOptionCheckBox = new System.Windows.Forms.CheckBox();
            this.intensityLabel = new System.Windows.Forms.Label();
            this.gainTrackBar = new System.Windows.Forms.TrackBar();
            this.fillButton = new System.Windows.Forms.Button();
            this.modeLabel = new System.Windows.Forms.Label();
            this.antennaARadio = new System.Windows.Forms.RadioButton();
            this.antennaBRadio = new System.Windows.Forms.RadioButton();
            this.antennaCRadio = new System.Windows.Forms.RadioButton();
            this.styleLabel = new System.Windows.Forms.Label();
            this.speedLabel = new System.Windows.Forms.Label();
            this.infoButton = new System.Windows.Forms.Button();
            this.SecondIqOutCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            this.bandPanel.Name = "bandPanel";
            this.bandPanel.Location = new System.Drawing.Point(4, 700);
            this.bandPanel.Size = new System.Drawing.Size(20, 20);
            this.Controls.Add(this.bandPanel);
            this.applyButton.Name = "applyButton";
            this.applyButton.Text = "applyButton";
            this.applyButton.Location = new System.Drawing.Point(4, 4);
            this.applyButton.AutoSize = true;
            this.Controls.Add(this.applyButton);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "cancelButton";
            this.cancelButton.Location = new System.Drawing.Point(114, 4);
            this.cancelButton.AutoSize = true;
            this.Controls.Add(this.cancelButton);
            this.spectrumColorButton.Name = "spectrumColorButton";
            this.spectrumColorButton.Text = "spectrumColorButton";
            this.spectrumColorButton.Location = new System.Drawing.Point(224, 4);
            this.spectrumColorButton.AutoSize = true;
            this.Controls.Add(this.spectrumColorButton);
            this.spectrumColorLabel.Name = "spectrumColorLabel";
            this.spectrumColorLabel.Text = "spectrumColorLabel";
            this.spectrumColorLabel.Location = new System.Drawing.Point(334, 4);
            this.spectrumColorLabel.AutoSize = true;
            this.Controls.Add(this.spectrumColorLabel);
            this.spectrumFillLabel.Name = "spectrumFillLabel";
            this.spectrumFillLabel.Text = "spectrumFillLabel";
            this.spectrumFillLabel.Location = new System.Drawing.Point(444, 4);
            this.spectrumFillLabel.AutoSize = true;
            this.Controls.Add(this.spectrumFillLabel);
            this.spectrumGridLabel.Name = "spectrumGridLabel";
            this.spectrumGridLabel.Text = "spectrumGridLabel";
            this.spectrumGridLabel.Location = new System.Drawing.Point(554, 4);
            this.spectrumGridLabel.AutoSize = true;
            this.Controls.Add(this.spectrumGridLabel);
            this.spectrumFillButton.Name = "spectrumFillButton";
            this.spectrumFillButton.Text = "spectrumFillButton";
            this.spectrumFillButton.Location = new System.Drawing.Point(664, 4);
            this.spectrumFillButton.AutoSize = true;
            this.Controls.Add(this.spectrumFillButton);
            this.bandEdgeLabel.Name = "bandEdgeLabel";
            this.bandEdgeLabel.Text = "bandEdgeLabel";
            this.bandEdgeLabel.Location = new System.Drawing.Point(774, 4);
            this.bandEdgeLabel.AutoSize = true;
            this.Controls.Add(this.bandEdgeLabel);
            this.spectrumGridButton.Name = "spectrumGridButton";
            this.spectrumGridButton.Text = "spectrumGridButton";
            this.spectrumGridButton.Location = new System.Drawing.Point(884, 4);
            this.spectrumGridButton.AutoSize = true;
            this.Controls.Add(this.spectrumGridButton);
            this.vfoLabel.Name = "vfoLabel";
            this.vfoLabel.Text = "vfoLabel";
            this.vfoLabel.Location = new System.Drawing.Point(4, 32);
            this.vfoLabel.AutoSize = true;
            this.Controls.Add(this.vfoLabel);
            this.vfoMarkerButton.Name = "vfoMarkerButton";
            this.vfoMarkerButton.Text = "vfoMarkerButton";
            this.vfoMarkerButton.Location = new System.Drawing.Point(114, 32);
            this.vfoMarkerButton.AutoSize = true;
            this.Controls.Add(this.vfoMarkerButton);
            this.addBandButton.Name = "addBandButton";
            this.addBandButton.Text = "addBandButton";
            this.addBandButton.Location = new System.Drawing.Point(224, 32);
            this.addBandButton.AutoSize = true;
            this.Controls.Add(this.addBandButton);
            this.removeBandButton.Name = "removeBandButton";
            this.removeBandButton.Text = "removeBandButton";
            this.removeBandButton.Location = new System.Drawing.Point(334, 32);
            this.removeBandButton.AutoSize = true;
            this.Controls.Add(this.removeBandButton);
            this.resetBandButton.Name = "resetBandButton";
            this.resetBandButton.Text = "resetBandButton";
            this.resetBandButton.Location = new System.Drawing.Point(444, 32);
            this.resetBandButton.AutoSize = true;
            this.Controls.Add(this.resetBandButton);
            this.lowerEdgeLabel.Name = "lowerEdgeLabel";
            this.lowerEdgeLabel.Text = "lowerEdgeLabel";
            this.lowerEdgeLabel.Location = new System.Drawing.Point(554, 32);
            this.lowerEdgeLabel.AutoSize = true;
            this.Controls.Add(this.lowerEdgeLabel);
            this.upperEdgeLabel.Name = "upperEdgeLabel";
            this.upperEdgeLabel.Text = "upperEdgeLabel";
            this.upperEdgeLabel.Location = new System.Drawing.Point(664, 32);
            this.upperEdgeLabel.AutoSize = true;
            this.Controls.Add(this.upperEdgeLabel);
            this.bandNameLabel.Name = "bandNameLabel";
            this.bandNameLabel.Text = "bandNameLabel";
            this.bandNameLabel.Location = new System.Drawing.Point(774, 32);
            this.bandNameLabel.AutoSize = true;
            this.Controls.Add(this.bandNameLabel);
            this.bandWidthLabel.Name = "bandWidthLabel";
            this.bandWidthLabel.Text = "bandWidthLabel";
            this.bandWidthLabel.Location = new System.Drawing.Point(884, 32);
            this.bandWidthLabel.AutoSize = true;
            this.Controls.Add(this.bandWidthLabel);
            this.bandListPanel.Name = "bandListPanel";
            this.bandListPanel.Location = new System.Drawing.Point(28, 700);
            this.bandListPanel.Size = new System.Drawing.Size(20, 20);
            this.Controls.Add(this.bandListPanel);
            this.Upper10m.Name = "Upper10m";
            this.Upper10m.Location = new System.Drawing.Point(4, 60);
            this.Upper10m.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.Upper10m);
            this.Lower10m.Name = "Lower10m";
            this.Lower10m.Location = new System.Drawing.Point(114, 60);
            this.Lower10m.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.Lower10m);
            this.Upper15m.Name = "Upper15m";
            this.Upper15m.Location = new System.Drawing.Point(224, 60);
            this.Upper15m.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.Upper15m);
            this.Lower15m.Name = "Lower15m";
            this.Lower15m.Location = new System.Drawing.Point(334, 60);
            this.Lower15m.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.Lower15m);
            this.Upper20m.Name = "Upper20m";
            this.Upper20m.Location = new System.Drawing.Point(444, 60);
            this.Upper20m.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.Upper20m);
            this.Lower20m.Name = "Lower20m";
            this.Lower20m.Location = new System.Drawing.Point(554, 60);
            this.Lower20m.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.Lower20m);
            this.Upper6m.Name = "Upper6m";
            this.Upper6m.Location = new System.Drawing.Point(664, 60);
            this.Upper6m.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.Upper6m);
            this.Lower6m.Name = "Lower6m";
            this.Lower6m.Location = new System.Drawing.Point(774, 60);
            this.Lower6m.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.Lower6m);
            this.Upper12m.Name = "Upper12m";
            this.Upper12m.Location = new System.Drawing.Point(884, 60);
            this.Upper12m.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.Upper12m);
            this.Lower12m.Name = "Lower12m";
            this.Lower12m.Location = new System.Drawing.Point(4, 88);
            this.Lower12m.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.Lower12m);
            this.Upper17m.Name = "Upper17m";
            this.Upper17m.Location = new System.Drawing.Point(114, 88);
            this.Upper17m.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.Upper17m);
            this.Lower17m.Name = "Lower17m";
            this.Lower17m.Location = new System.Drawing.Point(224, 88);
            this.Lower17m.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.Lower17m);
            this.Upper30m.Name = "Upper30m";
            this.Upper30m.Location = new System.Drawing.Point(334, 88);
            this.Upper30m.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.Upper30m);
            this.Lower30m.Name = "Lower30m";
            this.Lower30m.Location = new System.Drawing.Point(444, 88);
            this.Lower30m.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.Lower30m);
            this.Upper40m.Name = "Upper40m";
            this.Upper40m.Location = new System.Drawing.Point(554, 88);
            this.Upper40m.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.Upper40m);
            this.Lower40m.Name = "Lower40m";
            this.Lower40m.Location = new System.Drawing.Point(664, 88);
            this.Lower40m.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.Lower40m);
            this.Upper60m.Name = "Upper60m";
            this.Upper60m.Location = new System.Drawing.Point(774, 88);
            this.Upper60m.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.Upper60m);
            this.Lower60m.Name = "Lower60m";
            this.Lower60m.Location = new System.Drawing.Point(884, 88);
            this.Lower60m.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.Lower60m);
            this.Upper80m.Name = "Upper80m";
            this.Upper80m.Location = new System.Drawing.Point(4, 116);
            this.Upper80m.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.Upper80m);
            this.Lower80m.Name = "Lower80m";
            this.Lower80m.Location = new System.Drawing.Point(114, 116);
            this.Lower80m.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.Lower80m);
            this.Upper160m.Name = "Upper160m";
            this.Upper160m.Location = new System.Drawing.Point(224, 116);
            this.Upper160m.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.Upper160m);
            this.Lower160m.Name = "Lower160m";
            this.Lower160m.Location = new System.Drawing.Point(334, 116);
            this.Lower160m.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.Lower160m);
            this.clearBandButton.Name = "clearBandButton";
            this.clearBandButton.Text = "clearBandButton";
            this.clearBandButton.Location = new System.Drawing.Point(444, 116);
            this.clearBandButton.AutoSize = true;
            this.Controls.Add(this.clearBandButton);
            this.bandLabel01.Name = "bandLabel01";
            this.bandLabel01.Text = "bandLabel01";
            this.bandLabel01.Location = new System.Drawing.Point(554, 116);
            this.bandLabel01.AutoSize = true;
            this.Controls.Add(this.bandLabel01);
            this.bandLabel02.Name = "bandLabel02";
            this.bandLabel02.Text = "bandLabel02";
            this.bandLabel02.Location = new System.Drawing.Point(664, 116);
            this.bandLabel02.AutoSize = true;
            this.Controls.Add(this.bandLabel02);
            this.bandLabel03.Name = "bandLabel03";
            this.bandLabel03.Text = "bandLabel03";
            this.bandLabel03.Location = new System.Drawing.Point(774, 116);
            this.bandLabel03.AutoSize = true;
            this.Controls.Add(this.bandLabel03);
            this.bandLabel04.Name = "bandLabel04";
            this.bandLabel04.Text = "bandLabel04";
            this.bandLabel04.Location = new System.Drawing.Point(884, 116);
            this.bandLabel04.AutoSize = true;
            this.Controls.Add(this.bandLabel04);
            this.bandLabel05.Name = "bandLabel05";
            this.bandLabel05.Text = "bandLabel05";
            this.bandLabel05.Location = new System.Drawing.Point(4, 144);
            this.bandLabel05.AutoSize = true;
            this.Controls.Add(this.bandLabel05);
            this.bandLabel06.Name = "bandLabel06";
            this.bandLabel06.Text = "bandLabel06";
            this.bandLabel06.Location = new System.Drawing.Point(114, 144);
            this.bandLabel06.AutoSize = true;
            this.Controls.Add(this.bandLabel06);
            this.bandLabel07.Name = "bandLabel07";
            this.bandLabel07.Text = "bandLabel07";
            this.bandLabel07.Location = new System.Drawing.Point(224, 144);
            this.bandLabel07.AutoSize = true;
            this.Controls.Add(this.bandLabel07);
            this.bandLabel08.Name = "bandLabel08";
            this.bandLabel08.Text = "bandLabel08";
            this.bandLabel08.Location = new System.Drawing.Point(334, 144);
            this.bandLabel08.AutoSize = true;
            this.Controls.Add(this.bandLabel08);
            this.bandLabel09.Name = "bandLabel09";
            this.bandLabel09.Text = "bandLabel09";
            this.bandLabel09.Location = new System.Drawing.Point(444, 144);
            this.bandLabel09.AutoSize = true;
            this.Controls.Add(this.bandLabel09);
            this.bandLabel10.Name = "bandLabel10";
            this.bandLabel10.Text = "bandLabel10";
            this.bandLabel10.Location = new System.Drawing.Point(554, 144);
            this.bandLabel10.AutoSize = true;
            this.Controls.Add(this.bandLabel10);
            this.bandLabel11.Name = "bandLabel11";
            this.bandLabel11.Text = "bandLabel11";
            this.bandLabel11.Location = new System.Drawing.Point(664, 144);
            this.bandLabel11.AutoSize = true;
            this.Controls.Add(this.bandLabel11);
            this.bandLabel12.Name = "bandLabel12";
            this.bandLabel12.Text = "bandLabel12";
            this.bandLabel12.Location = new System.Drawing.Point(774, 144);
            this.bandLabel12.AutoSize = true;
            this.Controls.Add(this.bandLabel12);
            this.bandLabel13.Name = "bandLabel13";
            this.bandLabel13.Text = "bandLabel13";
            this.bandLabel13.Location = new System.Drawing.Point(884, 144);
            this.bandLabel13.AutoSize = true;
            this.Controls.Add(this.bandLabel13);
            this.bandLabel14.Name = "bandLabel14";
            this.bandLabel14.Text = "bandLabel14";
            this.bandLabel14.Location = new System.Drawing.Point(4, 172);
            this.bandLabel14.AutoSize = true;
            this.Controls.Add(this.bandLabel14);
            this.bandLabel15.Name = "bandLabel15";
            this.bandLabel15.Text = "bandLabel15";
            this.bandLabel15.Location = new System.Drawing.Point(114, 172);
            this.bandLabel15.AutoSize = true;
            this.Controls.Add(this.bandLabel15);
            this.bandLabel16.Name = "bandLabel16";
            this.bandLabel16.Text = "bandLabel16";
            this.bandLabel16.Location = new System.Drawing.Point(224, 172);
            this.bandLabel16.AutoSize = true;
            this.Controls.Add(this.bandLabel16);
            this.bandLabel17.Name = "bandLabel17";
            this.bandLabel17.Text = "bandLabel17";
            this.bandLabel17.Location = new System.Drawing.Point(334, 172);
            this.bandLabel17.AutoSize = true;
            this.Controls.Add(this.bandLabel17);
            this.bandLabel18.Name = "bandLabel18";
            this.bandLabel18.Text = "bandLabel18";
            this.bandLabel18.Location = new System.Drawing.Point(444, 172);
            this.bandLabel18.AutoSize = true;
            this.Controls.Add(this.bandLabel18);
            this.bandLabel19.Name = "bandLabel19";
            this.bandLabel19.Text = "bandLabel19";
            this.bandLabel19.Location = new System.Drawing.Point(554, 172);
            this.bandLabel19.AutoSize = true;
            this.Controls.Add(this.bandLabel19);
            this.bandLabel20.Name = "bandLabel20";
            this.bandLabel20.Text = "bandLabel20";
            this.bandLabel20.Location = new System.Drawing.Point(664, 172);
            this.bandLabel20.AutoSize = true;
            this.Controls.Add(this.bandLabel20);
            this.bandLabel21.Name = "bandLabel21";
            this.bandLabel21.Text = "bandLabel21";
            this.bandLabel21.Location = new System.Drawing.Point(774, 172);
            this.bandLabel21.AutoSize = true;
            this.Controls.Add(this.bandLabel21);
            this.bandLabel22.Name = "bandLabel22";
            this.bandLabel22.Text = "bandLabel22";
            this.bandLabel22.Location = new System.Drawing.Point(884, 172);
            this.bandLabel22.AutoSize = true;
            this.Controls.Add(this.bandLabel22);
            this.bandLabel23.Name = "bandLabel23";
            this.bandLabel23.Text = "bandLabel23";
            this.bandLabel23.Location = new System.Drawing.Point(4, 200);
            this.bandLabel23.AutoSize = true;
            this.Controls.Add(this.bandLabel23);
            this.bandLabel24.Name = "bandLabel24";
            this.bandLabel24.Text = "bandLabel24";
            this.bandLabel24.Location = new System.Drawing.Point(114, 200);
            this.bandLabel24.AutoSize = true;
            this.Controls.Add(this.bandLabel24);
            this.bandLabel25.Name = "bandLabel25";
            this.bandLabel25.Text = "bandLabel25";
            this.bandLabel25.Location = new System.Drawing.Point(224, 200);
            this.bandLabel25.AutoSize = true;
            this.Controls.Add(this.bandLabel25);
            this.bandLabel26.Name = "bandLabel26";
            this.bandLabel26.Text = "bandLabel26";
            this.bandLabel26.Location = new System.Drawing.Point(334, 200);
            this.bandLabel26.AutoSize = true;
            this.Controls.Add(this.bandLabel26);
            this.bandLabel27.Name = "bandLabel27";
            this.bandLabel27.Text = "bandLabel27";
            this.bandLabel27.Location = new System.Drawing.Point(444, 200);
            this.bandLabel27.AutoSize = true;
            this.Controls.Add(this.bandLabel27);
            this.bandLabel28.Name = "bandLabel28";
            this.bandLabel28.Text = "bandLabel28";
            this.bandLabel28.Location = new System.Drawing.Point(554, 200);
            this.bandLabel28.AutoSize = true;
            this.Controls.Add(this.bandLabel28);
            this.bandLabel29.Name = "bandLabel29";
            this.bandLabel29.Text = "bandLabel29";
            this.bandLabel29.Location = new System.Drawing.Point(664, 200);
            this.bandLabel29.AutoSize = true;
            this.Controls.Add(this.bandLabel29);
            this.bandLabel30.Name = "bandLabel30";
            this.bandLabel30.Text = "bandLabel30";
            this.bandLabel30.Location = new System.Drawing.Point(774, 200);
            this.bandLabel30.AutoSize = true;
            this.Controls.Add(this.bandLabel30);
            this.bandLabel31.Name = "bandLabel31";
            this.bandLabel31.Text = "bandLabel31";
            this.bandLabel31.Location = new System.Drawing.Point(884, 200);
            this.bandLabel31.AutoSize = true;
            this.Controls.Add(this.bandLabel31);
            this.bandLabel32.Name = "bandLabel32";
            this.bandLabel32.Text = "bandLabel32";
            this.bandLabel32.Location = new System.Drawing.Point(4, 228);
            this.bandLabel32.AutoSize = true;
            this.Controls.Add(this.bandLabel32);
            this.bandLabel33.Name = "bandLabel33";
            this.bandLabel33.Text = "bandLabel33";
            this.bandLabel33.Location = new System.Drawing.Point(114, 228);
            this.bandLabel33.AutoSize = true;
            this.Controls.Add(this.bandLabel33);
            this.bandLabel34.Name = "bandLabel34";
            this.bandLabel34.Text = "bandLabel34";
            this.bandLabel34.Location = new System.Drawing.Point(224, 228);
            this.bandLabel34.AutoSize = true;
            this.Controls.Add(this.bandLabel34);
            this.bandLabel35.Name = "bandLabel35";
            this.bandLabel35.Text = "bandLabel35";
            this.bandLabel35.Location = new System.Drawing.Point(334, 228);
            this.bandLabel35.AutoSize = true;
            this.Controls.Add(this.bandLabel35);
            this.bandLabel36.Name = "bandLabel36";
            this.bandLabel36.Text = "bandLabel36";
            this.bandLabel36.Location = new System.Drawing.Point(444, 228);
            this.bandLabel36.AutoSize = true;
            this.Controls.Add(this.bandLabel36);
            this.BandEdgeWidth.Name = "BandEdgeWidth";
            this.BandEdgeWidth.Location = new System.Drawing.Point(554, 228);
            this.BandEdgeWidth.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.BandEdgeWidth);
            this.resetColorsButton.Name = "resetColorsButton";
            this.resetColorsButton.Text = "resetColorsButton";
            this.resetColorsButton.Location = new System.Drawing.Point(664, 228);
            this.resetColorsButton.AutoSize = true;
            this.Controls.Add(this.resetColorsButton);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Text = "widthLabel";
            this.widthLabel.Location = new System.Drawing.Point(774, 228);
            this.widthLabel.AutoSize = true;
            this.Controls.Add(this.widthLabel);
            this.optionsPanel.Name = "optionsPanel";
            this.optionsPanel.Location = new System.Drawing.Point(52, 700);
            this.optionsPanel.Size = new System.Drawing.Size(20, 20);
            this.Controls.Add(this.optionsPanel);
            this.ShowAllSpotsCheckBox.Name = "ShowAllSpotsCheckBox";
            this.ShowAllSpotsCheckBox.Text = "ShowAllSpotsCheckBox";
            this.ShowAllSpotsCheckBox.Location = new System.Drawing.Point(884, 228);
            this.ShowAllSpotsCheckBox.AutoSize = true;
            this.Controls.Add(this.ShowAllSpotsCheckBox);
            this.SpotsOnlyCheckBox.Name = "SpotsOnlyCheckBox";
            this.SpotsOnlyCheckBox.Text = "SpotsOnlyCheckBox";
            this.SpotsOnlyCheckBox.Location = new System.Drawing.Point(4, 256);
            this.SpotsOnlyCheckBox.AutoSize = true;
            this.Controls.Add(this.SpotsOnlyCheckBox);
            this.optionsLabel.Name = "optionsLabel";
            this.optionsLabel.Text = "optionsLabel";
            this.optionsLabel.Location = new System.Drawing.Point(114, 256);
            this.optionsLabel.AutoSize = true;
            this.Controls.Add(this.optionsLabel);
            this.browseButton.Name = "browseButton";
            this.browseButton.Text = "browseButton";
            this.browseButton.Location = new System.Drawing.Point(224, 256);
            this.browseButton.AutoSize = true;
            this.Controls.Add(this.browseButton);
            this.splitLabel.Name = "splitLabel";
            this.splitLabel.Text = "splitLabel";
            this.splitLabel.Location = new System.Drawing.Point(334, 256);
            this.splitLabel.AutoSize = true;
            this.Controls.Add(this.splitLabel);
            this.VfoOnlyInSplitCheckBox.Name = "VfoOnlyInSplitCheckBox";
            this.VfoOnlyInSplitCheckBox.Text = "VfoOnlyInSplitCheckBox";
            this.VfoOnlyInSplitCheckBox.Location = new System.Drawing.Point(444, 256);
            this.VfoOnlyInSplitCheckBox.AutoSize = true;
            this.Controls.Add(this.VfoOnlyInSplitCheckBox);
            this.k3ScopePanel.Name = "k3ScopePanel";
            this.k3ScopePanel.Location = new System.Drawing.Point(76, 700);
            this.k3ScopePanel.Size = new System.Drawing.Size(20, 20);
            this.Controls.Add(this.k3ScopePanel);
            this.scopeLabel.Name = "scopeLabel";
            this.scopeLabel.Text = "scopeLabel";
            this.scopeLabel.Location = new System.Drawing.Point(554, 256);
            this.scopeLabel.AutoSize = true;
            this.Controls.Add(this.scopeLabel);
            this.scopePanel.Name = "scopePanel";
            this.scopePanel.Location = new System.Drawing.Point(100, 700);
            this.scopePanel.Size = new System.Drawing.Size(20, 20);
            this.Controls.Add(this.scopePanel);
            this.colorSwatchPanel.Name = "colorSwatchPanel";
            this.colorSwatchPanel.Location = new System.Drawing.Point(124, 700);
            this.colorSwatchPanel.Size = new System.Drawing.Size(20, 20);
            this.Controls.Add(this.colorSwatchPanel);
            this.sdrPlayPanel.Name = "sdrPlayPanel";
            this.sdrPlayPanel.Location = new System.Drawing.Point(148, 700);
            this.sdrPlayPanel.Size = new System.Drawing.Size(20, 20);
            this.Controls.Add(this.sdrPlayPanel);
            this.colorLabel.Name = "colorLabel";
            this.colorLabel.Text = "colorLabel";
            this.colorLabel.Location = new System.Drawing.Point(664, 256);
            this.colorLabel.AutoSize = true;
            this.Controls.Add(this.colorLabel);
            this.colorButton.Name = "colorButton";
            this.colorButton.Text = "colorButton";
            this.colorButton.Location = new System.Drawing.Point(774, 256);
            this.colorButton.AutoSize = true;
            this.Controls.Add(this.colorButton);
            this.IqOutCheckBox.Name = "IqOutCheckBox";
            this.IqOutCheckBox.Text = "IqOutCheckBox";
            this.IqOutCheckBox.Location = new System.Drawing.Point(884, 256);
            this.IqOutCheckBox.AutoSize = true;
            this.Controls.Add(this.IqOutCheckBox);
            this.ShowFillOptionCheckBox.Name = "ShowFillOptionCheckBox";
            this.ShowFillOptionCheckBox.Text = "ShowFillOptionCheckBox";
            this.ShowFillOptionCheckBox.Location = new System.Drawing.Point(4, 284);
            this.ShowFillOptionCheckBox.AutoSize = true;
            this.Controls.Add(this.ShowFillOptionCheckBox);
            this.intensityLabel.Name = "intensityLabel";
            this.intensityLabel.Text = "intensityLabel";
            this.intensityLabel.Location = new System.Drawing.Point(114, 284);
            this.intensityLabel.AutoSize = true;
            this.Controls.Add(this.intensityLabel);
            this.gainTrackBar.Name = "gainTrackBar";
            this.gainTrackBar.Location = new System.Drawing.Point(224, 284);
            this.gainTrackBar.Size = new System.Drawing.Size(100, 24);
            this.Controls.Add(this.gainTrackBar);
            this.fillButton.Name = "fillButton";
            this.fillButton.Text = "fillButton";
            this.fillButton.Location = new System.Drawing.Point(334, 284);
            this.fillButton.AutoSize = true;
            this.Controls.Add(this.fillButton);
            this.modeLabel.Name = "modeLabel";
            this.modeLabel.Text = "modeLabel";
            this.modeLabel.Location = new System.Drawing.Point(444, 284);
            this.modeLabel.AutoSize = true;
            this.Controls.Add(this.modeLabel);
            this.antennaARadio.Name = "antennaARadio";
            this.antennaARadio.Text = "antennaARadio";
            this.antennaARadio.Location = new System.Drawing.Point(554, 284);
            this.antennaARadio.AutoSize = true;
            this.Controls.Add(this.antennaARadio);
            this.antennaBRadio.Name = "antennaBRadio";
            this.antennaBRadio.Text = "antennaBRadio";
            this.antennaBRadio.Location = new System.Drawing.Point(664, 284);
            this.antennaBRadio.AutoSize = true;
            this.Controls.Add(this.antennaBRadio);
            this.antennaCRadio.Name = "antennaCRadio";
            this.antennaCRadio.Text = "antennaCRadio";
            this.antennaCRadio.Location = new System.Drawing.Point(774, 284);
            this.antennaCRadio.AutoSize = true;
            this.Controls.Add(this.antennaCRadio);
            this.styleLabel.Name = "styleLabel";
            this.styleLabel.Text = "styleLabel";
            this.styleLabel.Location = new System.Drawing.Point(884, 284);
            this.styleLabel.AutoSize = true;
            this.Controls.Add(this.styleLabel);
            this.speedLabel.Name = "speedLabel";
            this.speedLabel.Text = "speedLabel";
            this.speedLabel.Location = new System.Drawing.Point(4, 312);
            this.speedLabel.AutoSize = true;
            this.Controls.Add(this.speedLabel);
            this.infoButton.Name = "infoButton";
            this.infoButton.Text = "infoButton";
            this.infoButton.Location = new System.Drawing.Point(114, 312);
            this.infoButton.AutoSize = true;
            this.Controls.Add(this.infoButton);
            this.SecondIqOutCheckBox.Name = "SecondIqOutCheckBox";
            this.SecondIqOutCheckBox.Text = "SecondIqOutCheckBox";
            this.SecondIqOutCheckBox.Location = new System.Drawing.Point(224, 312);
            this.SecondIqOutCheckBox.AutoSize = true;
            this.Controls.Add(this.SecondIqOutCheckBox);
            this.Load += new System.EventHandler(this.LoadSettingsIntoControls);
            this.Load += new System.EventHandler(this.LoadSettings);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
            this.applyButton.Click += new System.EventHandler(this.SaveSettings);
            this.cancelButton.Click += new System.EventHandler(this.OnBlankClick);
            this.spectrumColorButton.Click += new System.EventHandler(this.PickSpectrumColor);
            this.spectrumFillButton.Click += new System.EventHandler(this.PickSpectrumFillColor);
            this.spectrumGridButton.Click += new System.EventHandler(this.PickSpectrumGridColor);
            this.vfoMarkerButton.Click += new System.EventHandler(this.PickVfoAMarkerColor);
            this.addBandButton.Click += new System.EventHandler(this.PickVfoAPassbandColor);
            this.removeBandButton.Click += new System.EventHandler(this.PickVfoBMarkerColor);
            this.resetBandButton.Click += new System.EventHandler(this.PickVfoBPassbandColor);
            this.clearBandButton.Click += new System.EventHandler(this.PickSplitPassbandColor);
            this.resetColorsButton.Click += new System.EventHandler(this.PickBandEdgeMarkerColor);
            this.browseButton.Click += new System.EventHandler(this.PickPeakHoldColor);
            this.colorButton.Click += new System.EventHandler(this.PickCrosshairColor);
            this.fillButton.Click += new System.EventHandler(this.ClearSdrPlayDeviceIndex);
            this.infoButton.Click += new System.EventHandler(this.ShowInfoDialog);
            this.BandEdgeWidth.ValueChanged += new System.EventHandler(this.ApplyBandEdgeWidth);
            this.SpotsOnlyCheckBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SelectVfoBFocus);
            this.ShowAllSpotsCheckBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SelectVfoAFocus);
            this.VfoOnlyInSplitCheckBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnShowVfoBOnlyInSplitChanged);
            this.IqOutCheckBox.CheckedChanged += new System.EventHandler(this.OnIqOutCheckedChanged);
            this.SecondIqOutCheckBox.CheckedChanged += new System.EventHandler(this.OnSecondIqOutCheckedChanged);
            this.gainTrackBar.Scroll += new System.EventHandler(this.OnGainChanged);
            this.ShowFillOptionCheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintCheckBoxLabel);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Upper10m.DecimalPlaces = 3;
            this.Upper10m.Maximum = 500000;
            this.Lower10m.DecimalPlaces = 3;
            this.Lower10m.Maximum = 500000;
            this.Upper15m.DecimalPlaces = 3;
            this.Upper15m.Maximum = 500000;
            this.Lower15m.DecimalPlaces = 3;
            this.Lower15m.Maximum = 500000;
            this.Upper20m.DecimalPlaces = 3;
            this.Upper20m.Maximum = 500000;
            this.Lower20m.DecimalPlaces = 3;
            this.Lower20m.Maximum = 500000;
            this.Upper6m.DecimalPlaces = 3;
            this.Upper6m.Maximum = 500000;
            this.Lower6m.DecimalPlaces = 3;
            this.Lower6m.Maximum = 500000;
            this.Upper12m.DecimalPlaces = 3;
            this.Upper12m.Maximum = 500000;
            this.Lower12m.DecimalPlaces = 3;
            this.Lower12m.Maximum = 500000;
            this.Upper17m.DecimalPlaces = 3;
            this.Upper17m.Maximum = 500000;
            this.Lower17m.DecimalPlaces = 3;
            this.Lower17m.Maximum = 500000;
            this.Upper30m.DecimalPlaces = 3;
            this.Upper30m.Maximum = 500000;
            this.Lower30m.DecimalPlaces = 3;
            this.Lower30m.Maximum = 500000;
            this.Upper40m.DecimalPlaces = 3;
            this.Upper40m.Maximum = 500000;
            this.Lower40m.DecimalPlaces = 3;
            this.Lower40m.Maximum = 500000;
            this.Upper60m.DecimalPlaces = 3;
            this.Upper60m.Maximum = 500000;
            this.Lower60m.DecimalPlaces = 3;
            this.Lower60m.Maximum = 500000;
            this.Upper80m.DecimalPlaces = 3;
            this.Upper80m.Maximum = 500000;
            this.Lower80m.DecimalPlaces = 3;
            this.Lower80m.Maximum = 500000;
            this.Upper160m.DecimalPlaces = 3;
            this.Upper160m.Maximum = 500000;
            this.Lower160m.DecimalPlaces = 3;
            this.Lower160m.Maximum = 500000;
            this.gainTrackBar.Minimum = -100;
            this.gainTrackBar.Maximum = 100;
            this.BandEdgeWidth.Minimum = 1;
            this.ResumeLayout(false);
        }
}
}
