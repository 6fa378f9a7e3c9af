/*
 * Lets one click switch the radio's receive antenna or a second on/off option, and fills the info
 * labels for some bands. The text shown on antennaButton serves as the stored antenna state.
 * ToggleRxAntenna reads that text, calls DeviceCommands.SaveOptions with the key for the next
 * antenna, and then writes that antenna's text back to the button, so the next click starts from
 * it. ToggleSpeechButton reads the same text to choose its key and uses buttonSplit.ForeColor as
 * its own on/off state. currentMode and currentBand decide which branch, if any, runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm6 : Form, IDocumentModel
	{
		/// <summary>
		/// Starts as null and is only compared in this code, so until it is assigned the mode tests
		/// below go by whatever the table strings compare equal to.
		/// </summary>
		private string currentMode = null;
		
		/// <summary>
		/// Changes the labels only when currentBand equals one of three table strings; for any
		/// other band they keep their current text.
		/// </summary>
		private void UpdateInfoLabels()
		{
			if (currentBand==StringTable.Get(0xA514) || 
				currentBand==StringTable.Get(0x5137) ||
				currentBand==StringTable.Get(0x9576))
			{
				// Labels 1 to 4 and labels 5 to 8 get the same four strings in the same order, so
				// the two groups always show matching text.
				infoLabel1.Text = StringTable.Get(0x4808);
				infoLabel2.Text = StringTable.Get(0xBC8D);
				infoLabel3.Text = StringTable.Get(0xAC93);
				infoLabel4.Text = StringTable.Get(0xBC92);
				infoLabel5.Text = StringTable.Get(0x4808);
				infoLabel6.Text = StringTable.Get(0xBC8D);
				infoLabel7.Text = StringTable.Get(0xAC93);
				infoLabel8.Text = StringTable.Get(0xBC92);
			}
		}

		/// <summary>
		/// Antenna keys and button texts come in fixed pairs: 0x4827 with 0xBD86, 0x4810 with
		/// 0xBD91, 0x482A with 0xBD9C, and 0x9407 with 0xBDA7.
		/// </summary>
		private void ToggleRxAntenna(object sender, EventArgs e)
		{
			// In these modes a click sends nothing and leaves the button unchanged.
			if (currentMode==StringTable.Get(0x95EA) ||
				currentMode==StringTable.Get(0x95F9) ||
				currentMode==StringTable.Get(0xA514) ||
				currentMode==StringTable.Get(0x5137) ||
				currentBand==StringTable.Get(0x9576))
			{
			}
			else if ((currentMode!=StringTable.Get(0x9488) && currentMode!=StringTable.Get(0x9497) && currentMode!=StringTable.Get(0x94A6) && currentMode!=StringTable.Get(0x94B5)) && currentMode!=StringTable.Get(0xAC84))
			{
				antennaButton.FlatStyle=System.Windows.Forms.FlatStyle.Standard;
				// This branch cycles between two antennas only: text 0xBD86 switches to 0xBD91,
				// and any other text switches back to 0xBD86.
				if (antennaButton.Text==StringTable.Get(0xBD86))
				{
					// The second argument is 0x48C8 when the setting for the antenna being
					// switched to is on, and 0x48C1 otherwise.
					if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt2)
					{
						string reply=DeviceCommands.SaveOptions(StringTable.Get(0x4810),StringTable.Get(0x48C8));
						antennaButton.Text=StringTable.Get(0xBD91);
						if (WelveTor.Properties.Settings.Default.SpeechEnable) { SpeechService.StopSpeaking();SpeechService.Speak(StringTable.Get(0x377DA)); }
					}else
					{
						DeviceCommands.SaveOptions(StringTable.Get(0x4810),StringTable.Get(0x48C1));
						antennaButton.Text=StringTable.Get(0xBD91);
						if (WelveTor.Properties.Settings.Default.SpeechEnable) { SpeechService.StopSpeaking();SpeechService.Speak(StringTable.Get(0x377DA)); }
					}
				}
				else
				{
					if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1)
					{
						string reply=DeviceCommands.SaveOptions(StringTable.Get(0x4827),StringTable.Get(0x48C8));
						antennaButton.Text=StringTable.Get(0xBD86);
						if (WelveTor.Properties.Settings.Default.SpeechEnable) { SpeechService.StopSpeaking();SpeechService.Speak(StringTable.Get(0x377FF)); }
					}else
					{
						string reply=DeviceCommands.SaveOptions(StringTable.Get(0x4827),StringTable.Get(0x48C1));
						antennaButton.Text=StringTable.Get(0xBD86);
						if (WelveTor.Properties.Settings.Default.SpeechEnable) { SpeechService.StopSpeaking();SpeechService.Speak(StringTable.Get(0x377FF)); }
					}
				}
			}else
			{
				// In the five excluded modes the cycle covers four antennas and makes no speech.
				// For example, with text 0xBD9C and AlwaysUseRxAnt4 off, the click sends key
				// 0x9407 with 0x48C1 and sets the text to 0xBDA7; the next click falls through to
				// the last branch and returns to 0xBD86.
				antennaButton.FlatStyle=System.Windows.Forms.FlatStyle.Standard;
				if (antennaButton.Text==StringTable.Get(0xBD86))
				{
					if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt2)
					{
						string reply=DeviceCommands.SaveOptions(StringTable.Get(0x4810),StringTable.Get(0x48C8));
						antennaButton.Text=StringTable.Get(0xBD91);
					}
					else
					{
						DeviceCommands.SaveOptions(StringTable.Get(0x4810),StringTable.Get(0x48C1));
						antennaButton.Text=StringTable.Get(0xBD91);
					}
				}
				else if (antennaButton.Text==StringTable.Get(0xBD91))
				{
					if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt3)
					{
						DeviceCommands.SaveOptions(StringTable.Get(0x482A),StringTable.Get(0x48C8));
						antennaButton.Text=StringTable.Get(0xBD9C);
					}
					else
					{
						DeviceCommands.SaveOptions(StringTable.Get(0x482A),StringTable.Get(0x48C1));
						antennaButton.Text=StringTable.Get(0xBD9C);
					}
				}
				else if (antennaButton.Text==StringTable.Get(0xBD9C))
				{
					if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt4)
					{
						DeviceCommands.SaveOptions(StringTable.Get(0x9407),StringTable.Get(0x48C8));
						antennaButton.Text=StringTable.Get(0xBDA7);
					}
					else
					{
						DeviceCommands.SaveOptions(StringTable.Get(0x9407),StringTable.Get(0x48C1));
						antennaButton.Text=StringTable.Get(0xBDA7);
					}
				}
				else
				{
					// Any text not matched above, including the starting text, restarts the cycle
					// at the first antenna.
					if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1)
					{
						string reply=DeviceCommands.SaveOptions(StringTable.Get(0x4827),StringTable.Get(0x48C8));
						antennaButton.Text=StringTable.Get(0xBD86);
					}
					else
					{
						DeviceCommands.SaveOptions(StringTable.Get(0x4827),StringTable.Get(0x48C1));
						antennaButton.Text=StringTable.Get(0xBD86);
					}
				}
			}
		}
		
		/// <summary>
		/// Unlike the antenna toggle, this handler takes the second argument from the button's
		/// state: 0x48C8 when turning on and 0x48C1 when turning off. It ignores the AlwaysUseRxAnt
		/// settings.
		/// </summary>
		private void ToggleSpeechButton(object sender, EventArgs e)
		{
			if (currentMode==StringTable.Get(0x95F9))
			{
				// This mode and the other allowed modes both update the button colour and style
				// after sending the command and speaking, so each click flips the state.
				if (buttonSplit.ForeColor==inactiveColor)
				{
					string reply=DeviceCommands.SaveOptions(StringTable.Get(0x4827),StringTable.Get(0x48C8));
					if (WelveTor.Properties.Settings.Default.SpeechEnable) { 
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.Get(0xBF45));
				}
					buttonSplit.ForeColor=activeColor;
				buttonSplit.FlatStyle=System.Windows.Forms.FlatStyle.Standard;
				}
				else
				{
					DeviceCommands.SaveOptions(StringTable.Get(0x99E2),StringTable.Get(0x48C1));
					if (WelveTor.Properties.Settings.Default.SpeechEnable) { 
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.Get(0xBF6C));
				}
					buttonSplit.ForeColor=inactiveColor;
				buttonSplit.FlatStyle=System.Windows.Forms.FlatStyle.Popup;
				}
			}else if (currentMode!=StringTable.Get(0xA514) && currentMode!=StringTable.Get(0x5137) &&
				currentBand!=StringTable.Get(0x9576))
			{
				// In the other allowed modes the command reuses the antenna currently shown on
				// antennaButton, so this toggle never changes the antenna.
				if (buttonSplit.ForeColor==inactiveColor)
				{
					if (antennaButton.Text==StringTable.Get(0xBD86))
					{
						string reply=DeviceCommands.SaveOptions(StringTable.Get(0x4827),StringTable.Get(0x48C8));
						if (WelveTor.Properties.Settings.Default.SpeechEnable) { 
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.Get(0xBF45));
				}
					}else
					{
						// Maps the button text to its antenna key. Text 0xBD9C gives 0x482A,
						// 0xBDA7 gives 0x9407, and any other text gives 0x4810.
						string reply=DeviceCommands.SaveOptions(antennaButton.Text==StringTable.Get(0xBD9C) ? StringTable.Get(0x482A) : antennaButton.Text==StringTable.Get(0xBDA7) ? StringTable.Get(0x9407) : StringTable.Get(0x4810),StringTable.Get(0x48C8));
						if (WelveTor.Properties.Settings.Default.SpeechEnable) { 
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.Get(0xBF45));
				}
					}
					buttonSplit.ForeColor=activeColor;
					buttonSplit.FlatStyle=System.Windows.Forms.FlatStyle.Standard;
				}
				else
				{
					if (antennaButton.Text==StringTable.Get(0xBD86))
					{
						// The off path sends the same key as the on path above and differs only in
						// 0x48C1 and the phrase spoken.
						string reply=DeviceCommands.SaveOptions(StringTable.Get(0x4827),StringTable.Get(0x48C1));
						if (WelveTor.Properties.Settings.Default.SpeechEnable) { 
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.Get(0xBF89));
				}
					}
					else
					{
						string reply=DeviceCommands.SaveOptions(antennaButton.Text==StringTable.Get(0xBD9C) ? StringTable.Get(0x482A) : antennaButton.Text==StringTable.Get(0xBDA7) ? StringTable.Get(0x9407) : StringTable.Get(0x4810),StringTable.Get(0x48C1));
						if (WelveTor.Properties.Settings.Default.SpeechEnable) { 
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.Get(0xBF89));
				}
					}
					buttonSplit.ForeColor=inactiveColor;
					buttonSplit.FlatStyle=System.Windows.Forms.FlatStyle.Popup;
				}
			}
		}
	}
}
