/*
 * Handles clicks on the band buttons from 20m down to 4m. Each handler first checks currentMode,
 * and if it does not match string-table entry 20791 it restyles the buttons so only the clicked
 * one looks active, refreshes the label captions, picks a frequency and sends it to the device
 * along with that band's stored mode, data mode and filter. The frequency comes from a band-stack
 * write when that band's reset flag is set, or otherwise from the band's stored frequency field.
 * SaveBandMemory runs before any device write, and activeVFO picks which of two write paths
 * receives the frequency.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm4 : System.Windows.Forms.Form, IDocumentModel
	{
		/// <summary>
		/// While currentMode equals entry 20791 the whole handler does nothing: the buttons are not
		/// restyled and no command is sent.
		/// </summary>
		void OnBand20mClick(object sender, System.EventArgs e)
		{
			if (currentMode != StringTable.Get(20791))
			{
				// This must run before the clicked button is highlighted, because it puts every
				// band button, this one included, back to the inactive look.
				ResetBandButtonStyles();

				this.band20mButton.ForeColor = this.activeColor;
				this.band20mButton.FlatStyle = FlatStyle.Standard;


				// UpdateLabelTexts may leave the labels unchanged; it rewrites them only for
				// certain values of currentMode2.
				UpdateLabelTexts();

				string value;

				// A pending reset takes the frequency returned by WriteBandStack, called with this
				// band's key and 1, instead of frequency20m. Clearing the flag makes the reset
				// apply to this one click, so later clicks use the stored value again.
				if (resetPending20m)
				{
					value = DeviceCommands.WriteBandStack(StringTable.Get(18420), 1);
					resetPending20m = false;
				}
				else 
				{
					value = frequency20m;
				}

				// SaveBandMemory is called after the frequency is chosen and before any command
				// reaches the device.
				SaveBandMemory();

				// The active VFO decides which write call sends the frequency and which key is
				// passed with the mode settings. Both branches must send the same stored mode,
				// data mode and filter.
				if (activeVFO == StringTable.Get(21223))
				{
					DeviceCommands.WriteCounterValue(value);

					DeviceCommands.WriteModeFilter(StringTable.Get(21223), mode20m, dataMode20m, filter20m);
				}
				else
				{
					value = DeviceCommands.WriteVfoBFrequency(value);			

					DeviceCommands.WriteModeFilter(StringTable.Get(21226), mode20m, dataMode20m, filter20m);
				}
			}

		}

		/// <summary>
		/// Same sequence as the 20m handler, using the 17m button, resetPending17m, band-stack key
		/// 18425 and the stored 17m frequency and settings.
		/// </summary>
		void OnBand17mClick(object sender, System.EventArgs e)
		{
			if (currentMode != StringTable.Get(20791))
			{
				ResetBandButtonStyles();

				this.band17mButton.ForeColor = this.activeColor;
				this.band17mButton.FlatStyle = FlatStyle.Standard;


				UpdateLabelTexts();

				string value;

				if (resetPending17m)
				{
					value = DeviceCommands.WriteBandStack(StringTable.Get(18425), 1);
					resetPending17m = false;
				}
				else 
				{
					value = frequency17m;
				}

				SaveBandMemory();

				if (activeVFO == StringTable.Get(21223))
				{
					string counterResult = DeviceCommands.WriteCounterValue(value);

					string settingsResult = DeviceCommands.WriteModeFilter(StringTable.Get(21223), mode17m, dataMode17m, filter17m);

				}
				else
				{

					string textResult = DeviceCommands.WriteVfoBFrequency(value);

					string settingsResult = DeviceCommands.WriteModeFilter(StringTable.Get(21226), mode17m, dataMode17m, filter17m);
				}
			}

		}

		/// <summary>
		/// Same sequence as the 20m handler, using the 15m button, flag, band-stack key 18430 and
		/// stored 15m settings.
		/// </summary>
		void OnBand15mClick(object sender, System.EventArgs e)
		{
			if (currentMode != StringTable.Get(20791))
			{
				ResetBandButtonStyles();

				this.band15mButton.ForeColor = this.activeColor;
				this.band15mButton.FlatStyle = FlatStyle.Standard;


				UpdateLabelTexts();

				string value;

				if (resetPending15m)
				{
					value = DeviceCommands.WriteBandStack(StringTable.Get(18430), 1);
					resetPending15m = false;
				}
				else 
				{
					value = frequency15m;
				}

				SaveBandMemory();

				if (activeVFO == StringTable.Get(21223))
				{
					DeviceCommands.WriteCounterValue(value);

					string settingsResult = DeviceCommands.WriteModeFilter(StringTable.Get(21223), mode15m, dataMode15m, filter15m);
				}
				else
				{
					string textResult = DeviceCommands.WriteVfoBFrequency(value);

					string settingsResult = DeviceCommands.WriteModeFilter(StringTable.Get(21226), mode15m, dataMode15m, filter15m);
				}
			}


		}

		/// <summary>
		/// Same sequence as the 20m handler, using the 12m button, flag, band-stack key 18435 and
		/// stored 12m settings.
		/// </summary>
		void OnBand12mClick(object sender, System.EventArgs e)
		{
			if (currentMode != StringTable.Get(20791))
			{
				ResetBandButtonStyles();

				this.band12mButton.ForeColor = this.activeColor;
				this.band12mButton.FlatStyle = FlatStyle.Standard;


				UpdateLabelTexts();

				string value;

				if (resetPending12m)
				{
					value = DeviceCommands.WriteBandStack(StringTable.Get(18435), 1);
					resetPending12m = false;
				}
				else 
				{
					value = frequency12m;
				}

				SaveBandMemory();

				if (activeVFO == StringTable.Get(21223))
				{
					string counterResult = DeviceCommands.WriteCounterValue(value);

					string settingsResult = DeviceCommands.WriteModeFilter(StringTable.Get(21223), mode12m, dataMode12m, filter12m);
					
				}
				else
				{
					string textResult = DeviceCommands.WriteVfoBFrequency(value);

					string settingsResult = DeviceCommands.WriteModeFilter(StringTable.Get(21226), mode12m, dataMode12m, filter12m);
				}
			}

		}

		/// <summary>
		/// Same sequence as the 20m handler, using the 10m button, flag, band-stack key 18440 and
		/// stored 10m settings.
		/// </summary>
		void OnBand10mClick(object sender, System.EventArgs e)
		{
			if (currentMode != StringTable.Get(20791))
			{
				ResetBandButtonStyles();

				this.band10mButton.ForeColor = this.activeColor;
				this.band10mButton.FlatStyle = FlatStyle.Standard;


				UpdateLabelTexts();

				string value;

				if (resetPending10m)
				{
					value = DeviceCommands.WriteBandStack(StringTable.Get(18440), 1);
					resetPending10m = false;
				}
				else 
				{
					value = frequency10m;
				}

				SaveBandMemory();

				if (activeVFO == StringTable.Get(21223))
				{
					string counterResult = DeviceCommands.WriteCounterValue(value);

					string settingsResult = DeviceCommands.WriteModeFilter(StringTable.Get(21223), mode10m, dataMode10m, filter10m);
				}
				else
				{
					string textResult = DeviceCommands.WriteVfoBFrequency(value);

					string settingsResult = DeviceCommands.WriteModeFilter(StringTable.Get(21226), mode10m, dataMode10m, filter10m);
				}
			}

		}

		/// <summary>
		/// Same sequence as the 20m handler, using the 6m button, flag, band-stack key 18445 and
		/// stored 6m settings.
		/// </summary>
		void OnBand6mClick(object sender, System.EventArgs e)
		{
			if (currentMode != StringTable.Get(20791))
			{
				ResetBandButtonStyles();

				this.band6mButton.ForeColor = this.activeColor;
				this.band6mButton.FlatStyle = FlatStyle.Standard;


				UpdateLabelTexts();

				string value;

				if (resetPending6m)
				{
					value = DeviceCommands.WriteBandStack(StringTable.Get(18445), 1);
					resetPending6m = false;
				}
				else 
				{
					value = frequency6m;
				}

				SaveBandMemory();

				if (activeVFO == StringTable.Get(21223))
				{
					DeviceCommands.WriteCounterValue(value);

					string settingsResult = DeviceCommands.WriteModeFilter(StringTable.Get(21223), mode6m, dataMode6m, filter6m);
				}
				else
				{
					string textResult = DeviceCommands.WriteVfoBFrequency(value);

					string settingsResult = DeviceCommands.WriteModeFilter(StringTable.Get(21226), mode6m, dataMode6m, filter6m);
				}
			}


		}

		/// <summary>
		/// Unlike the other handlers, this one calls SaveBandMemory before checking the reset flag.
		/// A pending reset takes its frequency from an application setting rather than from
		/// WriteBandStack, and in that case no mode, data mode or filter is sent.
		/// </summary>
		void OnBand4mClick(object sender, System.EventArgs e)
		{
			if (currentMode != StringTable.Get(20791))
			{
				ResetBandButtonStyles();

				this.band4mButton.ForeColor = this.activeColor;
				this.band4mButton.FlatStyle = FlatStyle.Standard;


				UpdateLabelTexts();


				SaveBandMemory();

				if (resetPending4m)
				{
					string defaultFrequency = Convert.ToString(Convert.ToDouble(global::WelveTor.Properties.Settings.Default.Default4MFrequency)*1000);
					if (activeVFO == StringTable.Get(21223))
					{
						DeviceCommands.WriteCounterValue(defaultFrequency);
					}
					else
					{
						DeviceCommands.WriteVfoBFrequency(defaultFrequency);
					}
					// The flag is cleared only after the default frequency has been written, so
					// the next click sends the stored 4m values.
					resetPending4m = false;
				}
				else
				{
					// Without a reset, the stored 4m frequency and settings go out through the
					// same two paths the other handlers use, keyed by entries 21223 and 21226.
					if (activeVFO == StringTable.Get(21223))
					{
						string counterResult = DeviceCommands.WriteCounterValue(frequency4m);
						string settingsResult = DeviceCommands.WriteModeFilter(StringTable.Get(21223), mode4m, dataMode4m, filter4m);
					}
					else
					{
						string textResult = DeviceCommands.WriteVfoBFrequency(frequency4m);
						string settingsResult = DeviceCommands.WriteModeFilter(StringTable.Get(21226), mode4m, dataMode4m, filter4m);
					}
				}
			}

		}

		/// <summary>
		/// Sets all fifteen band buttons, from 160m to 23cm, to inactiveColor with the Popup style.
		/// Each click handler then gives its own button activeColor and Standard, so exactly one
		/// button ends up highlighted.
		/// </summary>
		void ResetBandButtonStyles()
		{
			this.band160mButton.ForeColor = this.inactiveColor;
			this.band160mButton.FlatStyle = FlatStyle.Popup;

			this.band80mButton.ForeColor = this.inactiveColor;
			this.band80mButton.FlatStyle = FlatStyle.Popup;

			this.band60mButton.ForeColor = this.inactiveColor;
			this.band60mButton.FlatStyle = FlatStyle.Popup;

			this.band40mButton.ForeColor = this.inactiveColor;
			this.band40mButton.FlatStyle = FlatStyle.Popup;

			this.band30mButton.ForeColor = this.inactiveColor;
			this.band30mButton.FlatStyle = FlatStyle.Popup;

			this.band20mButton.ForeColor = this.inactiveColor;
			this.band20mButton.FlatStyle = FlatStyle.Popup;

			this.band17mButton.ForeColor = this.inactiveColor;
			this.band17mButton.FlatStyle = FlatStyle.Popup;

			this.band15mButton.ForeColor = this.inactiveColor;
			this.band15mButton.FlatStyle = FlatStyle.Popup;

			this.band12mButton.ForeColor = this.inactiveColor;
			this.band12mButton.FlatStyle = FlatStyle.Popup;

			this.band10mButton.ForeColor = this.inactiveColor;
			this.band10mButton.FlatStyle = FlatStyle.Popup;

			this.band6mButton.ForeColor = this.inactiveColor;
			this.band6mButton.FlatStyle = FlatStyle.Popup;

			this.band4mButton.ForeColor = this.inactiveColor;
			this.band4mButton.FlatStyle = FlatStyle.Popup;

			this.band2mButton.ForeColor = this.inactiveColor;
			this.band2mButton.FlatStyle = FlatStyle.Popup;

			this.band70cmButton.ForeColor = this.inactiveColor;
			this.band70cmButton.FlatStyle = FlatStyle.Popup;

			this.band23cmButton.ForeColor = this.inactiveColor;
			this.band23cmButton.FlatStyle = FlatStyle.Popup;

		}

		/// <summary>
		/// This method tests currentMode2, not the currentMode the click handlers check. The eight
		/// labels are rewritten only when currentMode2 matches one of three string-table entries;
		/// for any other value they keep their existing text.
		/// </summary>
		void UpdateLabelTexts()
		{
			if ((currentMode2 == StringTable.Get(42260)) || (currentMode2 == StringTable.Get(20791)) || (currentMode2 == StringTable.Get(38262)))
			{
				// Each caption label and its matching left-side label receive the same one of four
				// strings. Entry 18440 here is the same entry the 10m handler passes to
				// WriteBandStack.
				this.captionLabel1.Text = StringTable.Get(18440);
				this.captionLabel2.Text = StringTable.Get(48269);
				this.captionLabel3.Text = StringTable.Get(44179);
				this.captionLabel4.Text = StringTable.Get(48274);

				this.leftHeaderLabel.Text = StringTable.Get(18440);
				this.leftSubHeaderLabel.Text = StringTable.Get(48269);
				this.leftDetailLabel.Text = StringTable.Get(44179);
				this.leftNoteLabel.Text = StringTable.Get(48274);
			}
		}
	}
}
