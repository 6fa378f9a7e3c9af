/*
 * Click handlers for six transverter band buttons (3, 47, 76, 24, 2mm and 1mm) switch the radio
 * into an offset mode using each band's own settings. A handler does nothing unless its Enabled
 * setting is on. It then may announce the band by speech, calls SaveAndResetBands, sets
 * offsetEnabled and a band flag, and highlights its button. Next it writes the radio-side
 * frequency in hertz to the device, stores the offset and the low and high limits in hertz on the
 * form, and converts the RF percentage into a device level. Last, it picks the transverter output
 * and antenna from currentBand and the band's Output setting.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using WelveTor;
using WelveTor.Properties;

namespace RadioControl
{
	public partial class MainForm6 : Form, IDocumentModel
	{

		/// <summary>
		/// Runs the band switch only when TV3Enabled is set; a disabled band leaves every field,
		/// the button and the device untouched.
		/// </summary>
		private void OnTv3Click(object sender, EventArgs e)
		{
			if (Settings.Default.TV3Enabled)
			{
				if (Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.GetString(53883));
				}
				// SaveAndResetBands runs before offsetEnabled, the band flag and the button style
				// are set, so these band-specific changes are applied after whatever it resets.
				this.SaveAndResetBands();
				this.offsetEnabled = true;
				this.isFlagThirty = true;
				this.tv3Button.ForeColor = this.activeColor;
				this.tv3Button.FlatStyle = FlatStyle.Standard;
				// RadioKhz is in kilohertz, and multiplying by 1000 gives hertz, e.g. 144000
				// becomes 144000000. Convert.ToString formats the double with the current culture.
				double num = Convert.ToDouble(Settings.Default.TV3RadioKhz) * 1000.0;
				DeviceCommands.WriteCounterValue(Convert.ToString(num));
				// Only bands 3, 47 and 76 choose between WriteBasicVfoFrequency and WriteCounterValue here.
				// The other bands always use WriteCounterValue.
				if (this.alternateMode)
				{
					// In alternateMode the same hertz string also goes to WriteBasicVfoFrequency,
					// after the unconditional counter write above.
					DeviceCommands.WriteBasicVfoFrequency(Convert.ToString(num));
				}
				else
				{
					DeviceCommands.WriteCounterValue(Convert.ToString(num));
				}
				// The offset is the distance from the radio frequency up to the band's low edge,
				// in hertz: with TV3Low 3400000 and TV3RadioKhz 144000 it is (3400000 - 144000) *
				// 1000 = 3256000000.
				this.offsetHz = (Convert.ToDouble(Settings.Default.TV3Low) - Convert.ToDouble(Settings.Default.TV3RadioKhz)) * 1000.0;
				this.lowFrequencyHz = Convert.ToDouble(Settings.Default.TV3Low) * 1000.0;
				this.highFrequencyHz = Convert.ToDouble(Settings.Default.TV3High) * 1000.0;
				this.rfLevel = Convert.ToDouble(Settings.Default.TV3Rf);
				// Maps a 0 to 100 percentage onto a 0 to 256 scale. Because Convert.ToInt32 rounds
				// halves to even, 50 gives 128.5 and then 128, 30 gives 77.3 and then 77, and 100
				// gives 256.5 and then 256.
				this.rfLevel = this.rfLevel * 0.01 * 256.0 + 0.5;
				DeviceCommands.WriteRfPower(Convert.ToInt32(this.rfLevel));
				// When currentBand equals any of these five table strings, only the antenna is
				// saved and no transverter output command is sent. Any other band takes the Output
				// setting branch below. The == comparison is ordinal and case-sensitive.
				if (currentBand == StringTable.GetString(38378) || currentBand == StringTable.GetString(38393) || currentBand == StringTable.GetString(20791) || currentBand == StringTable.GetString(42260) || currentBand == StringTable.GetString(38262))
				{
					DeviceCommands.SaveOptions(Settings.Default.TV3Ant, StringTable.GetString(18625));
				}
				else
				{
					// The output flag picks between two fixed WriteTransverterOutput strings. The antenna
					// is stored only when the flag is off.
					if (Settings.Default.TV3Output)
					{
						DeviceCommands.WriteTransverterOutput(StringTable.GetString(18632));
					}
					else
					{
						DeviceCommands.WriteTransverterOutput(StringTable.GetString(18625));
						DeviceCommands.SaveOptions(Settings.Default.TV3Ant, StringTable.GetString(18625));
					}
				}
			}
		}

		/// <summary>
		/// Same sequence as the 3 handler, driven by the TV47 settings, and it sets isFlagThirtyTwo
		/// instead.
		/// </summary>
		private void OnTv47Click(object sender, EventArgs e)
		{
			if (Settings.Default.TV47Enabled)
			{
				if (Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.GetString(53928));
				}
				this.SaveAndResetBands();
				this.offsetEnabled = true;
				this.isFlagThirtyTwo = true;
				this.tv47Button.ForeColor = this.activeColor;
				this.tv47Button.FlatStyle = FlatStyle.Standard;
				double num = Convert.ToDouble(Settings.Default.TV47RadioKhz) * 1000.0;
				DeviceCommands.WriteCounterValue(Convert.ToString(num));
				if (this.alternateMode)
				{
					DeviceCommands.WriteBasicVfoFrequency(Convert.ToString(num));
				}
				else
				{
					DeviceCommands.WriteCounterValue(Convert.ToString(num));
				}
				// Offset, limits and RF level are stored only after both frequency writes, using
				// TV47Low, TV47High and TV47Rf in the same units as the 3 band.
				this.offsetHz = (Convert.ToDouble(Settings.Default.TV47Low) - Convert.ToDouble(Settings.Default.TV47RadioKhz)) * 1000.0;
				this.lowFrequencyHz = Convert.ToDouble(Settings.Default.TV47Low) * 1000.0;
				this.highFrequencyHz = Convert.ToDouble(Settings.Default.TV47High) * 1000.0;
				this.rfLevel = Convert.ToDouble(Settings.Default.TV47Rf);
				this.rfLevel = this.rfLevel * 0.01 * 256.0 + 0.5;
				DeviceCommands.WriteRfPower(Convert.ToInt32(this.rfLevel));
				// These are the same five band strings as in the other handlers, so all six
				// handlers treat those bands alike.
				if (currentBand == StringTable.GetString(38378) || currentBand == StringTable.GetString(38393) || currentBand == StringTable.GetString(20791) || currentBand == StringTable.GetString(42260) || currentBand == StringTable.GetString(38262))
				{
					DeviceCommands.SaveOptions(Settings.Default.TV47Ant, StringTable.GetString(18625));
				}
				else
				{
					if (Settings.Default.TV47Output)
					{
						DeviceCommands.WriteTransverterOutput(StringTable.GetString(18632));
					}
					else
					{
						DeviceCommands.WriteTransverterOutput(StringTable.GetString(18625));
						DeviceCommands.SaveOptions(Settings.Default.TV47Ant, StringTable.GetString(18625));
					}
				}
			}
		}

		/// <summary>
		/// Follows the same steps as the 3 and 47 handlers, but the frequency, offset, RF and
		/// output steps sit inside a try block.
		/// </summary>
		private void OnTv76Click(object sender, EventArgs e)
		{
			if (Settings.Default.TV76Enabled)
			{
				if (Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.GetString(53973));
				}
				this.SaveAndResetBands();
				this.offsetEnabled = true;
				this.isFlagThirtyThree = true;
				this.tv76Button.ForeColor = this.activeColor;
				this.tv76Button.FlatStyle = FlatStyle.Standard;
				// Any exception from a conversion or a device call is discarded. Steps already
				// done, such as SaveAndResetBands, the flag, the button style and earlier device
				// writes, stay in effect, and the fields not yet reached keep their previous
				// values.
				try
				{
					double num = Convert.ToDouble(Settings.Default.TV76RadioKhz) * 1000.0;
					DeviceCommands.WriteCounterValue(Convert.ToString(num));
					if (this.alternateMode)
					{
						DeviceCommands.WriteBasicVfoFrequency(Convert.ToString(num));
					}
					else
					{
						DeviceCommands.WriteCounterValue(Convert.ToString(num));
					}
					this.offsetHz = (Convert.ToDouble(Settings.Default.TV76Low) - Convert.ToDouble(Settings.Default.TV76RadioKhz)) * 1000.0;
					this.lowFrequencyHz = Convert.ToDouble(Settings.Default.TV76Low) * 1000.0;
					this.highFrequencyHz = Convert.ToDouble(Settings.Default.TV76High) * 1000.0;
					this.rfLevel = Convert.ToDouble(Settings.Default.TV76Rf);
					this.rfLevel = this.rfLevel * 0.01 * 256.0 + 0.5;
					DeviceCommands.WriteRfPower(Convert.ToInt32(this.rfLevel));
					if (currentBand == StringTable.GetString(38378) || currentBand == StringTable.GetString(38393) || currentBand == StringTable.GetString(20791) || currentBand == StringTable.GetString(42260) || currentBand == StringTable.GetString(38262))
					{
						DeviceCommands.SaveOptions(Settings.Default.TV76Ant, StringTable.GetString(18625));
					}
					else
					{
						if (Settings.Default.TV76Output)
						{
							DeviceCommands.WriteTransverterOutput(StringTable.GetString(18632));
						}
						else
						{
							DeviceCommands.WriteTransverterOutput(StringTable.GetString(18625));
							DeviceCommands.SaveOptions(Settings.Default.TV76Ant, StringTable.GetString(18625));
						}
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Gated by TV24Enabled like the others, and isFlagThirtyOne marks this band.
		/// </summary>
		private void OnTv24Click(object sender, EventArgs e)
		{
			if (Settings.Default.TV24Enabled)
			{
				if (Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.GetString(54018));
				}
				this.SaveAndResetBands();
				this.offsetEnabled = true;
				this.isFlagThirtyOne = true;
				this.tv24Button.ForeColor = this.activeColor;
				this.tv24Button.FlatStyle = FlatStyle.Standard;
				// Sends the radio frequency in hertz once, with no alternateMode branch, so this
				// band never uses WriteBasicVfoFrequency.
				DeviceCommands.WriteCounterValue(Convert.ToString(Convert.ToDouble(Settings.Default.TV24RadioKhz) * 1000.0));
				this.offsetHz = (Convert.ToDouble(Settings.Default.TV24Low) - Convert.ToDouble(Settings.Default.TV24RadioKhz)) * 1000.0;
				this.lowFrequencyHz = Convert.ToDouble(Settings.Default.TV24Low) * 1000.0;
				this.highFrequencyHz = Convert.ToDouble(Settings.Default.TV24High) * 1000.0;
				this.rfLevel = Convert.ToDouble(Settings.Default.TV24Rf);
				this.rfLevel = this.rfLevel * 0.01 * 256.0 + 0.5;
				DeviceCommands.WriteRfPower(Convert.ToInt32(this.rfLevel));
				// Same five-band test as above. For those bands TV24Output is ignored and only
				// TV24Ant is saved.
				if (currentBand == StringTable.GetString(38378) || currentBand == StringTable.GetString(38393) || currentBand == StringTable.GetString(20791) || currentBand == StringTable.GetString(42260) || currentBand == StringTable.GetString(38262))
				{
					DeviceCommands.SaveOptions(Settings.Default.TV24Ant, StringTable.GetString(18625));
				}
				else
				{
					if (Settings.Default.TV24Output)
					{
						DeviceCommands.WriteTransverterOutput(StringTable.GetString(18632));
					}
					else
					{
						DeviceCommands.WriteTransverterOutput(StringTable.GetString(18625));
						DeviceCommands.SaveOptions(Settings.Default.TV24Ant, StringTable.GetString(18625));
					}
				}
			}
		}

		/// <summary>
		/// Handles the 2mm band with the TV2mm settings and isFlagThirtyFour, following the 24
		/// handler's single-write path.
		/// </summary>
		private void OnTv2mmClick(object sender, EventArgs e)
		{
			if (Settings.Default.TV2mmEnabled)
			{
				if (Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.GetString(54067));
				}
				this.SaveAndResetBands();
				this.offsetEnabled = true;
				this.isFlagThirtyFour = true;
				this.tv2mmButton.ForeColor = this.activeColor;
				this.tv2mmButton.FlatStyle = FlatStyle.Standard;
				DeviceCommands.WriteCounterValue(Convert.ToString(Convert.ToDouble(Settings.Default.TV2mmRadioKhz) * 1000.0));
				// If TV2mmLow is below TV2mmRadioKhz, offsetHz comes out negative, e.g. Low 100
				// and Radio 144 give -44000.
				this.offsetHz = (Convert.ToDouble(Settings.Default.TV2mmLow) - Convert.ToDouble(Settings.Default.TV2mmRadioKhz)) * 1000.0;
				this.lowFrequencyHz = Convert.ToDouble(Settings.Default.TV2mmLow) * 1000.0;
				this.highFrequencyHz = Convert.ToDouble(Settings.Default.TV2mmHigh) * 1000.0;
				this.rfLevel = Convert.ToDouble(Settings.Default.TV2mmRf);
				this.rfLevel = this.rfLevel * 0.01 * 256.0 + 0.5;
				DeviceCommands.WriteRfPower(Convert.ToInt32(this.rfLevel));
				if (currentBand == StringTable.GetString(38378) || currentBand == StringTable.GetString(38393) || currentBand == StringTable.GetString(20791) || currentBand == StringTable.GetString(42260) || currentBand == StringTable.GetString(38262))
				{
					DeviceCommands.SaveOptions(Settings.Default.TV2mmAnt, StringTable.GetString(18625));
				}
				else
				{
					if (Settings.Default.TV2mmOutput)
					{
						DeviceCommands.WriteTransverterOutput(StringTable.GetString(18632));
					}
					else
					{
						DeviceCommands.WriteTransverterOutput(StringTable.GetString(18625));
						DeviceCommands.SaveOptions(Settings.Default.TV2mmAnt, StringTable.GetString(18625));
					}
				}
			}
		}

		/// <summary>
		/// Handles the 1mm band with the TV1mm settings and isFlagThirtyFive, with the same
		/// structure as the 2mm handler.
		/// </summary>
		private void OnTv1mmClick(object sender, EventArgs e)
		{
			if (Settings.Default.TV1mmEnabled)
			{
				if (Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.GetString(54112));
				}
				this.SaveAndResetBands();
				this.offsetEnabled = true;
				this.isFlagThirtyFive = true;
				this.tv1mmButton.ForeColor = this.activeColor;
				this.tv1mmButton.FlatStyle = FlatStyle.Standard;
				DeviceCommands.WriteCounterValue(Convert.ToString(Convert.ToDouble(Settings.Default.TV1mmRadioKhz) * 1000.0));
				this.offsetHz = (Convert.ToDouble(Settings.Default.TV1mmLow) - Convert.ToDouble(Settings.Default.TV1mmRadioKhz)) * 1000.0;
				this.lowFrequencyHz = Convert.ToDouble(Settings.Default.TV1mmLow) * 1000.0;
				this.highFrequencyHz = Convert.ToDouble(Settings.Default.TV1mmHigh) * 1000.0;
				this.rfLevel = Convert.ToDouble(Settings.Default.TV1mmRf);
				this.rfLevel = this.rfLevel * 0.01 * 256.0 + 0.5;
				// Convert.ToInt32 throws OverflowException for a value beyond the int range. With
				// no try block here, that exception leaves the click handler.
				DeviceCommands.WriteRfPower(Convert.ToInt32(this.rfLevel));
				if (currentBand == StringTable.GetString(38378) || currentBand == StringTable.GetString(38393) || currentBand == StringTable.GetString(20791) || currentBand == StringTable.GetString(42260) || currentBand == StringTable.GetString(38262))
				{
					DeviceCommands.SaveOptions(Settings.Default.TV1mmAnt, StringTable.GetString(18625));
				}
				else
				{
					// TV1mmAnt is saved only on the false branch, so while TV1mmOutput is set the
					// antenna setting is not sent.
					if (Settings.Default.TV1mmOutput)
					{
						DeviceCommands.WriteTransverterOutput(StringTable.GetString(18632));
					}
					else
					{
						DeviceCommands.WriteTransverterOutput(StringTable.GetString(18625));
						DeviceCommands.SaveOptions(Settings.Default.TV1mmAnt, StringTable.GetString(18625));
					}
				}
			}
		}
	}
}
