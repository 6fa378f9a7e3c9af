/*
 * Manages two saved band-filter presets and three colour themes for the spot form's header and
 * footer buttons, and sends a spot-count request over the cluster connection. A band counts as
 * selected only because its button's ForeColor equals HighlightColor. SavePresetFilter turns that
 * state into a token string in user settings, and ApplyPreset turns the string back into button
 * colours. The theme methods repaint the buttons and then reassign defaultColor and
 * HighlightColor, the shared fields the preset code compares against, so the theme in force
 * decides which colour means selected. Each settings change is persisted at once with
 * Settings.Default.Save().
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;

namespace RadioControl 
{
   public partial class SpotForm : Form, ITextTransformer
{

		/// <summary>
		/// Builds the preset string by walking the bands in fixed order from 160m to Other and
		/// adding a token for each highlighted button. The first highlighted band adds its base
		/// message, and each later band is appended using a different message id. For example, with
		/// only 40m and 15m highlighted, text is the 40m base token followed by the 15m follow-on
		/// token. With no band highlighted the preset is saved as an empty string, which the click
		/// handlers treat as no preset.
		/// </summary>
		private void SavePresetFilter(string presetIndex)
		{
			string text = "";
			if (Band160mButton.ForeColor == HighlightColor)
			{
				text = StringTable.GetMessage(18393);
			}
			if (Band80mButton.ForeColor == HighlightColor)
			{
				if (text != "")
				{
					text += StringTable.GetMessage(18845);
				}
				else
				{
					text = StringTable.GetMessage(18400);
				}
			}
			if (Band60mButton.ForeColor == HighlightColor)
			{
				if (text != "")
				{
					text += StringTable.GetMessage(18852);
				}
				else
				{
					text = StringTable.GetMessage(18405);
				}
			}
			if (Band40mButton.ForeColor == HighlightColor)
			{
				if (text != "")
				{
					text += StringTable.GetMessage(18859);
				}
				else
				{
					text = StringTable.GetMessage(18410);
				}
			}
			if (Band30mButton.ForeColor == HighlightColor)
			{
				if (text != "")
				{
					text += StringTable.GetMessage(18866);
				}
				else
				{
					text = StringTable.GetMessage(18415);
				}
			}
			if (Band20mButton.ForeColor == HighlightColor)
			{
				if (text != "")
				{
					text += StringTable.GetMessage(18873);
				}
				else
				{
					text = StringTable.GetMessage(18420);
				}
			}
			if (Band17mButton.ForeColor == HighlightColor)
			{
				if (text != "")
				{
					text += StringTable.GetMessage(18880);
				}
				else
				{
					text = StringTable.GetMessage(18425);
				}
			}
			if (Band15mButton.ForeColor == HighlightColor)
			{
				if (text != "")
				{
					text += StringTable.GetMessage(18887);
				}
				else
				{
					text = StringTable.GetMessage(18430);
				}
			}
			if (Band12mButton.ForeColor == HighlightColor)
			{
				if (text != "")
				{
					text += StringTable.GetMessage(18894);
				}
				else
				{
					text = StringTable.GetMessage(18435);
				}
			}
			if (Band10mButton.ForeColor == HighlightColor)
			{
				if (text != "")
				{
					text += StringTable.GetMessage(18901);
				}
				else
				{
					text = StringTable.GetMessage(18440);
				}
			}
			if (Band6mButton.ForeColor == HighlightColor)
			{
				if (text != "")
				{
					text += StringTable.GetMessage(18908);
				}
				else
				{
					text = StringTable.GetMessage(18445);
				}
			}
			if (BandOtherButton.ForeColor == HighlightColor)
			{
				if (text != "")
				{
					text += StringTable.GetMessage(18913);
				}
				else
				{
					text = StringTable.GetMessage(18497);
				}
			}
			// Only the exact message 15847 selects slot I; any other presetIndex value writes slot
			// II.
			if(presetIndex == StringTable.GetMessage(15847))
			{
				WelveTor.Properties.Settings.Default.BandFilterPresetI = text;
			}
			else
			{
				WelveTor.Properties.Settings.Default.BandFilterPresetII = text;
			}
			// Persists immediately so the preset survives a restart.
			WelveTor.Properties.Settings.Default.Save();
			
		}

		private void OnPresetIClick(object sender, EventArgs e)
		{
			if (WelveTor.Properties.Settings.Default.BandFilterPresetI != "")
			{
				// Un-highlights the clear-band button, since the preset is about to set the band
				// selection.
				ClearBandButton.ForeColor = defaultColor;
				ClearBandButton.FlatStyle = FlatStyle.Popup;

				// Repaints every band button from the stored string; buttons whose band is not in
				// it are reset to defaultColor.
				ApplyPreset(StringTable.GetMessage(15847));

				presetIButton.ForeColor = HighlightColor;
				presetIButton.FlatStyle = FlatStyle.Standard;

				presetIIButton.ForeColor = defaultColor;
				presetIIButton.FlatStyle = FlatStyle.Popup;
				// The two flags are set as opposites so settings mark exactly one preset as
				// selected.
				WelveTor.Properties.Settings.Default.BandFilterP1Selected = true;
				WelveTor.Properties.Settings.Default.BandFilterP2Selected = false;
				WelveTor.Properties.Settings.Default.Save();
			}
		}

		private void OnPresetIIClick(object sender, EventArgs e)
		{
			// Returns without any change when slot II is empty.
			if (WelveTor.Properties.Settings.Default.BandFilterPresetII != "")
			{
				ClearBandButton.ForeColor = defaultColor;
				ClearBandButton.FlatStyle = FlatStyle.Popup;

				ApplyPreset(StringTable.GetMessage(15850));

				// Mirror of preset I: presetIIButton shows that preset II is active.
				presetIIButton.ForeColor = HighlightColor;
				presetIIButton.FlatStyle = FlatStyle.Standard;

				presetIButton.ForeColor = defaultColor;
				presetIButton.FlatStyle = FlatStyle.Popup;
				WelveTor.Properties.Settings.Default.BandFilterP1Selected = false;
				WelveTor.Properties.Settings.Default.BandFilterP2Selected = true;
				WelveTor.Properties.Settings.Default.Save();
			}
		}

		/// <summary>
		/// Sets each of the twelve band buttons to one of exactly two looks: HighlightColor with
		/// Standard style, or defaultColor with Popup style. Each band is detected with
		/// string.Contains on its base message, which is the same id SavePresetFilter uses for
		/// whichever band comes first.
		/// </summary>
		private void ApplyPreset(string presetIndex)
		{
			string text = "";
			// Mirrors SavePresetFilter: only message 15847 reads slot I, and anything else reads
			// slot II.
			if (presetIndex == StringTable.GetMessage(15847))
			{
				text = WelveTor.Properties.Settings.Default.BandFilterPresetI;
			}
			else
			{
				text = WelveTor.Properties.Settings.Default.BandFilterPresetII;
			}

			if (text.Contains(StringTable.GetMessage(18393)))
			{
				Band160mButton.ForeColor = HighlightColor;
				Band160mButton.FlatStyle = FlatStyle.Standard;
				// After a match the 160m token is removed, so the later Contains tests run only on
				// the remaining text.
				text = text.Replace(StringTable.GetMessage(18393), "");
			}
			else
			{
				Band160mButton.ForeColor = defaultColor;
				Band160mButton.FlatStyle = FlatStyle.Popup;
			}
			if (text.Contains(StringTable.GetMessage(18400)))
			{
				Band80mButton.ForeColor = HighlightColor;
				Band80mButton.FlatStyle = FlatStyle.Standard;
			}
			else
			{
				Band80mButton.ForeColor = defaultColor;
				Band80mButton.FlatStyle = FlatStyle.Popup;
			}
			if (text.Contains(StringTable.GetMessage(18405)))
			{
				Band60mButton.ForeColor = HighlightColor;
				Band60mButton.FlatStyle = FlatStyle.Standard;
				// The 60m token is likewise removed once matched; no other band's token is
				// stripped.
				text = text.Replace(StringTable.GetMessage(18405), "");
			}
			else
			{
				Band60mButton.ForeColor = defaultColor;
				Band60mButton.FlatStyle = FlatStyle.Popup;
			}
			if (text.Contains(StringTable.GetMessage(18410)))
			{
				Band40mButton.ForeColor = HighlightColor;
				Band40mButton.FlatStyle = FlatStyle.Standard;
			}
			else
			{
				Band40mButton.ForeColor = defaultColor;
				Band40mButton.FlatStyle = FlatStyle.Popup;
			}
			if (text.Contains(StringTable.GetMessage(18415)))
			{
				Band30mButton.ForeColor = HighlightColor;
				Band30mButton.FlatStyle = FlatStyle.Standard;
			}
			else
			{
				Band30mButton.ForeColor = defaultColor;
				Band30mButton.FlatStyle = FlatStyle.Popup;
			}
			if (text.Contains(StringTable.GetMessage(18420)))
			{
				Band20mButton.ForeColor = HighlightColor;
				Band20mButton.FlatStyle = FlatStyle.Standard;
			}
			else
			{
				Band20mButton.ForeColor = defaultColor;
				Band20mButton.FlatStyle = FlatStyle.Popup;
			}
			if (text.Contains(StringTable.GetMessage(18425)))
			{
				Band17mButton.ForeColor = HighlightColor;
				Band17mButton.FlatStyle = FlatStyle.Standard;
			}
			else
			{
				Band17mButton.ForeColor = defaultColor;
				Band17mButton.FlatStyle = FlatStyle.Popup;
			}
			if (text.Contains(StringTable.GetMessage(18430)))
			{
				Band15mButton.ForeColor = HighlightColor;
				Band15mButton.FlatStyle = FlatStyle.Standard;
			}
			else
			{
				Band15mButton.ForeColor = defaultColor;
				Band15mButton.FlatStyle = FlatStyle.Popup;
			}
			if (text.Contains(StringTable.GetMessage(18435)))
			{
				Band12mButton.ForeColor = HighlightColor;
				Band12mButton.FlatStyle = FlatStyle.Standard;
			}
			else
			{
				Band12mButton.ForeColor = defaultColor;
				Band12mButton.FlatStyle = FlatStyle.Popup;
			}
			if (text.Contains(StringTable.GetMessage(18440)))
			{
				Band10mButton.ForeColor = HighlightColor;
				Band10mButton.FlatStyle = FlatStyle.Standard;
			}
			else
			{
				Band10mButton.ForeColor = defaultColor;
				Band10mButton.FlatStyle = FlatStyle.Popup;
			}
			if (text.Contains(StringTable.GetMessage(18445)))
			{
				Band6mButton.ForeColor = HighlightColor;
				Band6mButton.FlatStyle = FlatStyle.Standard;
			}
			else
			{
				Band6mButton.ForeColor = defaultColor;
				Band6mButton.FlatStyle = FlatStyle.Popup;
			}
			if (text.Contains(StringTable.GetMessage(18497)))
			{
				BandOtherButton.ForeColor = HighlightColor;
				BandOtherButton.FlatStyle = FlatStyle.Standard;
			}
			else
			{
				BandOtherButton.ForeColor = defaultColor;
				BandOtherButton.FlatStyle = FlatStyle.Popup;
			}
		}

		/// <summary>
		/// Returns header and footer buttons to plain Gainsboro with black text, and sets the
		/// selection colours to red on black. Because every button's ForeColor in these panels is
		/// overwritten, any band button among them reads as unselected afterwards until a preset
		/// highlights it again.
		/// </summary>
		private void ResetToDefaultTheme()
		{
			foreach (Control control in footerPanel.Controls)
			{
				if (control is Button)
				{
					control.BackgroundImage = null;
					control.BackColor = Color.Gainsboro;
				}
			}
			foreach (Control control2 in headerPanel.Controls)
			{
				if (control2 is Button)
				{
					control2.BackgroundImage = null;
					control2.BackColor = Color.Gainsboro;
				}
			}
			// Controls tagged with message 8425 are painted gold here. Buttons among them are
			// turned black again by the loops that follow, so the gold stays only on tagged
			// controls that are not Buttons.
			foreach (Control control3 in footerPanel.Controls)
			{
				if ((string)control3.Tag == StringTable.GetMessage(8425))
				{
					control3.ForeColor = Color.Gold;
				}
			}
			foreach (Control control4 in footerPanel.Controls)
			{
				if ((string)control4.Tag == StringTable.GetMessage(8425))
				{
					control4.ForeColor = Color.Gold;
				}
			}
			foreach (Control control5 in footerPanel.Controls)
			{
				if (control5 is Button)
				{
					control5.ForeColor = Color.Black;
				}
			}
			foreach (Control control6 in headerPanel.Controls)
			{
				if (control6 is Button)
				{
					control6.ForeColor = Color.Black;
				}
			}
			// These two fields are what SavePresetFilter and ApplyPreset compare against and
			// assign.
			defaultColor = Color.Black;
			HighlightColor = Color.Red;
		}

		/// <summary>
		/// Stretches the blueSky resource image over every header and footer button, with white
		/// text and gold as the selection colour.
		/// </summary>
		private void ApplyBlueSkyTheme()
		{
			foreach (Control control in footerPanel.Controls)
			{
				if (control is Button)
				{
					control.BackgroundImage = WelveTor.Properties.Resources.blueSky;
					control.BackgroundImageLayout = ImageLayout.Stretch;
					control.BackColor = Color.Gainsboro;
				}
			}
			foreach (Control control2 in headerPanel.Controls)
			{
				if (control2 is Button)
				{
					control2.BackgroundImage = WelveTor.Properties.Resources.blueSky;
					control2.BackgroundImageLayout = ImageLayout.Stretch;
					control2.BackColor = Color.Gainsboro;
				}
			}
			// Same ordering as the default theme: tagged controls get gold first, then the button
			// loops turn any tagged Button white.
			foreach (Control control3 in footerPanel.Controls)
			{
				if ((string)control3.Tag == StringTable.GetMessage(8425))
				{
					control3.ForeColor = Color.Gold;
				}
			}
			foreach (Control control4 in headerPanel.Controls)
			{
				if ((string)control4.Tag == StringTable.GetMessage(8425))
				{
					control4.ForeColor = Color.Gold;
				}
			}
			foreach (Control control5 in footerPanel.Controls)
			{
				if (control5 is Button)
				{
					control5.ForeColor = Color.White;
				}
			}
			foreach (Control control6 in headerPanel.Controls)
			{
				if (control6 is Button)
				{
					control6.ForeColor = Color.White;
				}
			}

			// After this, a band button counts as selected when its ForeColor is Gold.
			defaultColor = Color.White;
			HighlightColor = Color.Gold;
		}

		/// <summary>
		/// Works like ApplyBlueSkyTheme but uses the greyGradient image and GreenYellow as the
		/// selection colour; tagged controls still get gold.
		/// </summary>
		private void ApplyGreyGradientTheme()
		{
			foreach (Control control in footerPanel.Controls)
			{
				if (control is Button)
				{
					control.BackgroundImage = WelveTor.Properties.Resources.greyGradient;
					control.BackgroundImageLayout = ImageLayout.Stretch;
					control.BackColor = Color.Gainsboro;
				}
			}
			foreach (Control control2 in headerPanel.Controls)
			{
				if (control2 is Button)
				{
					control2.BackgroundImage = WelveTor.Properties.Resources.greyGradient;
					control2.BackgroundImageLayout = ImageLayout.Stretch;
					control2.BackColor = Color.Gainsboro;
				}
			}
			foreach (Control control3 in footerPanel.Controls)
			{
				if ((string)control3.Tag == StringTable.GetMessage(8425))
				{
					control3.ForeColor = Color.Gold;
				}
			}
			foreach (Control control4 in headerPanel.Controls)
			{
				if ((string)control4.Tag == StringTable.GetMessage(8425))
				{
					control4.ForeColor = Color.Gold;
				}
			}
			foreach (Control control5 in footerPanel.Controls)
			{
				if (control5 is Button)
				{
					control5.ForeColor = Color.White;
				}
			}
			foreach (Control control6 in headerPanel.Controls)
			{
				if (control6 is Button)
				{
					control6.ForeColor = Color.White;
				}
			}
			// The two fields are set in the opposite order to the other themes, which has no
			// effect because nothing reads them in between.
			HighlightColor = Color.GreenYellow;
			defaultColor = Color.White;
		}

		/// <summary>
		/// Sends a request to clusterStream as ASCII bytes, built from message 12391, the
		/// ClubLogNumSpots setting and message 15044, then empties SpotTable. For example, a
		/// setting of 25 puts the characters 25 between the two messages. Any exception, including
		/// a null or closed stream, is swallowed without notice.
		/// </summary>
		private void SendClubLogSpots(object sender, EventArgs e)
		{
			try
			{
				string text = StringTable.GetMessage(12391) + WelveTor.Properties.Settings.Default.ClubLogNumSpots.ToString() + StringTable.GetMessage(15044);
				byte[] array = Encoding.ASCII.GetBytes(text);
				clusterStream.Write(array, 0, array.Length);
				// Clearing comes after the write, so if the write throws, the existing spots stay
				// in the table.
				SpotTable.Rows.Clear();
			}
			catch (Exception)
			{
			}
		}

		private void OnSpaceKeyDown(object sender, KeyEventArgs e)
		{
			// Reacts only to the Space key; all other keys are ignored.
			if (e.KeyCode == Keys.Space)
			{
				// The returned string is stored in a local and not used further.
				string text = DeviceCommands.WriteTransceiverStatus(StringTable.GetMessage(18922));
			}
		}
	}
}
