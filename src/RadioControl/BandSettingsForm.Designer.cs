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
            string bandCode = plot.OutputFolder;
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
            panelColors = ColorPalette.GetPanelColors(colorSwatchPanel);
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
    }
}
