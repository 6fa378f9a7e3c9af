/*
 * Event handlers on a partial form that put the radio into one of five transverter setups, mute
 * and unmute audio, and start or stop an outside program. Each transverter handler does nothing
 * unless its own Enabled setting is true. Otherwise it saves the last frequency, sets the split
 * flag and its own active flag, and highlights its button. It then writes the radio frequency, RF
 * power and output/antenna choice through DeviceCommands, and stores the split offset and band
 * edges in form fields. Mute saves the slider volume before zeroing it and restores it later, and
 * the two auto-start handlers share one process handle.
 */
using System;


namespace RadioControl
{
	using Properties = WelveTor.Properties;
	using WelveTor;
	using Microsoft.Win32;
	using System.Windows.Forms;
	using System.Net.Sockets;
	using System.Net.NetworkInformation;
	partial class MainForm4
	{
		/// <summary>
		/// Only this handler wraps its device writes in a try/catch that swallows every exception.
		/// A setting that fails to convert stops the remaining writes silently, but the flags and
		/// button styling set above stay in place.
		/// </summary>
		private void ApplyTv76Settings(System.Object sender,System.EventArgs e)
		{
			if (Properties.Settings.Default.TV76Enabled)
			{
				if (Properties.Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();		
					SpeechService.Speak("Proxy Transverter SO 239.76 Mhz Enabled");
				}
				// This runs before any device write below, so it sees the radio as it was before
				// the transverter setup.
				SaveLastFrequency();
				splitEnabled=true;
				tv76Active=true;
				tv76Button.ForeColor = activeColor;
				tv76Button.FlatStyle = FlatStyle.Standard;
				try
				{
					// Settings hold kilohertz and the device is given hertz, so 28000 becomes
					// 28000000.0. Convert.ToString then renders that double in the current
					// culture.
					double radioHz = Convert.ToDouble(Properties.Settings.Default.TV76RadioKhz)*1000.0;
					string counterResult = DeviceCommands.WriteCounterValue(Convert.ToString(radioHz));				
					// In alt mode the same hertz value goes to the basic VFO. Otherwise
					// WriteCounterValue is sent a second time with the same value.
					if(isAltMode) 
					{
						string settingResult = DeviceCommands.WriteBasicVfoFrequency(Convert.ToString(radioHz));
					}
					else
					{
						string repeatResult = DeviceCommands.WriteCounterValue(Convert.ToString(radioHz));
					}
					// The offset is the band's low edge minus the radio frequency, in hertz. With
					// Low 432000 and RadioKhz 28000 it is (432000 − 28000) × 1000 = 404000000.
					splitOffset = (Convert.ToDouble(Properties.Settings.Default.TV76Low)-Convert.ToDouble(Properties.Settings.Default.TV76RadioKhz))*1000;
					lowFrequencyHz= Convert.ToDouble(Properties.Settings.Default.TV76Low)*1000;
					highFrequencyHz = Convert.ToDouble(Properties.Settings.Default.TV76High)*1000;					
					rfLevel = Convert.ToDouble(Properties.Settings.Default.TV76Rf);
					// The percent setting is mapped onto a 0–256 scale, with 0.5 added before
					// Convert.ToInt32, which rounds half to even. For example, 50 gives 128.5 and
					// then 128, 31 gives 79.86 and then 80, and 100 gives 256.5 and then 256.
					rfLevel = rfLevel*0.01*256.0+0.5;
					string calibrationResult = DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));
					// Model names must match exactly, including case. These models only get the
					// antenna saved with "C". Every other model branches on the Output setting.
					if(currentMode2 == "TX780" || currentMode2 == "TX7800" || currentMode2 == "TX78HD" || currentMode2 == "TX7000" || currentMode2 == "MODEL5")
					{
						string antenna = Properties.Settings.Default.TV76Ant;
						string optionsResult = DeviceCommands.SaveOptions(antenna,"C");
					}
					else
					{
						// When Output is true only "D" is written and the antenna is left alone.
						// When it is false, "C" is written and the antenna is saved as well.
						if(Properties.Settings.Default.TV76Output)
						{
							string trialResult = DeviceCommands.WriteTransverterOutput("D");	
						}
						else
						{
							string trialResult = DeviceCommands.WriteTransverterOutput("C");
							string antenna = Properties.Settings.Default.TV76Ant;
							string optionsResult = DeviceCommands.SaveOptions(antenna,"C");
						}
					}
				}
				catch(Exception)
				{
				}
			}
		}

		/// <summary>
		/// This follows the same sequence as the 76 handler, but with a single counter write and no
		/// alt-mode branch. There is no try/catch, so a setting that can't convert throws out of
		/// the event handler after the flags and button have been changed.
		/// </summary>
		private void ApplyTv24Settings(System.Object sender,System.EventArgs e)
		{
			if (Properties.Settings.Default.TV24Enabled)
			{
				if (Properties.Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();		
					SpeechService.Speak("Proxy Transverter SO 239.24 Mhz Enabled");
				}
				SaveLastFrequency();
				splitEnabled=true;
				tv24Active=true;
				tv24Button.ForeColor = activeColor;
				tv24Button.FlatStyle = FlatStyle.Standard;
				{
					double radioHz = Convert.ToDouble(Properties.Settings.Default.TV24RadioKhz)*1000.0;
					string counterResult = DeviceCommands.WriteCounterValue(Convert.ToString(radioHz));
					// This is the same low-edge-minus-radio offset as in the 76 handler, in hertz,
					// so it goes negative if the radio frequency is above the low edge.
					splitOffset = (Convert.ToDouble(Properties.Settings.Default.TV24Low)-Convert.ToDouble(Properties.Settings.Default.TV24RadioKhz))*1000;
					lowFrequencyHz= Convert.ToDouble(Properties.Settings.Default.TV24Low)*1000;
					highFrequencyHz = Convert.ToDouble(Properties.Settings.Default.TV24High)*1000;					
					rfLevel = Convert.ToDouble(Properties.Settings.Default.TV24Rf);
					rfLevel = rfLevel*0.01*256.0+0.5;
					string calibrationResult = DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));
					if(currentMode2 == "TX780" || currentMode2 == "TX7800" || currentMode2 == "TX78HD" || currentMode2 == "TX7000" || currentMode2 == "MODEL5")
					{
						string antenna = Properties.Settings.Default.TV24Ant;
						string optionsResult = DeviceCommands.SaveOptions(antenna,"C");
					}
					else
					{
						if(Properties.Settings.Default.TV24Output)
						{
							string trialResult = DeviceCommands.WriteTransverterOutput("D");	
						}
						else
						{
							string trialResult = DeviceCommands.WriteTransverterOutput("C");
							string antenna = Properties.Settings.Default.TV24Ant;
							string optionsResult = DeviceCommands.SaveOptions(antenna,"C");
						}
					}
				}
			}
		}

		/// <summary>
		/// This repeats the 24 handler step for step, using the TV2mm settings and its own button
		/// and active flag.
		/// </summary>
		private void ApplyTv2mmSettings(System.Object sender,System.EventArgs e)
		{
			if (Properties.Settings.Default.TV2mmEnabled)
			{
				if (Properties.Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();		
					SpeechService.Speak("Proxy Transverter SO 239.2 Mhz Enabled");
				}
				SaveLastFrequency();
				splitEnabled=true;
				tv2mmActive=true;
				tv2mmButton.ForeColor = activeColor;
				tv2mmButton.FlatStyle = FlatStyle.Standard;
				{
					double radioHz = Convert.ToDouble(Properties.Settings.Default.TV2mmRadioKhz)*1000.0;
					string counterResult = DeviceCommands.WriteCounterValue(Convert.ToString(radioHz));
					splitOffset = (Convert.ToDouble(Properties.Settings.Default.TV2mmLow)-Convert.ToDouble(Properties.Settings.Default.TV2mmRadioKhz))*1000;
					lowFrequencyHz= Convert.ToDouble(Properties.Settings.Default.TV2mmLow)*1000;
					highFrequencyHz = Convert.ToDouble(Properties.Settings.Default.TV2mmHigh)*1000;					
					rfLevel = Convert.ToDouble(Properties.Settings.Default.TV2mmRf);
					// This is the same percent-to-0–256 mapping as above. A setting of 0 gives
					// 0.5, which Convert.ToInt32 rounds to 0.
					rfLevel = rfLevel*0.01*256.0+0.5;
					string calibrationResult = DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));
					if(currentMode2 == "TX780" || currentMode2 == "TX7800" || currentMode2 == "TX78HD" || currentMode2 == "TX7000" || currentMode2 == "MODEL5")
					{
						string antenna = Properties.Settings.Default.TV2mmAnt;
						string optionsResult = DeviceCommands.SaveOptions(antenna,"C");
					}
					else
					{
						if(Properties.Settings.Default.TV2mmOutput)
						{
							string trialResult = DeviceCommands.WriteTransverterOutput("D");	
						}
						else
						{
							string trialResult = DeviceCommands.WriteTransverterOutput("C");
							string antenna = Properties.Settings.Default.TV2mmAnt;
							string optionsResult = DeviceCommands.SaveOptions(antenna,"C");
						}
					}
				}
			}
		}

		/// <summary>
		/// This repeats the 24 handler with the TV1mm settings. The return value of the "D" output
		/// write is discarded here, where the other handlers keep it.
		/// </summary>
		private void ApplyTv1mmSettings(System.Object sender,System.EventArgs e)
		{
			if (Properties.Settings.Default.TV1mmEnabled)
			{
				if (Properties.Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();		
					SpeechService.Speak("Proxy Transverter SO 239.1 Mhz Enabled");
				}
				SaveLastFrequency();
				splitEnabled=true;
				tv1mmActive=true;
				tv1mmButton.ForeColor = activeColor;
				tv1mmButton.FlatStyle = FlatStyle.Standard;
				{
					double radioHz = Convert.ToDouble(Properties.Settings.Default.TV1mmRadioKhz)*1000.0;
					string counterResult = DeviceCommands.WriteCounterValue(Convert.ToString(radioHz));
					splitOffset = (Convert.ToDouble(Properties.Settings.Default.TV1mmLow)-Convert.ToDouble(Properties.Settings.Default.TV1mmRadioKhz))*1000;
					lowFrequencyHz= Convert.ToDouble(Properties.Settings.Default.TV1mmLow)*1000;
					highFrequencyHz = Convert.ToDouble(Properties.Settings.Default.TV1mmHigh)*1000;					
					rfLevel = Convert.ToDouble(Properties.Settings.Default.TV1mmRf);
					rfLevel = rfLevel*0.01*256.0+0.5;
					string calibrationResult = DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));
					if(currentMode2 == "TX780" || currentMode2 == "TX7800" || currentMode2 == "TX78HD" || currentMode2 == "TX7000" || currentMode2 == "MODEL5")
					{
						string antenna = Properties.Settings.Default.TV1mmAnt;
						string optionsResult = DeviceCommands.SaveOptions(antenna,"C");
					}
					else
					{
						if(Properties.Settings.Default.TV1mmOutput)
						{
							DeviceCommands.WriteTransverterOutput("D");	
						}
						else
						{
							string trialResult = DeviceCommands.WriteTransverterOutput("C");
							string antenna = Properties.Settings.Default.TV1mmAnt;
							string optionsResult = DeviceCommands.SaveOptions(antenna,"C");
						}
					}
				}
			}
		}

		/// <summary>
		/// This repeats the 24 handler with the TV12m settings. Nothing in these handlers clears
		/// the active flags of other bands, so several can be true at once.
		/// </summary>
		private void ApplyTv12mSettings(System.Object sender,System.EventArgs e)
		{
			if (Properties.Settings.Default.TV12mEnabled)
			{
				if (Properties.Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();		
					SpeechService.Speak("Proxy Transverter SO 239.12 Mhz Enabled");
				}
				SaveLastFrequency();
				splitEnabled=true;
				tv12mActive=true;
				tv12mButton.ForeColor = activeColor;
				tv12mButton.FlatStyle = FlatStyle.Standard;
				{
					double radioHz = Convert.ToDouble(Properties.Settings.Default.TV12mRadioKhz)*1000.0;
					string counterResult = DeviceCommands.WriteCounterValue(Convert.ToString(radioHz));
					splitOffset = (Convert.ToDouble(Properties.Settings.Default.TV12mLow)-Convert.ToDouble(Properties.Settings.Default.TV12mRadioKhz))*1000;
					lowFrequencyHz= Convert.ToDouble(Properties.Settings.Default.TV12mLow)*1000;
					highFrequencyHz = Convert.ToDouble(Properties.Settings.Default.TV12mHigh)*1000;					
					rfLevel = Convert.ToDouble(Properties.Settings.Default.TV12mRf);
					rfLevel = rfLevel*0.01*256.0+0.5;
					string calibrationResult = DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));
					if(currentMode2 == "TX780" || currentMode2 == "TX7800" || currentMode2 == "TX78HD" || currentMode2 == "TX7000" || currentMode2 == "MODEL5")
					{
						string antenna = Properties.Settings.Default.TV12mAnt;
						string optionsResult = DeviceCommands.SaveOptions(antenna,"C");
					}
					else
					{
						if(Properties.Settings.Default.TV12mOutput)
						{
							string trialResult = DeviceCommands.WriteTransverterOutput("D");	
						}
						else
						{
							string trialResult = DeviceCommands.WriteTransverterOutput("C");
							string antenna = Properties.Settings.Default.TV12mAnt;
							string optionsResult = DeviceCommands.SaveOptions(antenna,"C");
						}
					}
				}
			}
		}

		private void ShowRfPowerTip(System.Object sender,System.EventArgs e)
		{
			// This scales the 0–255 slider to 0–100. Integer division truncates, so only a
			// full-scale value of 255 reaches 100 exactly.
			int value = rfPowerSlider.Value*100/255;
			sliderToolTip.SetToolTip(rfPowerSlider,Convert.ToString(value));
		}

		/// <summary>
		/// The connection type must be exactly "USB" to take the stream-client path. Any other
		/// value, including an empty one, sends FG and FH volume commands to the device.
		/// </summary>
		private void ToggleMute(System.Object sender,System.EventArgs e)
		{	
			if (Properties.Settings.Default.ConnectionType != "USB")
			{
				if (muteCheckBox.Checked)
				{
					// The slider value is saved before it is zeroed, so unmuting can restore it.
					// If this branch runs twice without an unmute, the second pass saves 0.
					savedVolume = sliderLevel.Value;
					// Suppression is switched on before the slider is moved to 0 and stays on
					// until unmute clears it.
					suppressSliderEvents = true;
					DeviceCommands.WriteVfoAVolume("FG", 0);
					string rightResult = DeviceCommands.WriteVfoAVolume("FH", 0);
					sliderLevel.Value = 0;
					Properties.Settings.Default.AudioMute = true;
					if (Properties.Settings.Default.SpeechEnable)
					{
						SpeechService.StopSpeaking();		
						SpeechService.Speak("Proxy Transverter Audio Mute Enabled");
					}
				}
				else
				{
					// Both channels get back the saved value. Unlike the USB branch, the slider
					// itself is left at 0 here.
					string leftResult = DeviceCommands.WriteVfoAVolume("FG", savedVolume);
					string rightResult = DeviceCommands.WriteVfoAVolume("FH", savedVolume);
					suppressSliderEvents = false;
					Properties.Settings.Default.AudioMute = false;
					if (Properties.Settings.Default.SpeechEnable)
					{
						SpeechService.StopSpeaking();		
						SpeechService.Speak("Proxy Transverter Audio Mute Disabled");
					}
				}
			}	
			else
			{
				if (muteCheckBox.Checked)
				{
					savedVolume = sliderLevel.Value;
					suppressSliderEvents = true;
					// On USB, muting sets both stream gains to zero instead of sending device
					// commands.
					IcomStreamClient.LeftGain = 0;
					IcomStreamClient.RightGain = 0;
					sliderLevel.Value = 0;
					Properties.Settings.Default.AudioMute = true;
					if (Properties.Settings.Default.SpeechEnable)
					{
						SpeechService.StopSpeaking();		
						SpeechService.Speak("Proxy Transverter Audio Mute Enabled");
					}
				}
				else
				{
					// The gains are restored first and suppression is cleared before the slider is
					// set back. So the slider change at the end happens with suppression already
					// off.
					IcomStreamClient.LeftGain =  savedVolume;
					IcomStreamClient.RightGain = savedVolume;
					suppressSliderEvents = false;
					sliderLevel.Value = savedVolume;
					Properties.Settings.Default.AudioMute = false;
					if (Properties.Settings.Default.SpeechEnable)
					{
						SpeechService.StopSpeaking();		
						SpeechService.Speak("Proxy Transverter Audio Mute Disabled");
					}
				}
			}				
		}

		private void StartAutoStart(System.Object sender,System.EventArgs e)
		{
			// The path comes straight from settings. Process.Start returns null when it starts no
			// new process, and any earlier handle is overwritten without being closed.
			autoStartProcess = System.Diagnostics.Process.Start(Properties.Settings.Default.AutoStart4Path);		
		}
		
		private void StopAutoStart(System.Object sender,System.EventArgs e)
		{
			// Before StartAutoStart has run there is no handle and nothing is done. CloseMainWindow
			// only asks the program to close through its main window, and the result is not checked. Close then releases the handle without waiting for the
			// program to exit.
			bool? stop = autoStartProcess?.CloseMainWindow();
			autoStartProcess?.Close();
		}
	}
}
