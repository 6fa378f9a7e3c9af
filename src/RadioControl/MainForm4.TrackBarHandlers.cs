using System;
using System.Windows.Forms;

namespace RadioControl;

public partial class MainForm4 : Form, IDocumentModel
{
	/// <summary>
	/// Sends the RF power slider's value to the device, capped by a limit. With splitEnabled the
	/// cap is rfLevel for every band. Otherwise bnBand is matched against a chain of table strings,
	/// each paired with its own powerLimit field. The slider value is sent unchanged when it does
	/// not exceed that field, or when no band matches. The slider's tooltip is refreshed afterwards
	/// in every case.
	/// </summary>
	private void OnPowerTrackScroll(object sender, ScrollEventArgs e)
	{
		if (splitEnabled)
		{
			// Example: with rfLevel at 150, a slider at 200 sends 150 and a slider at 100 sends
			// 100. The slider itself is not moved back to the cap.
			if (rfPowerSlider.Value > rfLevel)
			{
				DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));
			}
			else
			{
				DeviceCommands.WriteRfPower(rfPowerSlider.Value);
			}
		}
		else
		{
			// The limit fields are reloaded only when the settings flag says they changed, and the
			// flag is then cleared so later scroll events skip the reload. The reload has to
			// happen before the comparisons below so that this same scroll already uses the new
			// limits.
			if (WelveTor.Properties.Settings.Default.PowerLimitsChanged)
			{
				LoadPowerLimits();
				WelveTor.Properties.Settings.Default.PowerLimitsChanged = false;
			}
			// The band is read once into a local, so every comparison in the chain tests the same
			// value.
			string band = bnBand;
			if (band == StringTable.GetString(48281))
			{
				if (rfPowerSlider.Value > powerLimit160Level)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit160Level));
				}
				else
				{
					DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
			}
			else if (band == StringTable.GetString(48290))
			{
				if (rfPowerSlider.Value > powerLimit80Level)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit80Level));
				}
				else
				{
					DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
			}
			else if (band == StringTable.GetString(48299))
			{
				if (rfPowerSlider.Value > powerLimit60Level)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit60Level));
				}
				else
				{
					DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
			}
			else if (band == StringTable.GetString(48308))
			{
				if (rfPowerSlider.Value > powerLimit40Level)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit40Level));
				}
				else
				{
					DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
			}
			else if (band == StringTable.GetString(48317))
			{
				if (rfPowerSlider.Value > powerLimit30Level)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit30Level));
				}
				else
				{
					DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
			}
			else if (band == StringTable.GetString(48326))
			{
				// This branch compares rfPowerSlider.Value, so the cap here depends on the slider
				// position.
				if (rfPowerSlider.Value > powerLimit20Level)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit20Level));
				}
				else
				{
					DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
			}
			else if (band == StringTable.GetString(48335))
			{
				if (rfPowerSlider.Value > powerLimit17Level)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit17Level));
				}
				else
				{
					DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
			}
			else if (band == StringTable.GetString(48344))
			{
				if (rfPowerSlider.Value > powerLimit15Level)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit15Level));
				}
				else
				{
					DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
			}
			else if (band == StringTable.GetString(48353))
			{
				if (rfPowerSlider.Value > powerLimit12Level)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit12Level));
				}
				else
				{
					DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
			}
			else if (band == StringTable.GetString(48362))
			{
				if (rfPowerSlider.Value > powerLimit10Level)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit10Level));
				}
				else
				{
					DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
			}
			else if (band == StringTable.GetString(48371))
			{
				if (rfPowerSlider.Value > powerLimit6Level)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit6Level));
				}
				else
				{
					DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
			}
			else if (band == StringTable.GetString(48222))
			{
				if (rfPowerSlider.Value > powerLimit4Level)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit4Level));
				}
				else
				{
					DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
			}
			else
			{
				// A band matching none of the entries gets no cap, so the raw slider value is
				// written up to the slider's maximum.
				DeviceCommands.WriteRfPower(rfPowerSlider.Value);
			}
		}
		// The tooltip scale depends on mode: these four modes map 0..255 to 0..200, the rest to
		// 0..100. With integer division, a slider value of 128 shows 100 on the 200 scale.
		if (currentMode == StringTable.GetString(38039) || currentMode == StringTable.GetString(38054) || currentMode == StringTable.GetString(38069) || currentMode == StringTable.GetString(44164))
		{
			int num = rfPowerSlider.Value * 200 / 255;
			sliderToolTip.SetToolTip(rfPowerSlider, Convert.ToString(num));
		}
		else
		{
			int num = rfPowerSlider.Value * 100 / 255;
			sliderToolTip.SetToolTip(rfPowerSlider, Convert.ToString(num));
		}
	}

	/// <summary>
	/// One slider drives two device settings. When Mode equals either of two table strings its
	/// value goes to WriteCount, otherwise to WriteMicGain. This handler tests Mode, while the
	/// power and noise handlers test currentMode.
	/// </summary>
	private void OnModeTrackScroll(object sender, ScrollEventArgs e)
	{
		if (Mode == StringTable.GetString(7230) || Mode == StringTable.GetString(11235))
		{
			DeviceCommands.WriteCount(modeLevelSlider.Value);
		}
		else
		{
			DeviceCommands.WriteMicGain(modeLevelSlider.Value);
		}
		// The tooltip shows a percentage of 255 using integer division. For example, 255 shows
		// 100, 128 shows 50 and 2 shows 0.
		int num = modeLevelSlider.Value * 100 / 255;
		sliderToolTip.SetToolTip(modeLevelSlider, Convert.ToString(num));
	}

	private void OnMonitorLevelTrackScroll(object sender, ScrollEventArgs e)
	{
		// As in the other level handlers, the raw slider value is written and only the tooltip
		// text is rescaled.
		DeviceCommands.WriteMonitorLevel(MonitorSlider.Value);
		int num = MonitorSlider.Value * 100 / 255;
		sliderToolTip.SetToolTip(MonitorSlider, Convert.ToString(num));
	}

	private void OnCompressionLevelTrackScroll(object sender, ScrollEventArgs e)
	{
		DeviceCommands.WriteCompressionLevel(CompressionSlider.Value);
		// Scaled by 10 rather than 100, so this tooltip's range differs from the
		// other level sliders.
		int num = CompressionSlider.Value * 10 / 255;
		sliderToolTip.SetToolTip(CompressionSlider, Convert.ToString(num));
	}

	private void OnVoxGainTrackScroll(object sender, ScrollEventArgs e)
	{
		DeviceCommands.WriteVoxLevel(VoxGainSlider.Value);
		int num = VoxGainSlider.Value * 100 / 255;
		sliderToolTip.SetToolTip(VoxGainSlider, Convert.ToString(num));
	}

	private void OnAntiVoxGainTrackScroll(object sender, ScrollEventArgs e)
	{
		DeviceCommands.WriteAntiVoxLevel(antivoxGainSlider.Value);
		int num = antivoxGainSlider.Value * 100 / 255;
		sliderToolTip.SetToolTip(antivoxGainSlider, Convert.ToString(num));
	}

	private void OnVoxDelayTrackScroll(object sender, ScrollEventArgs e)
	{
		DeviceCommands.WriteVoxDelay(voxDelaySlider.Value);
		// The tooltip shows the value in tenths, so 25 shows 2.5. Convert.ToString(double) formats
		// with the current culture, so the decimal separator may be a comma.
		double num = (double)voxDelaySlider.Value / 10.0;
		sliderToolTip.SetToolTip(voxDelaySlider, Convert.ToString(num));
	}

	private void OnCwPitchTrackScroll(object sender, ScrollEventArgs e)
	{
		DeviceCommands.WriteCwPitch(pitchSlider.Value);
		// Maps 0..255 onto 300..900. For example, 0 shows 300, 128 shows 128*600/255 = 301 + 300 =
		// 601, and 255 shows 900.
		int num = pitchSlider.Value * 600 / 255 + 300;
		sliderToolTip.SetToolTip(pitchSlider, Convert.ToString(num));
	}

	private void OnCwSpeedTrackScroll(object sender, ScrollEventArgs e)
	{
		// Unlike most sliders here, this one gets no tooltip update.
		DeviceCommands.WriteCwSpeed(speedSlider.Value);
	}

	private void OnPtInnerTrackScroll(object sender, ScrollEventArgs e)
	{
		DeviceCommands.WritePtInner(innerShiftSlider.Value);
	}

	private void OnPtOuterTrackScroll(object sender, ScrollEventArgs e)
	{
		DeviceCommands.WritePtOuter(displaySlider.Value);
	}

	private void OnNoiseDepthTrackScroll(object sender, ScrollEventArgs e)
	{
		// Outside the mode matched by table string 20791, the value goes to WriteNoiseDepthLevel.
		// In that mode it is written as a profile value under a key chosen by bnBand. If bnBand
		// matches none of the three band strings, nothing is written.
		if (currentMode != StringTable.GetString(20791))
		{
			DeviceCommands.WriteNoiseDepthLevel(NoiseBlankerDepthSlider.Value);
		}
		else if (bnBand == StringTable.GetString(46656))
		{
			DeviceCommands.WriteProfileValue(StringTable.GetString(18448), NoiseBlankerDepthSlider.Value);
		}
		else if (bnBand == StringTable.GetString(46789))
		{
			DeviceCommands.WriteProfileValue(StringTable.GetString(46798), NoiseBlankerDepthSlider.Value);
		}
		else if (bnBand == StringTable.GetString(46803))
		{
			DeviceCommands.WriteProfileValue(StringTable.GetString(46812), NoiseBlankerDepthSlider.Value);
		}
		// The tooltip is one-based, so 0 shows 1. It is updated even when no write took place
		// above.
		int num = NoiseBlankerDepthSlider.Value + 1;
		sliderToolTip.SetToolTip(NoiseBlankerDepthSlider, Convert.ToString(num));
	}

	private void OnNoiseWidthTrackScroll(object sender, ScrollEventArgs e)
	{
		// Routes the same way as the depth handler and uses the same keys per band, but writes
		// through WriteDeviceValue instead of WriteProfileValue.
		if (currentMode != StringTable.GetString(20791))
		{
			DeviceCommands.WriteNoiseWidthLevel(NoiseBlankerWidthSlider.Value);
		}
		else if (bnBand == StringTable.GetString(46656))
		{
			DeviceCommands.WriteDeviceValue(StringTable.GetString(18448), NoiseBlankerWidthSlider.Value);
		}
		else if (bnBand == StringTable.GetString(46789))
		{
			DeviceCommands.WriteDeviceValue(StringTable.GetString(46798), NoiseBlankerWidthSlider.Value);
		}
		else if (bnBand == StringTable.GetString(46803))
		{
			DeviceCommands.WriteDeviceValue(StringTable.GetString(46812), NoiseBlankerWidthSlider.Value);
		}
		// Maps 0..255 onto 1..100. For example, 0 shows 1, 128 shows 128*99/255 = 49 + 1 = 50, and
		// 255 shows 100.
		int num = NoiseBlankerWidthSlider.Value * 99 / 255 + 1;
		sliderToolTip.SetToolTip(NoiseBlankerWidthSlider, Convert.ToString(num));
	}

	private void OnNoiseBlankerLevelTrackScroll(object sender, ScrollEventArgs e)
	{
		// The slider value is already an int, so Convert.ToInt32 passes it through unchanged.
		DeviceCommands.WriteNoiseBlankerLevel(Convert.ToInt32(NoiseBlankerSlider.Value));
		int num = NoiseBlankerSlider.Value * 100 / 255;
		sliderToolTip.SetToolTip(NoiseBlankerSlider, Convert.ToString(num));
	}

	private void OnDigiSelLevelTrackScroll(object sender, ScrollEventArgs e)
	{
		// In the mode matched by table string 20791 the change is not sent at all, and this
		// handler never sets a tooltip.
		if (currentMode != StringTable.GetString(20791))
		{
			DeviceCommands.WriteDigiSelLevel(noiseSlider.Value);
		}
	}

	private void OnNoiseReductionLevelTrackScroll(object sender, ScrollEventArgs e)
	{
		DeviceCommands.WriteNoiseReductionLevel(NoiseReductionSlider.Value);
		// Maps 0..255 onto 0..15, with one tooltip step per 17 slider steps. For example, 16 shows
		// 0, 17 shows 1 and 255 shows 15.
		int num = NoiseReductionSlider.Value * 15 / 255;
		sliderToolTip.SetToolTip(NoiseReductionSlider, Convert.ToString(num));
	}

	private void OnManualNotchTrackScroll(object sender, ScrollEventArgs e)
	{
		DeviceCommands.WriteManualNotchLevel(manualNotchLevelSlider.Value);
	}

	private void OnApfPositionTrackScroll(object sender, ScrollEventArgs e)
	{
		// The position is sent only when currentMode is neither of the two table strings.
		// Otherwise the slider moves without any device write.
		if (currentMode != StringTable.GetString(44223) && currentMode != StringTable.GetString(38024))
		{
			DeviceCommands.WriteApfPosition(apfPositionSlider.Value);
		}
	}

	private void OnApfLevelTrackScroll(object sender, ScrollEventArgs e)
	{
		// The level is passed as its decimal string, whereas the other writers here take an int.
		// The tooltip shows the raw value with no scaling.
		DeviceCommands.WriteApfLevel(Convert.ToString(apfLevelSlider.Value));
		int value = apfLevelSlider.Value;
		sliderToolTip.SetToolTip(apfLevelSlider, Convert.ToString(value));
	}

	private void OnIfFilterWidthTrackScroll(object sender, ScrollEventArgs e)
	{
		DeviceCommands.WriteIfFilterWidth(bandwidthSlider.Value);
	}

	private void ToggleScanningWindow(object sender, EventArgs e)
	{
		// The menu item's Checked flag serves as the open or closed state of the scanning window.
		// Opening creates a new ScanningForm with this form as its argument and keeps it in
		// scanningForm, so the else branch can close that same instance.
		if (!muteMenuItem.Checked)
		{
			Form val = new ScanningForm(this);
			scanningForm = val;
			scanningForm.Show();
			muteMenuItem.Checked = true;
		}
		else
		{
			scanningForm.Close();
			muteMenuItem.Checked = false;
		}
	}

	private void ToggleSecondaryWindow(object sender, EventArgs e)
	{
		// While split is enabled the secondary window cannot be toggled. A message is shown and
		// the check mark is left as it is.
		if (splitEnabled)
		{
			MessageBox.Show(StringTable.GetString(53106));
		}
		else if (!consoleMenuItem.Checked)
		{
			// The new MainForm5 receives this form and is kept in ParentForm, which the else
			// branch closes. The menu check records which branch runs next.
			Form val2 = new MainForm5(this);
			ParentForm = val2;
			ParentForm.Show();
			consoleMenuItem.Checked = true;
		}
		else
		{
			ParentForm.Close();
			consoleMenuItem.Checked = false;
		}
	}

	private void ShowSystemInfo(object sender, EventArgs e)
	{
		// Runs the main/sub exchange before writing the main band. The same two calls, in the same
		// order, make up the refresh handler below.
		DeviceCommands.ExchangeMainSub();
		DeviceCommands.WriteMainBand();
	}

	private void RefreshSystemInfo(object sender, EventArgs e)
	{
		DeviceCommands.ExchangeMainSub();
		DeviceCommands.WriteMainBand();
	}
}
