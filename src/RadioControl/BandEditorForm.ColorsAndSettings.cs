/*
 * Event handlers and setters for the band editor form that link the user's choices, the `device`
 * object and `Properties.Settings.Default`. Each color picker turns the chosen color into a
 * "#RRGGBB" string, stores it in a setting, and in most cases recolors matching chart parts under
 * `device.chart`. The public setters pass values on to fields or methods of `device`.
 * `LoadSettings` fills the controls from stored settings, branching on the detected radio model
 * and, for gain, on the current band key from `GetBandKey`. Some handlers call `Save()` right
 * away; the rest only change the in-memory settings.
 */
using System;
using System.Windows.Forms;
using Properties = WelveTor.Properties;

namespace RadioControl
{
	public partial class BandEditorForm : System.Windows.Forms.Form
	{
		private void PickVfoAPassbandColor(object sender, System.EventArgs e)
		{
			// A new dialog is built on every click, so it always opens on Goldenrod, not on the
			// color saved before.
			ColorDialog colorDialog1 = new ColorDialog();
			colorDialog1.AllowFullOpen = true;
			colorDialog1.AnyColor = true;
			colorDialog1.SolidColorOnly = false; 
			colorDialog1.Color = System.Drawing.Color.Goldenrod;

			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				// ToArgb packs alpha into the top byte, so an opaque color gives eight hex digits,
				// e.g. Goldenrod 0xFFDAA520 gives "FFDAA520". Substring(2, 6) drops the alpha pair
				// to leave "DAA520", and the "#" prefix makes "#DAA520", which
				// ColorTranslator.FromHtml reads back.
				string clr = colorDialog1.Color.ToArgb().ToString("X4");
				clr = clr.Substring(2, 6);
				clr = "#" + clr;
				Properties.Settings.Default.VFOAPassbandColor = clr;
				// The VFO A passband uses the selection brush of CursorLinks[0] and the two
				// cursors at indexes 1 and 2. All three get the same color so the passband fill
				// and its edges match.
				device.chart.CursorLinks[0].Selection.Brush.Color = System.Drawing.ColorTranslator.FromHtml(clr);
				var cursor = (Mitov.PlotLab.DisplayCursor)device.chart.Cursors[1];
				cursor.Color = System.Drawing.ColorTranslator.FromHtml(clr);
				var cursor1 = (Mitov.PlotLab.DisplayCursor)device.chart.Cursors[2];
				cursor1.Color = System.Drawing.ColorTranslator.FromHtml(clr);
			}
		}

