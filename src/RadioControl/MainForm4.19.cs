using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm4 : System.Windows.Forms.Form, IDocumentModel
	{
		void OnMemoryButton1Click(object sender, System.EventArgs e)
		{
			// Outside this one mode nothing below runs: no highlight, no label update, no radio
			// traffic.
			if (currentMode != StringTable.Get(20791))
			{
				// This must run before the highlight below, because it resets every band button,
				// this one included, and would otherwise undo it.
				ResetButtonStyles2();

				this.band17mButton.ForeColor = this.activeColor;
				this.band17mButton.FlatStyle = FlatStyle.Standard;


				UpdateLabelTexts();

				string value;

				// On the first press after the flag is set, the frequency is read from the radio.
				// The flag is cleared only after the read returns, so if the read throws, the next
				// press tries again.
				if (resetPending1)
				{
					value = DeviceCommands.ReadSerialNumber(StringTable.Get(18420), 1);
					resetPending1 = false;
				}
				else 
				{
					// On later presses the cached value is used and the radio is not queried.
					value = storedValue1;
				}

				// This runs after the value for this band is chosen and before anything is sent to
				// the VFO.
				SaveBandMemory();

				// The active VFO decides which write call sends the frequency and which key is
				// passed with the mode settings. Both branches must send the same stored name,
				// unit and hint.
				if (activeVFO == StringTable.Get(21223))
				{
					DeviceCommands.WriteCounterValue(value);

					DeviceCommands.WriteSettings(StringTable.Get(21223), storedName1, storedUnit1, storedHint1);
				}
				else
				{
					value = DeviceCommands.WriteTextValue(value);			

					DeviceCommands.WriteSettings(StringTable.Get(21226), storedName1, storedUnit1, storedHint1);
				}
			}

		}

		void OnMemoryButton2Click(object sender, System.EventArgs e)
		{
			if (currentMode != StringTable.Get(20791))
			{
				ResetButtonStyles2();

				this.band15mButton.ForeColor = this.activeColor;
				this.band15mButton.FlatStyle = FlatStyle.Standard;


				UpdateLabelTexts();

				string value;

				// Same first-press rule as the other band buttons, with this band's own flag and
				// key.
				if (resetPending2)
				{
					value = DeviceCommands.ReadSerialNumber(StringTable.Get(18425), 1);
					resetPending2 = false;
				}
				else 
				{
					value = storedValue2;
				}

				SaveBandMemory();

				if (activeVFO == StringTable.Get(21223))
				{
					string counterResult = DeviceCommands.WriteCounterValue(value);

					string settingsResult = DeviceCommands.WriteSettings(StringTable.Get(21223), storedName2, storedUnit2, storedHint2);

				}
				else
				{

					string textResult = DeviceCommands.WriteTextValue(value);

					string settingsResult = DeviceCommands.WriteSettings(StringTable.Get(21226), storedName2, storedUnit2, storedHint2);
				}
			}

		}

		void OnMemoryButton3Click(object sender, System.EventArgs e)
		{
			if (currentMode != StringTable.Get(20791))
			{
				ResetButtonStyles2();

				this.band12mButton.ForeColor = this.activeColor;
				this.band12mButton.FlatStyle = FlatStyle.Standard;


				UpdateLabelTexts();

				string value;

				// Same first-press rule as the other band buttons, with this band's own flag and
				// key.
				if (resetPending3)
				{
					value = DeviceCommands.ReadSerialNumber(StringTable.Get(18430), 1);
					resetPending3 = false;
				}
				else 
				{
					value = storedValue3;
				}

				SaveBandMemory();

				if (activeVFO == StringTable.Get(21223))
				{
					DeviceCommands.WriteCounterValue(value);

					string settingsResult = DeviceCommands.WriteSettings(StringTable.Get(21223), storedName3, storedUnit3, storedHint3);
				}
				else
				{
					string textResult = DeviceCommands.WriteTextValue(value);

					string settingsResult = DeviceCommands.WriteSettings(StringTable.Get(21226), storedName3, storedUnit3, storedHint3);
				}
			}


		}

		void OnMemoryButton4Click(object sender, System.EventArgs e)
		{
			if (currentMode != StringTable.Get(20791))
			{
				ResetButtonStyles2();

				this.band10mButton.ForeColor = this.activeColor;
				this.band10mButton.FlatStyle = FlatStyle.Standard;


				UpdateLabelTexts();

				string value;

				// Same first-press rule as the other band buttons, with this band's own flag and
				// key.
				if (resetPending4)
				{
					value = DeviceCommands.ReadSerialNumber(StringTable.Get(18435), 1);
					resetPending4 = false;
				}
				else 
				{
					value = storedValue4;
				}

				SaveBandMemory();

				if (activeVFO == StringTable.Get(21223))
				{
					string counterResult = DeviceCommands.WriteCounterValue(value);

					string settingsResult = DeviceCommands.WriteSettings(StringTable.Get(21223), storedName4, storedUnit4, storedHint4);
					
				}
				else
				{
					string textResult = DeviceCommands.WriteTextValue(value);

					string settingsResult = DeviceCommands.WriteSettings(StringTable.Get(21226), storedName4, storedUnit4, storedHint4);
				}
			}

		}

		void OnMemoryButton5Click(object sender, System.EventArgs e)
		{
			if (currentMode != StringTable.Get(20791))
			{
				ResetButtonStyles2();

				this.band6mButton.ForeColor = this.activeColor;
				this.band6mButton.FlatStyle = FlatStyle.Standard;


				UpdateLabelTexts();

				string value;

				// Same first-press rule as the other band buttons, with this band's own flag and
				// key.
				if (resetPending5)
				{
					value = DeviceCommands.ReadSerialNumber(StringTable.Get(18440), 1);
					resetPending5 = false;
				}
				else 
				{
					value = storedValue5;
				}

				SaveBandMemory();

				if (activeVFO == StringTable.Get(21223))
				{
					string counterResult = DeviceCommands.WriteCounterValue(value);

					string settingsResult = DeviceCommands.WriteSettings(StringTable.Get(21223), storedName5, storedUnit5, storedHint5);
				}
				else
				{
					string textResult = DeviceCommands.WriteTextValue(value);

					string settingsResult = DeviceCommands.WriteSettings(StringTable.Get(21226), storedName5, storedUnit5, storedHint5);
				}
			}

		}

		void OnMemoryButton6Click(object sender, System.EventArgs e)
		{
			if (currentMode != StringTable.Get(20791))
			{
				ResetButtonStyles2();

				this.band4mButton.ForeColor = this.activeColor;
				this.band4mButton.FlatStyle = FlatStyle.Standard;


				UpdateLabelTexts();

				string value;

				// Same first-press rule as the other band buttons, with this band's own flag and
				// key.
				if (resetPending6)
				{
					value = DeviceCommands.ReadSerialNumber(StringTable.Get(18445), 1);
					resetPending6 = false;
				}
				else 
				{
					value = storedValue6;
				}

				SaveBandMemory();

				if (activeVFO == StringTable.Get(21223))
				{
					DeviceCommands.WriteCounterValue(value);

					string settingsResult = DeviceCommands.WriteSettings(StringTable.Get(21223), storedName6, storedUnit6, storedHint6);
				}
				else
				{
					string textResult = DeviceCommands.WriteTextValue(value);

					string settingsResult = DeviceCommands.WriteSettings(StringTable.Get(21226), storedName6, storedUnit6, storedHint6);
				}
			}


		}

		void OnFrequencyButtonClick(object sender, System.EventArgs e)
		{
			if (currentMode != StringTable.Get(20791))
			{
				ResetButtonStyles2();

				this.band2mButton.ForeColor = this.activeColor;
				this.band2mButton.FlatStyle = FlatStyle.Standard;


				UpdateLabelTexts();


				// Unlike the other band handlers, this one saves band memory before it checks its
				// first-press flag.
				SaveBandMemory();

				// The first press uses the default in the settings, scaled by 1000, and clears the
				// flag. Later presses send the stored value and mode settings to the active VFO.
				if (resetPending7)
				{
					string defaultFrequency = Convert.ToString(Convert.ToDouble(global::WelveTor.Properties.Settings.Default.Default4MFrequency)*1000);
					if (activeVFO == StringTable.Get(21223))
					{
						DeviceCommands.WriteCounterValue(defaultFrequency);
					}
					else
					{
						DeviceCommands.WriteTextValue(defaultFrequency);
					}
					resetPending7 = false;
				}
				else
				{
					if (activeVFO == StringTable.Get(21223))
					{
						string counterResult = DeviceCommands.WriteCounterValue(storedValue7);
						string settingsResult = DeviceCommands.WriteSettings(StringTable.Get(21223), storedName7, storedUnit7, storedHint7);
					}
					else
					{
						string textResult = DeviceCommands.WriteTextValue(storedValue7);
						string settingsResult = DeviceCommands.WriteSettings(StringTable.Get(21226), storedName7, storedUnit7, storedHint7);
					}
				}
			}

		}

		/// <summary>
		/// Sets every band button to the inactive look: inactive colour and Popup style. The
		/// selected button is then marked with the active colour and Standard style, so at most one
		/// band looks selected. A new band button must be added here too.
		/// </summary>
		void ResetButtonStyles2()
		{
			this.band160mButton.ForeColor = this.inactiveColor;
			this.band160mButton.FlatStyle = FlatStyle.Popup;

			this.band80mButton.ForeColor = this.inactiveColor;
			this.band80mButton.FlatStyle = FlatStyle.Popup;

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

			this.band23cmLowerButton.ForeColor = this.inactiveColor;
			this.band23cmLowerButton.FlatStyle = FlatStyle.Popup;

			this.band23cmUpperButton.ForeColor = this.inactiveColor;
			this.band23cmUpperButton.FlatStyle = FlatStyle.Popup;

		}

		void UpdateLabelTexts()
		{
			// Labels change only in these three modes; in any other mode they keep their previous
			// text.
			if ((currentMode2 == StringTable.Get(42260)) || (currentMode2 == StringTable.Get(20791)) || (currentMode2 == StringTable.Get(38262)))
			{
				// The caption labels and the left-side labels get the same four strings, so the
				// two sets always match after this runs.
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
