/*
 * Handles scroll events from the form's sliders. Each handler sends its slider's raw value to the
 * device through a DeviceCommands write call, then shows a scaled reading in the slider's tooltip
 * and, when Settings.Default.SpeechEnable is set, speaks a reading. The power handler does the
 * most work: it caps the value it sends, either at rfLevel when offsetEnabled is set or at a
 * per-band limit chosen by bnBand. It first reloads those limits when the PowerLimitsChanged
 * setting flags them. Scaled readings multiply before dividing by 255 in integer arithmetic, so
 * results truncate toward zero.
 */
using System;
using System.Windows.Forms;
using WelveTor.Properties;
namespace RadioControl;

public partial class MainForm6 : Form, IDocumentModel
{
	/// <summary>
	/// Writes a capped RF power, then builds the tooltip and spoken figure from the uncapped slider
	/// value. For example, with bnBand "20m", bandPowerLimit03 at 100 and the slider at 150, the
	/// device gets 100 but the tooltip is computed from 150.
	/// </summary>
	private void OnPowerScrolled(object sender, ScrollEventArgs e)
	{
		// With offsetEnabled the per-band limits are bypassed and not reloaded, and the single cap
		// rfLevel applies whatever the band.
		if (offsetEnabled)
		{
			if (rfPowerSlider.Value > rfLevel)
			{
				// Convert.ToInt32 turns rfLevel into the int the write call takes. The cap applies
				// only when the slider strictly exceeds it, so a slider equal to rfLevel takes the
				// else branch and sends the same number.
				string text = DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));
			}
			else
			{
				string text = DeviceCommands.WriteRfPower(rfPowerSlider.Value);
			}
		}
		else
		{
			// Reloading before the switch makes the comparisons below use the latest saved limits.
			// Clearing the flag afterwards stops later scrolls from reloading until the setting is
			// raised again.
			if (Settings.Default.PowerLimitsChanged)
			{
				LoadPowerLimits();
				Settings.Default.PowerLimitsChanged = false;
			}
			// Each band string maps to its own limit field, from bandPowerLimit01 for "40m"
			// through bandPowerLimit15 for "60m". Matching is exact and case-sensitive.
			switch (bnBand)
			{
			// A band not listed, including a null bnBand, sends the slider value with no cap.
			default:
				DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				break;
			case "40m":
				if (rfPowerSlider.Value > bandPowerLimit01)
				{
					string text = DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit01));
				}
				else
				{
					string text = DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
				break;
			case "30m":
				if (rfPowerSlider.Value > bandPowerLimit02)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit02));
				}
				else
				{
					string text = DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
				break;
			case "20m":
				if (rfPowerSlider.Value > bandPowerLimit03)
				{
					string text = DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit03));
				}
				else
				{
					string text = DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
				break;
			case "17m":
				if (rfPowerSlider.Value > bandPowerLimit04)
				{
					string text = DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit04));
				}
				else
				{
					string text = DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
				break;
			case "15m":
				if (rfPowerSlider.Value > bandPowerLimit05)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit05));
				}
				else
				{
					string text = DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
				break;
			case "12m":
				// This case compares the slider value, so the cap here follows the slider like the
				// other bands.
				if (rfPowerSlider.Value > bandPowerLimit06)
				{
					string text = DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit06));
				}
				else
				{
					DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
				break;
			case "10m":
				if (rfPowerSlider.Value > bandPowerLimit07)
				{
					string text = DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit07));
				}
				else
				{
					DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
				break;
			case "6m":
				if (rfPowerSlider.Value > bandPowerLimit08)
				{
					string text = DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit08));
				}
				else
				{
					string text = DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
				break;
			case "4m":
				if (rfPowerSlider.Value > bandPowerLimit09)
				{
					string text = DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit09));
				}
				else
				{
					string text = DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
				break;
			case "2m":
				if (rfPowerSlider.Value > bandPowerLimit10)
				{
					string text = DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit10));
				}
				else
				{
					DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
				break;
			case "FM":
				if (rfPowerSlider.Value > bandPowerLimit11)
				{
					string text = DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit11));
				}
				else
				{
					string text = DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
				break;
			case "Air":
				if (rfPowerSlider.Value > bandPowerLimit12)
				{
					string text = DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit12));
				}
				else
				{
					DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
				break;
			case "160m":
				if (rfPowerSlider.Value > bandPowerLimit13)
				{
					string text = DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit13));
				}
				else
				{
					string text = DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
				break;
			case "80m":
				if (rfPowerSlider.Value > bandPowerLimit14)
				{
					string text = DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit14));
				}
				else
				{
					DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
				break;
			case "60m":
				if (rfPowerSlider.Value > bandPowerLimit15)
				{
					string text = DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit15));
				}
				else
				{
					DeviceCommands.WriteRfPower(rfPowerSlider.Value);
				}
				break;
			}
		}
		// The four digital-voice mode strings scale the reading to 200 at a slider value of 255.
		// For example, a slider at 128 gives 128*200/255 = 100 after truncation.
		if (currentMode == "dv_mc-r" || currentMode == "dv_(mc-r)" || currentMode == "dv_s/f" || currentMode == "dv_test")
		{
			int num = rfPowerSlider.Value * 200 / 255;
			hoverTips.SetToolTip(rfPowerSlider, Convert.ToString(num));
			if (Settings.Default.SpeechEnable)
			{
				SpeechService.StopSpeaking();
				SpeechService.Speak("Power set to " + Convert.ToString(num) + " Watts");
			}
		}
		else
		{
			// Every other mode scales by HighPowerScale. Multiplying first keeps precision, so
			// with HighPowerScale at 100 a slider of 128 shows 50.
			int num = rfPowerSlider.Value * HighPowerScale / 255;
			hoverTips.SetToolTip(rfPowerSlider, Convert.ToString(num));
			if (Settings.Default.SpeechEnable)
			{
				SpeechService.StopSpeaking();
				SpeechService.Speak("Power set to " + Convert.ToString(num) + " Watts");
			}
		}
	}
	/// <summary>
	/// Modes "DV" and "FM" send the slider through WriteCount; every other mode sends it as mic
	/// gain. Speech and tooltip both use value*100/255, so 255 reads 100 and 128 reads 50.
	/// </summary>
	private void OnModeLevelScrolled(object sender, ScrollEventArgs e)
	{
		if (Mode == "DV" || Mode == "FM")
		{
			string text = DeviceCommands.WriteCount(volumeSlider.Value);
			if (Settings.Default.SpeechEnable)
			{
				SpeechService.StopSpeaking();
				int num = volumeSlider.Value * 100 / 255;
				SpeechService.Speak("Volume set to " + Convert.ToString(num));
			}
		}
		else
		{
			string text = DeviceCommands.WriteMicGain(volumeSlider.Value);
			if (Settings.Default.SpeechEnable)
			{
				SpeechService.StopSpeaking();
				int num = volumeSlider.Value * 100 / 255;
				SpeechService.Speak("Volume set to " + Convert.ToString(num));
			}
		}
		int num2 = volumeSlider.Value * 100 / 255;
		hoverTips.SetToolTip(volumeSlider, Convert.ToString(num2));
	}
	/// <summary>
	/// Sends the raw value, then displays value*100/255; for example, 64 reads 25.
	/// </summary>
	private void OnMonitorLevelScrolled(object sender, ScrollEventArgs e)
	{
		string text = DeviceCommands.WriteMonitorLevel(monitorLevelSlider.Value);
		int num = monitorLevelSlider.Value * 100 / 255;
		hoverTips.SetToolTip(monitorLevelSlider, Convert.ToString(num));
		if (Settings.Default.SpeechEnable)
		{
			SpeechService.StopSpeaking();
			SpeechService.Speak("Monitor volume set to " + Convert.ToString(num));
		}
	}
	private void OnCompressionLevelScrolled(object sender, ScrollEventArgs e)
	{
		// The device gets the raw value, and only the tooltip and speech use the scaled figure;
		// for example, 200 reads 2000/255 = 7.
		string text = DeviceCommands.WriteCompressionLevel(compressionLevelSlider.Value);
		// This slider scales by 10 rather than 100, so its displayed range
		// differs from the other level sliders.
		int num = compressionLevelSlider.Value * 10 / 255;
		hoverTips.SetToolTip(compressionLevelSlider, Convert.ToString(num));
		if (Settings.Default.SpeechEnable)
		{
			SpeechService.StopSpeaking();
			SpeechService.Speak("Monitor volume set to " + Convert.ToString(num));
		}
	}
	/// <summary>
	/// Uses the same scaling as the other level sliders: 255 reads 100, and 51 reads 20.
	/// </summary>
	private void OnVoxGainScrolled(object sender, ScrollEventArgs e)
	{
		DeviceCommands.WriteVoxLevel(voxGainSlider.Value);
		int num = voxGainSlider.Value * 100 / 255;
		hoverTips.SetToolTip(voxGainSlider, Convert.ToString(num));
		if (Settings.Default.SpeechEnable)
		{
			SpeechService.StopSpeaking();
			SpeechService.Speak("Monitor volume set to " + Convert.ToString(num));
		}
	}
	/// <summary>
	/// Sends the raw antivoxGainSlider value and displays value*100/255, so 102 reads 40.
	/// </summary>
	private void OnAntiVoxGainScrolled(object sender, ScrollEventArgs e)
	{
		string text = DeviceCommands.WriteAntiVoxLevel(antivoxGainSlider.Value);
		int num = antivoxGainSlider.Value * 100 / 255;
		hoverTips.SetToolTip(antivoxGainSlider, Convert.ToString(num));
		if (Settings.Default.SpeechEnable)
		{
			SpeechService.StopSpeaking();
			SpeechService.Speak("Mic gain was set to " + Convert.ToString(num));
		}
	}
	private void OnVoxDelayScrolled(object sender, ScrollEventArgs e)
	{
		string text = DeviceCommands.WriteVoxDelay(voxDelaySlider.Value);
		// Dividing by 10.0 forces floating-point division, so 25 shows as 2.5 rather than the 2
		// that integer division would give.
		double value = voxDelaySlider.Value / 10.0;
		hoverTips.SetToolTip(voxDelaySlider, Convert.ToString(value));
		if (Settings.Default.SpeechEnable)
		{
			SpeechService.StopSpeaking();
			SpeechService.Speak("Speech processor drive was set to " + Convert.ToString(value));
		}
	}
	private void OnCwPitchScrolled(object sender, ScrollEventArgs e)
	{
		DeviceCommands.WriteCwPitch(cwPitchSlider.Value);
		// Maps the slider onto a range starting at 300: 0 gives 300, 128 gives 301+300 = 601, and
		// 255 gives 900.
		int num = cwPitchSlider.Value * 600 / 255 + 300;
		hoverTips.SetToolTip(cwPitchSlider, Convert.ToString(num));
		if (Settings.Default.SpeechEnable)
		{
			SpeechService.StopSpeaking();
			SpeechService.Speak("Speech processor corner frequency was set to " + Convert.ToString(num) + " Hertz");
		}
	}
	/// <summary>
	/// Leaves the tooltip unchanged, so only speech reports a reading here.
	/// </summary>
	private void OnSpeedScrolled(object sender, ScrollEventArgs e)
	{
		string text = DeviceCommands.WriteCwSpeed(cwSpeedSlider.Value);
		if (Settings.Default.SpeechEnable)
		{
			SpeechService.StopSpeaking();
			// Maps 0 to 6 and 255 to 48; 128 gives 5376/255 = 21, plus 6 makes 27.
			int num = cwSpeedSlider.Value * 42 / 255 + 6;
			SpeechService.Speak(Convert.ToString(num) + " decibels of voice processing");
		}
	}
	/// <summary>
	/// Speaks the raw slider value with no scaling and sets no tooltip.
	/// </summary>
	private void OnPtInnerScrolled(object sender, ScrollEventArgs e)
	{
		string text = DeviceCommands.WritePtInner(pitchSlider.Value);
		if (Settings.Default.SpeechEnable)
		{
			SpeechService.StopSpeaking();
			SpeechService.Speak("Noise gate threshold was set to " + Convert.ToString(pitchSlider.Value));
		}
	}
	/// <summary>
	/// Like the inner handler, announces channelSlider's raw value unscaled and sets no tooltip.
	/// </summary>
	private void OnPtOuterScrolled(object sender, ScrollEventArgs e)
	{
		DeviceCommands.WritePtOuter(channelSlider.Value);
		if (Settings.Default.SpeechEnable)
		{
			SpeechService.StopSpeaking();
			SpeechService.Speak("Cw pitch was set to " + Convert.ToString(channelSlider.Value));
		}
	}
	private void OnNoiseDepthScrolled(object sender, ScrollEventArgs e)
	{
		// Outside the "dv_test" mode the depth goes to WriteNoiseDepthLevel. In that mode it is
		// instead written as a profile value keyed by band name, and only for 160m, 80m and 60m.
		if (currentMode != "dv_test")
		{
			DeviceCommands.WriteNoiseDepthLevel(noiseBlankerDepthSlider.Value);
		}
		else
		{
			// Any other band in dv_test mode writes nothing to the device, but the tooltip and
			// speech below still update.
			if (bnBand == "160m")
			{
				string text = DeviceCommands.WriteProfileValue("160m", noiseBlankerDepthSlider.Value);
			}
			else if (bnBand == "80m")
			{
				string text = DeviceCommands.WriteProfileValue("80m", noiseBlankerDepthSlider.Value);
			}
			else if (bnBand == "60m")
			{
				string text = DeviceCommands.WriteProfileValue("60m", noiseBlankerDepthSlider.Value);
			}
		}
		// The displayed figure is one more than the slider value, so 0 shows as 1 and 9 shows as
		// 10.
		int num = noiseBlankerDepthSlider.Value + 1;
		hoverTips.SetToolTip(noiseBlankerDepthSlider, Convert.ToString(num));
		if (Settings.Default.SpeechEnable)
		{
			SpeechService.StopSpeaking();
			SpeechService.Speak("Transmit with antenna tuner " + Convert.ToString(num));
		}
	}
}
