/*
 * Handles clicks on six transverter band buttons. Each one reads its own group of application
 * settings and drives the radio through DeviceCommands. Once its band's Enabled setting is true, a
 * handler calls SaveAndResetBands, marks its band active and styles its button. It then sends the
 * radio frequency, the scaled RF power, and either an antenna choice or a transverter output
 * value. It also leaves offsetEnabled, offsetHz, lowFrequencyHz, highFrequencyHz and rfLevel set
 * for the selected band. The handlers differ in which settings they read, the spoken string, and
 * small variations in the frequency writes.
 */
using System;
using System.Windows.Forms;
using Properties = WelveTor.Properties;

namespace RadioControl
{
	public partial class MainForm6 : Form, IDocumentModel
	{
		/// <summary>
		/// Selects the TV2 transverter band. Nothing happens unless TV2Enabled is set. In
		/// alternateMode the frequency is also sent through WriteBasicVfoFrequency, as in the other band
		/// handlers.
		/// </summary>
		private void OnTv2Clicked(object sender, EventArgs e)
		{

			if (Properties.Settings.Default.TV2Enabled)
			{
				if (Properties.Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.GetString(53617));
				}
				// SaveAndResetBands runs before this band's flag and button style are set, so
				// those assignments come after whatever it clears.
				SaveAndResetBands();
				offsetEnabled = true;
				tv2Active = true;
				tv2Button.ForeColor = activeColor;
				tv2Button.FlatStyle = FlatStyle.Standard;
				// RadioKhz is read in kHz and multiplied by 1000 to give Hz. For example, a
				// setting of 28000 becomes 28000000.0, which Convert.ToString turns into
				// "28000000" for the device.
				double frequencyHz = Convert.ToDouble(Properties.Settings.Default.TV2RadioKhz) * 1000.0;
				string frequencyResult = DeviceCommands.WriteCounterValue(Convert.ToString(frequencyHz));
				// TV2 has no else branch, so outside alternateMode the counter write above is the
				// only frequency write.
				if (alternateMode)
				{
					string settingResult = DeviceCommands.WriteBasicVfoFrequency(Convert.ToString(frequencyHz));
				}
				// The offset is the gap in Hz between the band's low edge and the radio frequency.
				// With TV2Low 144000 and TV2RadioKhz 28000 it is (144000 − 28000) × 1000 =
				// 116000000. It comes from the settings, not from anything the radio returned.
				offsetHz = (Convert.ToDouble(Properties.Settings.Default.TV2Low) - Convert.ToDouble(Properties.Settings.Default.TV2RadioKhz)) * 1000.0;
				lowFrequencyHz = Convert.ToDouble(Properties.Settings.Default.TV2Low) * 1000.0;
				highFrequencyHz = Convert.ToDouble(Properties.Settings.Default.TV2High) * 1000.0;
				rfLevel = Convert.ToDouble(Properties.Settings.Default.TV2Rf);
				// The RF setting is scaled as a percentage of 256. Convert.ToInt32 then rounds to
				// the nearest integer, with ties going to even. So 50 gives 128.5, sent as 128; 10
				// gives 26.1, sent as 26; 100 gives 256.5, sent as 256.
				rfLevel = rfLevel * 0.01 * 256.0 + 0.5;
				string rfResult = DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));
				// If currentBand, as it stands after SaveAndResetBands, equals any of five
				// string-table entries, only the antenna is written and no transverter output
				// command is sent. Otherwise the TV2Output setting chooses between the two output
				// values.
				if (currentBand == StringTable.GetString(38378) || currentBand == StringTable.GetString(38393) || currentBand == StringTable.GetString(20791) || currentBand == StringTable.GetString(42260) || currentBand == StringTable.GetString(38262))
				{
					string antenna = Properties.Settings.Default.TV2Ant;
					string antennaResult = DeviceCommands.SaveOptions(antenna, StringTable.GetString(18625));
				}
				else if (Properties.Settings.Default.TV2Output)
				{
					// With TV2Output set, only the output command is sent and TV2Ant is not
					// written.
					string outputResult = DeviceCommands.WriteTransverterOutput(StringTable.GetString(18632));
				}
				else
				{
					// In this fallback the output value is the same string-table entry passed to
					// SaveOptions, and the antenna is written after the output command.
					string outputResult = DeviceCommands.WriteTransverterOutput(StringTable.GetString(18625));
					string antenna = Properties.Settings.Default.TV2Ant;
					string antennaResult = DeviceCommands.SaveOptions(antenna, StringTable.GetString(18625));
				}
			}
		}

		/// <summary>
		/// Runs the same sequence as the TV2 handler using the TV70 settings, except that the
		/// frequency write here has an else branch.
		/// </summary>
		private void OnTv70Clicked(object sender, EventArgs e)
		{

			if (Properties.Settings.Default.TV70Enabled)
			{
				if (Properties.Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.GetString(53652));
				}
				SaveAndResetBands();
				offsetEnabled = true;
				tv70Active = true;
				tv70Button.ForeColor = activeColor;
				tv70Button.FlatStyle = FlatStyle.Standard;
				double frequencyHz = Convert.ToDouble(Properties.Settings.Default.TV70RadioKhz) * 1000.0;
				string frequencyResult = DeviceCommands.WriteCounterValue(Convert.ToString(frequencyHz));
				// In alternateMode the frequency also goes through WriteBasicVfoFrequency after the counter
				// write.
				if (alternateMode)
				{
					string settingResult = DeviceCommands.WriteBasicVfoFrequency(Convert.ToString(frequencyHz));
				}
				else
				{
					string counterResult = DeviceCommands.WriteCounterValue(Convert.ToString(frequencyHz));
				}
				offsetHz = (Convert.ToDouble(Properties.Settings.Default.TV70Low) - Convert.ToDouble(Properties.Settings.Default.TV70RadioKhz)) * 1000.0;
				lowFrequencyHz = Convert.ToDouble(Properties.Settings.Default.TV70Low) * 1000.0;
				highFrequencyHz = Convert.ToDouble(Properties.Settings.Default.TV70High) * 1000.0;
				rfLevel = Convert.ToDouble(Properties.Settings.Default.TV70Rf);
				rfLevel = rfLevel * 0.01 * 256.0 + 0.5;
				string rfResult = DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));
				// The handler goes on to the antenna and output step whatever the earlier
				// DeviceCommands calls returned.
				if (currentBand == StringTable.GetString(38378) || currentBand == StringTable.GetString(38393) || currentBand == StringTable.GetString(20791) || currentBand == StringTable.GetString(42260) || currentBand == StringTable.GetString(38262))
				{
					string antenna = Properties.Settings.Default.TV70Ant;
					string antennaResult = DeviceCommands.SaveOptions(antenna, StringTable.GetString(18625));
				}
				else if (Properties.Settings.Default.TV70Output)
				{
					string outputResult = DeviceCommands.WriteTransverterOutput(StringTable.GetString(18632));
				}
				else
				{
					string outputResult = DeviceCommands.WriteTransverterOutput(StringTable.GetString(18625));
					string antenna = Properties.Settings.Default.TV70Ant;
					string antennaResult = DeviceCommands.SaveOptions(antenna, StringTable.GetString(18625));
				}
			}
		}

		/// <summary>
		/// TV23 variant of the same sequence; every value comes from the TV23 settings, and the
		/// spoken text comes from string 53699.
		/// </summary>
		private void OnTv23Clicked(object sender, EventArgs e)
		{

			if (Properties.Settings.Default.TV23Enabled)
			{
				if (Properties.Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.GetString(53699));
				}
				SaveAndResetBands();
				offsetEnabled = true;
				tv23Active = true;
				tv23Button.ForeColor = activeColor;
				tv23Button.FlatStyle = FlatStyle.Standard;
				double frequencyHz = Convert.ToDouble(Properties.Settings.Default.TV23RadioKhz) * 1000.0;
				string frequencyResult = DeviceCommands.WriteCounterValue(Convert.ToString(frequencyHz));
				if (alternateMode)
				{
					string settingResult = DeviceCommands.WriteBasicVfoFrequency(Convert.ToString(frequencyHz));
				}
				else
				{
					string counterResult = DeviceCommands.WriteCounterValue(Convert.ToString(frequencyHz));
				}
				// For example, TV23Low 1296000 and TV23RadioKhz 144000 give offsetHz 1152000000
				// and lowFrequencyHz 1296000000.
				offsetHz = (Convert.ToDouble(Properties.Settings.Default.TV23Low) - Convert.ToDouble(Properties.Settings.Default.TV23RadioKhz)) * 1000.0;
				lowFrequencyHz = Convert.ToDouble(Properties.Settings.Default.TV23Low) * 1000.0;
				highFrequencyHz = Convert.ToDouble(Properties.Settings.Default.TV23High) * 1000.0;
				rfLevel = Convert.ToDouble(Properties.Settings.Default.TV23Rf);
				rfLevel = rfLevel * 0.01 * 256.0 + 0.5;
				string rfResult = DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));
				// The five-band check and its two fallbacks match every other handler; only the
				// antenna setting that is read differs.
				if (currentBand == StringTable.GetString(38378) || currentBand == StringTable.GetString(38393) || currentBand == StringTable.GetString(20791) || currentBand == StringTable.GetString(42260) || currentBand == StringTable.GetString(38262))
				{
					string antenna = Properties.Settings.Default.TV23Ant;
					string antennaResult = DeviceCommands.SaveOptions(antenna, StringTable.GetString(18625));
				}
				else if (Properties.Settings.Default.TV23Output)
				{
					string outputResult = DeviceCommands.WriteTransverterOutput(StringTable.GetString(18632));
				}
				else
				{
					DeviceCommands.WriteTransverterOutput(StringTable.GetString(18625));
					string antenna = Properties.Settings.Default.TV23Ant;
					string antennaResult = DeviceCommands.SaveOptions(antenna, StringTable.GetString(18625));
				}
			}
		}

		/// <summary>
		/// TV13 variant; its flow matches the TV70 and TV23 handlers.
		/// </summary>
		private void OnTv13Clicked(object sender, EventArgs e)
		{
			if (Properties.Settings.Default.TV13Enabled)
			{
				if (Properties.Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.GetString(53746));
				}
				SaveAndResetBands();
				offsetEnabled = true;
				tv13Active = true;
				tv13Button.ForeColor = activeColor;
				tv13Button.FlatStyle = FlatStyle.Standard;
				double frequencyHz = Convert.ToDouble(Properties.Settings.Default.TV13RadioKhz) * 1000.0;
				string frequencyResult = DeviceCommands.WriteCounterValue(Convert.ToString(frequencyHz));
				if (alternateMode)
				{
					string settingResult = DeviceCommands.WriteBasicVfoFrequency(Convert.ToString(frequencyHz));
				}
				else
				{
					string counterResult = DeviceCommands.WriteCounterValue(Convert.ToString(frequencyHz));
				}
				// Any ordering of Low, High and RadioKhz is accepted here. A Low below RadioKhz
				// yields a negative offsetHz, for example (50000 − 144000) × 1000 = −94000000.
				offsetHz = (Convert.ToDouble(Properties.Settings.Default.TV13Low) - Convert.ToDouble(Properties.Settings.Default.TV13RadioKhz)) * 1000.0;
				lowFrequencyHz = Convert.ToDouble(Properties.Settings.Default.TV13Low) * 1000.0;
				highFrequencyHz = Convert.ToDouble(Properties.Settings.Default.TV13High) * 1000.0;
				rfLevel = Convert.ToDouble(Properties.Settings.Default.TV13Rf);
				rfLevel = rfLevel * 0.01 * 256.0 + 0.5;
				// An RF setting above 100 scales past 256 before WriteRfPower. For example, 150
				// gives 384.5, which is sent as 384.
				DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));
				if (currentBand == StringTable.GetString(38378) || currentBand == StringTable.GetString(38393) || currentBand == StringTable.GetString(20791) || currentBand == StringTable.GetString(42260) || currentBand == StringTable.GetString(38262))
				{
					string antenna = Properties.Settings.Default.TV13Ant;
					string antennaResult = DeviceCommands.SaveOptions(antenna, StringTable.GetString(18625));
				}
				else if (Properties.Settings.Default.TV13Output)
				{
					string outputResult = DeviceCommands.WriteTransverterOutput(StringTable.GetString(18632));
				}
				else
				{
					string outputResult = DeviceCommands.WriteTransverterOutput(StringTable.GetString(18625));
					string antenna = Properties.Settings.Default.TV13Ant;
					string antennaResult = DeviceCommands.SaveOptions(antenna, StringTable.GetString(18625));
				}
			}
		}

		/// <summary>
		/// TV9 variant. Its announcement is made before TV9Enabled is checked, so it is spoken even
		/// when the band is disabled, while every other step is gated by that setting.
		/// </summary>
		private void OnTv9Clicked(object sender, EventArgs e)
		{
			if (Properties.Settings.Default.SpeechEnable)
			{
				SpeechService.StopSpeaking();
				SpeechService.Speak(StringTable.GetString(53793));
			}
			if (Properties.Settings.Default.TV9Enabled)
			{
				SaveAndResetBands();
				offsetEnabled = true;
				tv9Active = true;
				tv9Button.ForeColor = activeColor;
				tv9Button.FlatStyle = FlatStyle.Standard;
				double frequencyHz = Convert.ToDouble(Properties.Settings.Default.TV9RadioKhz) * 1000.0;
				string frequencyResult = DeviceCommands.WriteCounterValue(Convert.ToString(frequencyHz));
				if (alternateMode)
				{
					DeviceCommands.WriteBasicVfoFrequency(Convert.ToString(frequencyHz));
				}
				else
				{
					string counterResult = DeviceCommands.WriteCounterValue(Convert.ToString(frequencyHz));
				}
				offsetHz = (Convert.ToDouble(Properties.Settings.Default.TV9Low) - Convert.ToDouble(Properties.Settings.Default.TV9RadioKhz)) * 1000.0;
				lowFrequencyHz = Convert.ToDouble(Properties.Settings.Default.TV9Low) * 1000.0;
				highFrequencyHz = Convert.ToDouble(Properties.Settings.Default.TV9High) * 1000.0;
				rfLevel = Convert.ToDouble(Properties.Settings.Default.TV9Rf);
				rfLevel = rfLevel * 0.01 * 256.0 + 0.5;
				DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));
				if (currentBand == StringTable.GetString(38378) || currentBand == StringTable.GetString(38393) || currentBand == StringTable.GetString(20791) || currentBand == StringTable.GetString(42260) || currentBand == StringTable.GetString(38262))
				{
					// The antenna is passed straight from TV9Ant rather than through a local, with
					// the same arguments as the other handlers.
					DeviceCommands.SaveOptions(Properties.Settings.Default.TV9Ant, StringTable.GetString(18625));
				}
				else if (Properties.Settings.Default.TV9Output)
				{
					DeviceCommands.WriteTransverterOutput(StringTable.GetString(18632));
				}
				else
				{
					DeviceCommands.WriteTransverterOutput(StringTable.GetString(18625));
					string antenna = Properties.Settings.Default.TV9Ant;
					string antennaResult = DeviceCommands.SaveOptions(antenna, StringTable.GetString(18625));
				}
			}
		}

		/// <summary>
		/// The 6 cm variant uses the button field button6cm and the TV6cm settings, with the same
		/// flow as the TV70 handler.
		/// </summary>
		private void OnTv6cmClicked(object sender, EventArgs e)
		{
			if (Properties.Settings.Default.TV6cmEnabled)
			{
				if (Properties.Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.GetString(53838));
				}
				SaveAndResetBands();
				offsetEnabled = true;
				tv6cmActive = true;
				button6cm.ForeColor = activeColor;
				button6cm.FlatStyle = FlatStyle.Standard;
				double frequencyHz = Convert.ToDouble(Properties.Settings.Default.TV6cmRadioKhz) * 1000.0;
				string frequencyResult = DeviceCommands.WriteCounterValue(Convert.ToString(frequencyHz));
				if (alternateMode)
				{
					string settingResult = DeviceCommands.WriteBasicVfoFrequency(Convert.ToString(frequencyHz));
				}
				else
				{
					string counterResult = DeviceCommands.WriteCounterValue(Convert.ToString(frequencyHz));
				}
				// Low, High and RadioKhz are all kHz settings converted to Hz, so offsetHz,
				// lowFrequencyHz, highFrequencyHz and frequencyHz share one unit.
				offsetHz = (Convert.ToDouble(Properties.Settings.Default.TV6cmLow) - Convert.ToDouble(Properties.Settings.Default.TV6cmRadioKhz)) * 1000.0;
				lowFrequencyHz = Convert.ToDouble(Properties.Settings.Default.TV6cmLow) * 1000.0;
				highFrequencyHz = Convert.ToDouble(Properties.Settings.Default.TV6cmHigh) * 1000.0;
				rfLevel = Convert.ToDouble(Properties.Settings.Default.TV6cmRf);
				// rfLevel keeps the unrounded scaled value, for example 128.5, while the radio
				// receives the rounded integer.
				rfLevel = rfLevel * 0.01 * 256.0 + 0.5;
				string rfResult = DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));
				if (currentBand == StringTable.GetString(38378) || currentBand == StringTable.GetString(38393) || currentBand == StringTable.GetString(20791) || currentBand == StringTable.GetString(42260) || currentBand == StringTable.GetString(38262))
				{
					string antenna = Properties.Settings.Default.TV6cmAnt;
					string antennaResult = DeviceCommands.SaveOptions(antenna, StringTable.GetString(18625));
				}
				else if (Properties.Settings.Default.TV6cmOutput)
				{
					string outputResult = DeviceCommands.WriteTransverterOutput(StringTable.GetString(18632));
				}
				else
				{
					// As in every handler, this fallback writes the output value first and the
					// antenna second.
					string outputResult = DeviceCommands.WriteTransverterOutput(StringTable.GetString(18625));
					string antenna = Properties.Settings.Default.TV6cmAnt;
					string antennaResult = DeviceCommands.SaveOptions(antenna, StringTable.GetString(18625));
				}
			}
		}
	}
}