		private void PickVfoAMarkerColor(object sender, System.EventArgs e)
		{
			ColorDialog colorDialog1 = new ColorDialog();
			colorDialog1.AllowFullOpen = true;
			colorDialog1.AnyColor = true;
			colorDialog1.SolidColorOnly = false;
			colorDialog1.Color = System.Drawing.Color.Goldenrod;

			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				string clr;
				clr = colorDialog1.Color.ToArgb().ToString("X4");
				clr = clr.Substring(2, 6);
				clr = "#" + clr;
				// The hex string is stored in the VFOBMarkerColor setting, and only the single
				// cursor at index 3 is recolored.
				Properties.Settings.Default.VFOBMarkerColor = clr;
				var cursor = (Mitov.PlotLab.DisplayCursor)device.chart.Cursors[3];
				cursor.Color = System.Drawing.ColorTranslator.FromHtml(clr);
			}
		}

		private void PickVfoBPassbandColor(object sender, System.EventArgs e)
		{
			ColorDialog colorDialog1 = new ColorDialog();
			colorDialog1.AllowFullOpen = true;
			colorDialog1.AnyColor = true;
			colorDialog1.SolidColorOnly = false;
			colorDialog1.Color = System.Drawing.Color.Goldenrod;

			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				string clr;
				var a = colorDialog1.Color.ToArgb();
				clr = a.ToString("X4");
				clr = clr.Substring(2, 6);
				clr = "#" + clr;
				Properties.Settings.Default.VFOBPassbandColor = clr;
				// The VFO B passband mirrors the VFO A layout, using CursorLinks[1] and cursors 4
				// and 5.
				device.chart.CursorLinks[1].Selection.Brush.Color = System.Drawing.ColorTranslator.FromHtml(clr);
				var cursor = (Mitov.PlotLab.DisplayCursor)device.chart.Cursors[4];
				cursor.Color = System.Drawing.ColorTranslator.FromHtml(clr);
				var cursor1 = (Mitov.PlotLab.DisplayCursor)device.chart.Cursors[5];
				cursor1.Color = System.Drawing.ColorTranslator.FromHtml(clr);
			}
		}

		private void PickSplitPassbandColor(object sender, System.EventArgs e)
		{
			ColorDialog colorDialog1 = new ColorDialog();
			colorDialog1.AllowFullOpen = true;
			colorDialog1.AnyColor = true;
			colorDialog1.SolidColorOnly = false;
			colorDialog1.Color = System.Drawing.Color.Goldenrod;

			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				string clr;
				var a = colorDialog1.Color.ToArgb();
				clr = a.ToString("X4");
				clr = clr.Substring(2, 6);
				clr = "#" + clr;
				// Only the setting is written here. No chart object is recolored, so the new color
				// shows only where this setting is read.
				Properties.Settings.Default.SplitPassbandColor = clr;
			}
		}

		private void PickBandEdgeMarkerColor(object sender, System.EventArgs e)
		{
			ColorDialog colorDialog1 = new ColorDialog();
			colorDialog1.AllowFullOpen = true;
			colorDialog1.AnyColor = true;
			colorDialog1.SolidColorOnly = false;
			colorDialog1.Color = System.Drawing.Color.Red;

			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				string clr;
				var a = colorDialog1.Color.ToArgb();
				clr = a.ToString("X4");
				clr = clr.Substring(2, 6);
				clr = "#" + clr;
				// The band edge marker uses marker group 0, and only its top and bottom crosshair
				// lines get the color.
				Properties.Settings.Default.BandEdgeMarkerColor = clr;
				((Mitov.SignalLab.OptionalPenProperty)((Mitov.PlotLab.DisplayMarkerGroup)device.chart.MarkerGroups[0]).CrosshairLines.Bottom).Pen.Color = System.Drawing.ColorTranslator.FromHtml(clr);
				((Mitov.SignalLab.OptionalPenProperty)((Mitov.PlotLab.DisplayMarkerGroup)device.chart.MarkerGroups[0]).CrosshairLines.Top).Pen.Color = System.Drawing.ColorTranslator.FromHtml(clr);
			}
		}

		private void PickPeakHoldColor(object sender, System.EventArgs e)
		{
			ColorDialog colorDialog1 = new ColorDialog();
			colorDialog1.AllowFullOpen = true;
			colorDialog1.AnyColor = true;
			colorDialog1.SolidColorOnly = false;
			colorDialog1.Color = System.Drawing.Color.SteelBlue;

			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				string clr;
				var a = colorDialog1.Color.ToArgb();
				clr = a.ToString("X4");
				clr = clr.Substring(2, 6);
				clr = "#" + clr;
				// Chart channel 2 is recolored directly, so the peak-hold trace changes at once.
				Properties.Settings.Default.PeakHoldColor = clr;
				((Mitov.PlotLab.DisplayChannel)device.chart.Channels[2]).Color = System.Drawing.ColorTranslator.FromHtml(clr);
			}
		}

		private void PickCrosshairColor(object sender, System.EventArgs e)
		{
			ColorDialog colorDialog1 = new ColorDialog();
			colorDialog1.AllowFullOpen = true;
			colorDialog1.AnyColor = true;
			colorDialog1.SolidColorOnly = false;
			colorDialog1.Color = System.Drawing.Color.Gold;

			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				string clr;
				var a = colorDialog1.Color.ToArgb();
				clr = a.ToString("X4");
				clr = clr.Substring(2, 6);
				clr = "#" + clr;
				// Marker group 1 gets the color on all four crosshair lines, while the band edge
				// group 0 uses only top and bottom.
				Properties.Settings.Default.CrosshairColor = clr;
				((Mitov.SignalLab.OptionalPenProperty)((Mitov.PlotLab.DisplayMarkerGroup)device.chart.MarkerGroups[1]).CrosshairLines.Bottom).Pen.Color = System.Drawing.ColorTranslator.FromHtml(clr);
				((Mitov.SignalLab.OptionalPenProperty)((Mitov.PlotLab.DisplayMarkerGroup)device.chart.MarkerGroups[1]).CrosshairLines.Top).Pen.Color = System.Drawing.ColorTranslator.FromHtml(clr);
				((Mitov.SignalLab.OptionalPenProperty)((Mitov.PlotLab.DisplayMarkerGroup)device.chart.MarkerGroups[1]).CrosshairLines.Left).Pen.Color = System.Drawing.ColorTranslator.FromHtml(clr);
				((Mitov.SignalLab.OptionalPenProperty)((Mitov.PlotLab.DisplayMarkerGroup)device.chart.MarkerGroups[1]).CrosshairLines.Right).Pen.Color = System.Drawing.ColorTranslator.FromHtml(clr);
			}
		}

		private void ApplyBandEdgeWidth(object sender, System.EventArgs e)
		{
			((Mitov.SignalLab.OptionalPenProperty)((Mitov.PlotLab.DisplayMarkerGroup)device.chart.MarkerGroups[0]).CrosshairLines.Top).Pen.Width = Convert.ToInt32(bandEdgeWidth.Value);
			((Mitov.SignalLab.OptionalPenProperty)((Mitov.PlotLab.DisplayMarkerGroup)device.chart.MarkerGroups[0]).CrosshairLines.Bottom).Pen.Width = Convert.ToInt32(bandEdgeWidth.Value);
			// The same converted width goes to both band edge lines and to the setting, so the
			// chart and the stored value stay equal.
			Properties.Settings.Default.BandEdgeWidth = Convert.ToInt32(bandEdgeWidth.Value);
		}

		private void SelectLeftLayout(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// These two check boxes are set as an exclusive pair: choosing the left layout checks
			// one and clears the other.
			SecondaryLayoutCheck.Checked = true;
			AllSignalsCheck.Checked = false; 
		}

		private void SelectRightLayout(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// This is the mirror of SelectLeftLayout, flipping both check boxes the other way.
			SecondaryLayoutCheck.Checked = false;
			AllSignalsCheck.Checked = true;
		}

		public void SetPlotOffset(double offset)
		{
			// The value goes straight into `device.gainFactor`, with no range check and nothing
			// saved to settings.
			device.gainFactor = offset;
		}

		public void SetPlotLevel(double level)
		{
			// The value goes straight into `device.phaseOffset`, with no range check and nothing
			// saved to settings.
			device.phaseOffset = level;
		}

		/// <summary>
		/// A one-character frequency text is left-padded with "0", so "7" becomes the two-digit
		/// key "07"; other lengths are returned unchanged.
		/// </summary>
		public string GetBandKey()
		{
			// The padded key matches the "01"–"11" cases that LoadSettings uses to pick a per-band
			// gain.
			string bandKey = device.FrequencyText;
			if (bandKey.Length == 1)
			{
				bandKey = "0" + bandKey;
			}
			return bandKey;
		}
		private void DrawCheckBoxText(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// The text is drawn by hand in gray, after the base paint, at a point past the
			// check-box glyph.
			base.OnPaint(e);
			CheckBox checkBox = sender as CheckBox;

			// The following code will calculate the x and y coordinates of the string.
			int x = this.ClientRectangle.X + CheckBoxRenderer.GetGlyphSize(e.Graphics, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal).Width + 1;
			// The x position adds the glyph width plus one pixel so the text starts just right of
			// the box, and y sits one pixel below the top of the client area.
			int y = this.ClientRectangle.Y + 1;
			System.Windows.Forms.TextRenderer.DrawText(e.Graphics, checkBox.Text, checkBox.Font, new System.Drawing.Point(x, y), System.Drawing.Color.Gray, System.Windows.Forms.TextFormatFlags.LeftAndRightPadding);
		}
		public void SetPlotIndex(int index)
		{
			// The index is handed on to `device.SetGain`.
			device.SetGain(index);
		}

		public void SetDcCorrectionAlpha(double alpha)
		{
			device.smoothingFactor = alpha;
			// The device field and the setting are set together, but Save is not called here.
			Properties.Settings.Default.DC_Correction_Alpha = alpha;
		}

		public void SetPlotTitle(string title)
		{
			// The title string is handed on to `device.SetAntennaPort`.
			device.SetAntennaPort(title);
		}

		private void ToggleShowVfoBOnlySplit(object sender, MouseEventArgs e)
		{
			// Both branches set the same label and then Save, so the checked state is written to
			// disk at once. Only the setting value and `isVerbose` follow the check box.
			if (ShowVfoBOnlyCheck.Checked)
			{
				Properties.Settings.Default.ShowVFOBOnlyInSplit = true;
				device.isVerbose = true;
				device.connectionLabel = "ShowVFOBOnlyInSplit";
				Properties.Settings.Default.Save();
			}
			else
			{
				Properties.Settings.Default.ShowVFOBOnlyInSplit = false;
				device.isVerbose = false;
				device.connectionLabel = "ShowVFOBOnlyInSplit";
				Properties.Settings.Default.Save();
			}
		}

		private void OpenAdvancedForm(object sender, System.EventArgs e)
		{
			// The advanced form opens only at sample rates of 2,000,000 or 250,000, and other
			// rates ignore the click. The AdvancedFormShown flag stops a second instance from
			// opening while it stays true.
			if (device.samplingRate == 2000000 || device.samplingRate == 250000)
			{
				if (!AdvancedFormShown)
				{
					advancedForm = new AdvancedOptionsForm(this);
					advancedForm.Show();
					AdvancedFormShown = true;
				}
			}
		}
		private void LoadSettings(object sender, System.EventArgs e)
		{
			var rgb = new System.Drawing.Color[4];
			rgb = ColorPalette.LoadSkin(colorPanel);
			
			//  Configure default settings based on radio
			IqOutEnableCheck.Checked = Properties.Settings.Default.IqOutEnable;
			// Both IQ-out check boxes show the same stored flag.
			IqOutCheckBox.Checked = Properties.Settings.Default.IqOutEnable;
			deviceModel = device.RspModel;
			// With a detected device, the device panel is shown and the controls are set up for
			// its model. Otherwise only the DC panel is brought forward.
			if (device.RspDuoDetected) 
			{
				devicePanel.BringToFront();
				switch (deviceModel)
				{
					// Each model case sets GainTrackBar.Minimum before any Value is assigned
					// further down. TrackBar rejects values below Minimum, so this order matters:
					// a stored gain of 8 (value -8) fits only once the minimum has been lowered to
					// -8 or less.
					case "RSPII Front":
						//  Reset Min and check configuration
						GainTrackBar.Minimum = -3;
						RfNotchCheck.Enabled = false;
						RfNotchCheck.Visible = false;
						// This model hides the RF notch and also resets the stored notch setting
						// to 0.
						Properties.Settings.Default.SDRPlayRfNotch = 0;
						break;
					case "RSPII Rear":
						//  Reset Min and check configuration
						GainTrackBar.Minimum = -6;
						RfNotchCheck.Enabled = true;
						RfNotchCheck.Visible = true;
						// A stored notch of 1 checks the box, and any other number clears it.
						if(Properties.Settings.Default.SDRPlayRfNotch == 1)
						{
							RfNotchCheck.Checked = true;
						}
						else
						{
							RfNotchCheck.Checked = false;
						}

						break;
					case "RSP1A":
						//  Reset Min and check configuration
						GainTrackBar.Minimum = -8;
						RfNotchCheck.Enabled = true;
						RfNotchCheck.Visible = true;
						if (Properties.Settings.Default.SDRPlayRfNotch == 1)
						{
							RfNotchCheck.Checked = true;
						}
						else
						{
							RfNotchCheck.Checked = false;
						}

						// The stored antenna string picks a radio button: the hi-z port picks A,
						// the atte port picks B, and any other value, including empty, picks Auto.
						// The "RSPII Rear" case does not touch these buttons.
						if (Properties.Settings.Default.SDRPlayRSPIIAntenna == "rspii_hi-z_port")
						{
							antennaARadio.Checked = true;
						}else if (Properties.Settings.Default.SDRPlayRSPIIAntenna == "rspii_atte_port")
						{
							antennaBRadio.Checked = true;
						}
						else
						{
							antennaAutoRadio.Checked = true;
						}

						break;
					case "RSP1A Rear":
						//  Reset Min and check configuration
						GainTrackBar.Minimum = -6;
						RfNotchCheck.Enabled = true;
						RfNotchCheck.Visible = true;
						if (Properties.Settings.Default.SDRPlayRfNotch == 1)
						{
							RfNotchCheck.Checked = true;
						}
						else
						{
							RfNotchCheck.Checked = false;
						}
						if (Properties.Settings.Default.SDRPlayRSPIIAntenna == "rspii_hi-z_port")
						{
							antennaARadio.Checked = true;
						}
						else if (Properties.Settings.Default.SDRPlayRSPIIAntenna == "rspii_atte_port")
						{
							antennaBRadio.Checked = true;
						}
						else
						{
							antennaAutoRadio.Checked = true;
						}

						break;
					default:
						//  Reset Min and check configuration
						GainTrackBar.Minimum = -13;
						RfNotchCheck.Enabled = true;
						RfNotchCheck.Visible = true;
						if (Properties.Settings.Default.SDRPlayRfNotch == 1)
						{
							RfNotchCheck.Checked = true;
						}
						else
						{
							RfNotchCheck.Checked = false;
						}
						if (Properties.Settings.Default.SDRPlayRSPIIAntenna == "rspii_hi-z_port")
						{
							antennaARadio.Checked = true;
						}
						else if (Properties.Settings.Default.SDRPlayRSPIIAntenna == "rspii_atte_port")
						{
							antennaBRadio.Checked = true;
						}
						else
						{
							antennaAutoRadio.Checked = true;
						}

						break;
				}

				// The setting is compared as the text "True", not as a bool. When it matches, one
				// gain value is used for every band.
				if (Properties.Settings.Default.K3Scope == "True")
				{
					try
					{
						// Stored gains are positive and the track bar runs negative, so a stored 5
						// becomes -5. A value outside the track bar range throws, and the catch
						// falls back to -3.
						GainTrackBar.Value = Properties.Settings.Default.SDRPlayGain * -1;
					}
					catch
					{
						GainTrackBar.Value = -3;
					}
				}
				else
				{
					// BandName is refreshed from the current frequency text before it picks a
					// per-band gain setting.
					BandName = GetBandKey();
					try
					{
						string bandKey;
						bandKey = BandName;
						switch (bandKey)
						{
							// Keys "01" to "11" each map to one band's stored gain, negated. A key
							// outside this set leaves the track bar as it was.
							case "01":
								GainTrackBar.Value = Properties.Settings.Default.SdrPlayGain160 * -1;
								break;
							case "02":
								GainTrackBar.Value = Properties.Settings.Default.SdrPlayGain80 * -1;
								break;
							case "03":
								GainTrackBar.Value = Properties.Settings.Default.SdrPlayGain60 * -1;
								break;
							case "04":
								GainTrackBar.Value = Properties.Settings.Default.SdrPlayGain40 * -1;
								break;
							case "05":
								GainTrackBar.Value = Properties.Settings.Default.SdrPlayGain30 * -1;
								break;
							case "06":
								GainTrackBar.Value = Properties.Settings.Default.SdrPlayGain20 * -1;
								break;
							case "07":
								GainTrackBar.Value = Properties.Settings.Default.SdrPlayGain17 * -1;
								break;
							case "08":
								GainTrackBar.Value = Properties.Settings.Default.SdrPlayGain15 * -1;
								break;
							case "09":
								GainTrackBar.Value = Properties.Settings.Default.SdrPlayGain12 * -1;
								break;
							case "10":
								GainTrackBar.Value = Properties.Settings.Default.SdrPlayGain10 * -1;
								break;
							case "11":
								GainTrackBar.Value = Properties.Settings.Default.SdrPlayGain6 * -1;
								break;
						}
					}
					catch (Exception)
					{

					}
				}
			}
			else
			{
				dcPanel.BringToFront();
			}
		}

		private void ClearSdrDeviceIndex(object sender, EventArgs e)
		{
			// The stored device index is set to an empty string and saved at once, so the change
			// lasts across restarts.
			Properties.Settings.Default.SDRPlayDeviceIndex = "";
            Properties.Settings.Default.Save();
		}

	}
}
