/*
 * Switches the radio between bands from the band buttons and keeps a per-band memory of frequency,
 * mode, data mode and filter. Each band handler highlights its button and picks a target
 * frequency, either from the radio's band stack while that band's flag is set or from the stored
 * slot. It then calls SaveBandState, which files the frequency VFO A holds at that moment into the
 * slot its range selects. Finally it writes the frequency and the slot's mode settings to the
 * radio through DeviceCommands. RefreshLabels separately relabels five info labels according to
 * the active VFO.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;
using WelveTor.Properties;

namespace RadioControl
{
	public partial class MainForm6 : Form, IDocumentModel
	{
		/// <summary>
		/// Runs only while agcEnabled is set. It picks one of two fixed sets of texts and pixel
		/// offsets for the five info labels, depending on whether activeVFO equals the receiver
		/// string that the band handlers pass to WriteModeFilter for VFO B.
		/// </summary>
		private void RefreshLabels(string text)
		{
			if (agcEnabled)
			{
				// Controls may only be changed on the UI thread, so a call from another thread
				// re-enters this method there through Invoke and waits; the re-entered call checks
				// agcEnabled again.
				if (base.InvokeRequired)
				{
					object result = Invoke(new Action<string>(RefreshLabels), new object[1]
					{
						text
					});
				}
				else if (activeVFO == StringTable.GetString(21226))
				{
					// Each Text is paired with its own Left offset, and the offsets differ between
					// the branches, so a changed text needs its offset checked too.
					infoLabel1.Text = StringTable.GetString(48861);
					infoLabel1.Left = 179;
					infoLabel2.Text = StringTable.GetString(48880);
					infoLabel2.Left = 59;
					infoLabel3.Text = StringTable.GetString(48897);
					infoLabel3.Left = 137;
					infoLabel4.Text = StringTable.GetString(48918);
					infoLabel4.Left = 195;
					infoLabel5.Text = StringTable.GetString(45923);
					infoLabel5.Left = 76;
				}
				else
				{
					infoLabel1.Text = StringTable.GetString(18314);
					infoLabel1.Left = 194;
					infoLabel2.Text = StringTable.GetString(48945);
					infoLabel2.Left = 76;
					infoLabel3.Text = StringTable.GetString(7196);
					infoLabel3.Left = 155;
					infoLabel4.Text = StringTable.GetString(48950);
					infoLabel4.Left = 215;
					infoLabel5.Text = StringTable.GetString(45912);
					infoLabel5.Left = 76;
				}
			}
		}

		public void HandleStatus(string status)
		{
		}

		/// <summary>
		/// Stores the current VFO A frequency, with Mode, dataModeMode and dataModeFilter, into one
		/// of fifteen slots chosen by frequency range. Slots 13 and 14 keep their mode settings in
		/// the bindingKey fields instead of Alpha, Beta and Gamma fields.
		/// </summary>
		private void SaveBandState()
		{
			double num = Convert.ToDouble(vfoAFrequency);
			// Ranges are in hertz and tested top to bottom, so at most one branch runs. For
			// example, 7074000 fails the first three tests and matches 7000000 up to below
			// 9999999, so it fills entry04. A value in none of the ranges, such as 100000000,
			// changes no slot and no flag.
			if (num < 3500000.0)
			{
				entry01 = vfoAFrequency;
				entry01Alpha = Mode;
				entry01Beta = dataModeMode;
				entry01Gamma = dataModeFilter;
				// When isEntry15Enabled is set, saving into a slot also clears the band-stack flag
				// that the matching handler tests, so that handler uses the stored slot next time.
				// For slot one this is isAutoScroll, which OnBand160mClick tests.
				if (isEntry15Enabled)
				{
					isAutoScroll = false;
				}
			}
			else if (num >= 3500000.0 && num < 5260000.0)
			{
				entry02 = vfoAFrequency;
				entry02Alpha = Mode;
				entry02Beta = dataModeMode;
				entry02Gamma = dataModeFilter;
				if (isEntry15Enabled)
				{
					isEntry01Enabled = false;
				}
			}
			else if (num >= 5260000.0 && num < 7000000.0)
			{
				entry03 = vfoAFrequency;
				entry03Alpha = Mode;
				entry03Beta = dataModeMode;
				entry03Gamma = dataModeFilter;
				if (isEntry15Enabled)
				{
					isEntry02Enabled = false;
				}
			}
			else if (num >= 7000000.0 && num < 9999999.0)
			{
				entry04 = vfoAFrequency;
				entry04Alpha = Mode;
				entry04Beta = dataModeMode;
				entry04Gamma = dataModeFilter;
				if (isEntry15Enabled)
				{
					isEntry03Enabled = false;
				}
			}
			else if (num >= 10000000.0 && num < 14000000.0)
			{
				entry05 = vfoAFrequency;
				entry05Alpha = Mode;
				entry05Beta = dataModeMode;
				entry05Gamma = dataModeFilter;
				if (isEntry15Enabled)
				{
					isEntry04Enabled = false;
				}
			}
			else if (num >= 14000000.0 && num < 18068000.0)
			{
				entry06 = vfoAFrequency;
				entry06Alpha = Mode;
				entry06Beta = dataModeMode;
				entry06Gamma = dataModeFilter;
				if (isEntry15Enabled)
				{
					isEntry05Enabled = false;
				}
			}
			else if (num >= 18068000.0 && num < 21000000.0)
			{
				entry07 = vfoAFrequency;
				entry07Alpha = Mode;
				entry07Beta = dataModeMode;
				entry07Gamma = dataModeFilter;
				if (isEntry15Enabled)
				{
					isEntry06Enabled = false;
				}
			}
			else if (num >= 21000000.0 && num < 24890000.0)
			{
				entry08 = vfoAFrequency;
				entry08Alpha = Mode;
				entry08Beta = dataModeMode;
				entry08Gamma = dataModeFilter;
				if (isEntry15Enabled)
				{
					isEntry07Enabled = false;
				}
			}
			else if (num >= 24890000.0 && num < 28000000.0)
			{
				entry09 = vfoAFrequency;
				entry09Alpha = Mode;
				entry09Beta = dataModeMode;
				entry09Gamma = dataModeFilter;
				if (isEntry15Enabled)
				{
					isEntry08Enabled = false;
				}
			}
			else if (num >= 28000000.0 && num < 50000000.0)
			{
				entry10 = vfoAFrequency;
				entry10Alpha = Mode;
				entry10Beta = dataModeMode;
				entry10Gamma = dataModeFilter;
				if (isEntry15Enabled)
				{
					isEntry09Enabled = false;
				}
			}
			else if (num >= 50000000.0 && num < 70000000.0)
			{
				entry11 = vfoAFrequency;
				entry11Alpha = Mode;
				entry11Beta = dataModeMode;
				entry11Gamma = dataModeFilter;
				if (isEntry15Enabled)
				{
					isEntry10Enabled = false;
				}
			}
			else if (num >= 70000000.0 && num <= 70500000.0)
			{
				// This range and the 144 MHz one include their upper edge, so exactly 70500000
				// lands in entry12 and exactly 146000000 in entry13.
				entry12 = vfoAFrequency;
				entry12Alpha = Mode;
				entry12Beta = dataModeMode;
				entry12Gamma = dataModeFilter;
				if (isEntry15Enabled)
				{
					isEntry11Enabled = false;
				}
			}
			else if (num >= 144000000.0 && num <= 146000000.0)
			{
				// This slot and the next use bindingKey fields for mode, data mode and filter, and
				// initialLoad fields as their flags.
				entry13 = vfoAFrequency;
				bindingKeyA = Mode;
				bindingKeyB = dataModeMode;
				bindingKeyC = dataModeFilter;
				if (isEntry15Enabled)
				{
					initialLoadA = false;
				}
			}
			else if (num >= 430000000.0 && num < 1240000000.0)
			{
				entry14 = vfoAFrequency;
				bindingKeyD = Mode;
				bindingKeyE = dataModeMode;
				bindingKeyF = dataModeFilter;
				if (isEntry15Enabled)
				{
					initialLoadB = false;
				}
			}
			else if (num >= 1240000000.0 && num < 1295000000.0)
			{
				entry15 = vfoAFrequency;
				entry15Alpha = Mode;
				entry15Beta = dataModeMode;
				entry15Gamma = dataModeFilter;
				if (isEntry15Enabled)
				{
					initialLoadC = false;
				}
			}
		}

		/// <summary>
		/// Handles the 160 m button; the 80 m and 40 m handlers follow the same steps with their
		/// own slot, flag and band-stack argument.
		/// </summary>
		private void OnBand160mClick(object sender, EventArgs e)
		{
			// Speech and switching are gated separately: speech checks currentBand, while the
			// switch below checks currentMode against the same StringTable entry.
			if (Settings.Default.SpeechEnable && currentBand != StringTable.GetString(20791))
			{
				SpeechService.StopSpeaking();
				SpeechService.Speak(StringTable.GetString(226848));
			}
			if (currentMode != StringTable.GetString(20791))
			{
				ResetButtonStyles2();
				btnBand160m.ForeColor = activeColor;
				btnBand160m.FlatStyle = FlatStyle.Standard;
				UpdateInfoLabels();
				string frequency;
				// While isAutoScroll is set, the frequency comes from the radio via WriteBandStack
				// with argument 1 and the flag is cleared; afterwards the stored entry01 is used.
				if (isAutoScroll)
				{
					frequency = DeviceCommands.WriteBandStack(StringTable.GetString(18393), 1);
					isAutoScroll = false;
				}
				else
				{
					frequency = entry01;
				}
				// SaveBandState runs before the new frequency is written, so it stores what
				// vfoAFrequency holds now, not the frequency chosen above. If VFO A is already on
				// 160 m, this refreshes entry01Alpha, Beta and Gamma from the current settings
				// just before they are sent.
				SaveBandState();
				// The receiver string picks both the frequency write call and the receiver named
				// in WriteModeFilter. The two must stay paired.
				if (activeVFO == StringTable.GetString(21223))
				{
					DeviceCommands.WriteCounterValue(frequency);
					string modeReply = DeviceCommands.WriteModeFilter(StringTable.GetString(21223), entry01Alpha, entry01Beta, entry01Gamma);
				}
				else
				{
					string reply = DeviceCommands.WriteVfoBFrequency(frequency);
					string modeReply = DeviceCommands.WriteModeFilter(StringTable.GetString(21226), entry01Alpha, entry01Beta, entry01Gamma);
				}
			}
		}

		/// <summary>
		/// Same steps as OnBand160mClick for slot entry02, with isEntry01Enabled as the flag, which
		/// SaveBandState clears when it saves into entry02.
		/// </summary>
		private void OnBand80mClick(object sender, EventArgs e)
		{
			if (Settings.Default.SpeechEnable && currentBand != StringTable.GetString(20791))
			{
				SpeechService.StopSpeaking();
				SpeechService.Speak(StringTable.GetString(226887));
			}
			if (currentMode != StringTable.GetString(20791))
			{
				ResetButtonStyles2();
				btnBand80m.ForeColor = activeColor;
				btnBand80m.FlatStyle = FlatStyle.Standard;
				UpdateInfoLabels();
				string frequency;
				if (isEntry01Enabled)
				{
					frequency = DeviceCommands.WriteBandStack(StringTable.GetString(18400), 1);
					isEntry01Enabled = false;
				}
				else
				{
					frequency = entry02;
				}
				SaveBandState();
				if (activeVFO == StringTable.GetString(21223))
				{
					string reply = DeviceCommands.WriteCounterValue(frequency);
					string modeReply = DeviceCommands.WriteModeFilter(StringTable.GetString(21223), entry02Alpha, entry02Beta, entry02Gamma);
				}
				else
				{
					string reply = DeviceCommands.WriteVfoBFrequency(frequency);
					DeviceCommands.WriteModeFilter(StringTable.GetString(21226), entry02Alpha, entry02Beta, entry02Gamma);
				}
			}
		}

		/// <summary>
		/// 60 m differs. While its flag is set, it loads a channel frequency from settings instead
		/// of the band stack, and it always writes through WriteCounterValue with the 21223
		/// receiver string, whatever activeVFO holds.
		/// </summary>
		private void OnBand60mClick(object sender, EventArgs e)
		{
			if (Settings.Default.SpeechEnable && currentBand != StringTable.GetString(20791))
			{
				SpeechService.StopSpeaking();
				SpeechService.Speak(StringTable.GetString(226924));
			}
			if (currentMode != StringTable.GetString(20791))
			{
				ResetButtonStyles2();
				btnBand60m.ForeColor = activeColor;
				btnBand60m.FlatStyle = FlatStyle.Standard;
				UpdateInfoLabels();
				// Here SaveBandState runs before the flag test. So when VFO A already lies in
				// 5260000 to below 7000000 and isEntry15Enabled is set, isEntry02Enabled is
				// cleared first and the stored entry03 is sent instead of a channel.
				SaveBandState();
				if (isEntry02Enabled)
				{
					isEntry02Enabled = false;
					string frequency;
					// Default60MChannel selects one of ten channel frequencies; for any other
					// value nothing is sent to the radio, though the flag is already cleared.
					if (Settings.Default.Default60MChannel == 1)
					{
						frequency = Convert.ToString(Settings.Default.NewChannel1);
						string reply = DeviceCommands.WriteCounterValue(frequency);
						string modeReply = DeviceCommands.WriteModeFilter(StringTable.GetString(21223), StringTable.GetString(7439), entry03Beta, entry03Gamma);
					}
					else if (Settings.Default.Default60MChannel == 2)
					{
						frequency = Convert.ToString(Settings.Default.NewChannel2);
						string reply = DeviceCommands.WriteCounterValue(frequency);
						string modeReply = DeviceCommands.WriteModeFilter(StringTable.GetString(21223), StringTable.GetString(7439), entry03Beta, entry03Gamma);
					}
					else if (Settings.Default.Default60MChannel == 3)
					{
						frequency = Convert.ToString(Settings.Default.NewChannel3);
						string reply = DeviceCommands.WriteCounterValue(frequency);
						string modeReply = DeviceCommands.WriteModeFilter(StringTable.GetString(21223), StringTable.GetString(7439), entry03Beta, entry03Gamma);
					}
					else if (Settings.Default.Default60MChannel == 4)
					{
						frequency = Convert.ToString(Settings.Default.NewChannel4);
						string reply = DeviceCommands.WriteCounterValue(frequency);
						string modeReply = DeviceCommands.WriteModeFilter(StringTable.GetString(21223), StringTable.GetString(7439), entry03Beta, entry03Gamma);
					}
					else if (Settings.Default.Default60MChannel == 5)
					{
						frequency = Convert.ToString(Settings.Default.NewChannel5);
						string reply = DeviceCommands.WriteCounterValue(frequency);
						string modeReply = DeviceCommands.WriteModeFilter(StringTable.GetString(21223), StringTable.GetString(7439), entry03Beta, entry03Gamma);
					}
					else if (Settings.Default.Default60MChannel == 6)
					{
						// Channels 6 to 10 send a different mode string than channels 1 to 5,
						// while data mode and filter still come from entry03Beta and entry03Gamma.
						frequency = Convert.ToString(Settings.Default.NewChannel6);
						string reply = DeviceCommands.WriteCounterValue(frequency);
						string modeReply = DeviceCommands.WriteModeFilter(StringTable.GetString(21223), StringTable.GetString(7230), entry03Beta, entry03Gamma);
					}
					else if (Settings.Default.Default60MChannel == 7)
					{
						frequency = Convert.ToString(Settings.Default.NewChannel7);
						string reply = DeviceCommands.WriteCounterValue(frequency);
						string modeReply = DeviceCommands.WriteModeFilter(StringTable.GetString(21223), StringTable.GetString(7230), entry03Beta, entry03Gamma);
					}
					else if (Settings.Default.Default60MChannel == 8)
					{
						frequency = Convert.ToString(Settings.Default.NewChannel8);
						string reply = DeviceCommands.WriteCounterValue(frequency);
						string modeReply = DeviceCommands.WriteModeFilter(StringTable.GetString(21223), StringTable.GetString(7230), entry03Beta, entry03Gamma);
					}
					else if (Settings.Default.Default60MChannel == 9)
					{
						frequency = Convert.ToString(Settings.Default.NewChannel9);
						string reply = DeviceCommands.WriteCounterValue(frequency);
						string modeReply = DeviceCommands.WriteModeFilter(StringTable.GetString(21223), StringTable.GetString(7230), entry03Beta, entry03Gamma);
					}
					else if (Settings.Default.Default60MChannel == 10)
					{
						frequency = Convert.ToString(Settings.Default.NewChannel10);
						string reply = DeviceCommands.WriteCounterValue(frequency);
						string modeReply = DeviceCommands.WriteModeFilter(StringTable.GetString(21223), StringTable.GetString(7230), entry03Beta, entry03Gamma);
					}
				}
				else
				{
					// Sends entry03 and its mode fields, which SaveBandState may just have
					// refreshed from the current settings.
					string reply = DeviceCommands.WriteCounterValue(entry03);
					string modeReply = DeviceCommands.WriteModeFilter(StringTable.GetString(21223), entry03Alpha, entry03Beta, entry03Gamma);
				}
			}
		}

		/// <summary>
		/// Uses slot entry04 and isEntry03Enabled as its flag, in the same order as
		/// OnBand160mClick.
		/// </summary>
		private void OnBand40mClick(object sender, EventArgs e)
		{
			if (Settings.Default.SpeechEnable && currentBand != StringTable.GetString(20791))
			{
				SpeechService.StopSpeaking();
				SpeechService.Speak(StringTable.GetString(226961));
			}
			if (currentMode != StringTable.GetString(20791))
			{
				ResetButtonStyles2();
				btnBand40m.ForeColor = activeColor;
				btnBand40m.FlatStyle = FlatStyle.Standard;
				UpdateInfoLabels();
				string frequency;
				if (isEntry03Enabled)
				{
					frequency = DeviceCommands.WriteBandStack(StringTable.GetString(18410), 1);
					isEntry03Enabled = false;
				}
				else
				{
					frequency = entry04;
				}
				SaveBandState();
				if (activeVFO == StringTable.GetString(21223))
				{
					string reply = DeviceCommands.WriteCounterValue(frequency);
					DeviceCommands.WriteModeFilter(StringTable.GetString(21223), entry04Alpha, entry04Beta, entry04Gamma);
				}
				else
				{
					string reply = DeviceCommands.WriteVfoBFrequency(frequency);
					DeviceCommands.WriteModeFilter(StringTable.GetString(21226), entry04Alpha, entry04Beta, entry04Gamma);
				}
			}
		}
	}
}
