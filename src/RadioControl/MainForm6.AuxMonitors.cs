/*
 * Polls the radio for one meter reading picked by activeMenuKey and sends each good reading to its
 * gauge, counting failed reads in the shared DeviceCommands.ErrorCount until a connection error is
 * shown. It also restyles the mode buttons from a command string, runs four aux monitor loops that
 * keep rereading their settings while agcEnabled is true, and updates stepOneButton. ApplyCommand
 * always calls ResetButtonStyles before its matching branch, so at most one mode button ends up
 * highlighted. ApplyCommand moves itself onto the UI thread through Invoke, and UpdateMainButton
 * does the same while agcEnabled is true.
 */
using System;

using System.Windows.Forms;
using Newtonsoft.Json;
using System.Timers;
using System.Runtime.InteropServices;

namespace RadioControl
{
    public partial class MainForm6 : Form, IDocumentModel
	{

		#region communications

        /// <summary>
        /// Each call makes at most one device read. If activeMenuKey matches none of the six keys,
        /// nothing is read and ErrorCount is left unchanged. The error counter is shared by all
        /// meters, so failures on different meters add up, and any good read on any meter sets it
        /// back to zero.
        /// </summary>
        private void PollRadio()
        {
            string reading = "";
            // activeMenuKey is copied once, so every comparison below tests the same value even if
            // the key changes during the call.
            string meter = activeMenuKey;

            if (meter == "0x11")
            {
                // A reading equal to the text from StringTable.Get(5825) counts as a failed read
                // in every branch; any other text is treated as a valid reading.
                reading = DeviceCommands.ReadPoMeterReading();
                if (reading != StringTable.Get(5825))
                {
                    DeviceCommands.ErrorCount = 0;
                    SetGaugeByFrequency(reading);
                    // Convert.ToInt32 throws FormatException on non-numeric text, and it runs
                    // after SetGaugeByFrequency, so the gauge is already updated when a bad value
                    // throws here.
                    powerMeter = Convert.ToInt32(reading);
                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    // Example: after eight failures in a row ErrorCount is 8 and no error is
                    // shown; the ninth makes it 9, so ShowConnectionError runs. It runs again on
                    // each further failure while the count stays above eight.
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowConnectionError("FALSE");
                    }
                }
            }
            else if (meter == StringTable.Get(44732))
            {
                reading = DeviceCommands.ReadAlcMeterReading();
                if (reading != StringTable.Get(5825))
                {
                    DeviceCommands.ErrorCount = 0;
                    // ALC, SWR and COMP readings only drive their gauges; only the Po, Vdd and Id
                    // branches also keep the value in a field.
                    SetTertiaryGauge(reading);
                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowConnectionError("FALSE");
                    }
                }
            }
            else if (meter == StringTable.Get(44746))
            {
                reading = DeviceCommands.ReadSwrMeterReading();
                if (reading != StringTable.Get(5825))
                {
                    DeviceCommands.ErrorCount = 0;
                    SetAlarmGauge(reading);
                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowConnectionError("FALSE");
                    }
                }
            }
            else if (meter == StringTable.Get(44753))
            {
                reading = DeviceCommands.ReadCompMeterReading();
                if (reading != StringTable.Get(5825))
                {
                    DeviceCommands.ErrorCount = 0;
                    SetQuinaryGauge(reading);
                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowConnectionError("FALSE");
                    }
                }
            }
            else if (meter == "0x15")
            {
                reading = DeviceCommands.ReadVddMeterReading();
                if (reading != StringTable.Get(5825))
                {
                    DeviceCommands.ErrorCount = 0;
                    SetAltTransmitGaugeOffset(reading);
                    // The gauge is set before the integer parse, as in the Po branch, so a parse
                    // failure leaves vddMeter at its previous value.
                    vddMeter = Convert.ToInt32(reading);
                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowConnectionError("FALSE");
                    }
                }
            }
            else if (meter == "0x16")
            {
                reading = DeviceCommands.ReadIdMeterReading();
                if (reading != StringTable.Get(5825))
                {
                    DeviceCommands.ErrorCount = 0;
                    SetAuxLevelGauge(reading);
                    // idMeter keeps its previous value if the parse throws, because the assignment
                    // happens last.
                    idMeter = Convert.ToInt32(reading);
                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowConnectionError("FALSE");
                    }
                }
            }

        }

        /// <summary>
        /// Loops for as long as agcEnabled reads true, loading the Aux1 settings again on each
        /// pass. The loaded values stay in locals and are not used outside the loop.
        /// </summary>
        public void MonitorAux1()
		{
			bool auxAutoA = false;
			bool auxAutoB = false;
			bool auxAutoBand = false;
			bool auxAutoInf = false;
			int auxAutoRate = 150;


			while (agcEnabled)
			{
				auxAutoA = WelveTor.Properties.Settings.Default.Aux1AutoVFOA;
				auxAutoB = WelveTor.Properties.Settings.Default.Aux1AutoVFOB;
				auxAutoBand = WelveTor.Properties.Settings.Default.Aux1AutoBand;
				auxAutoInf = WelveTor.Properties.Settings.Default.Aux1AutoInf;
				// The rate setting is converted on every pass, so a value Convert.ToInt32 cannot
				// parse throws out of the loop.
				auxAutoRate = Convert.ToInt32(WelveTor.Properties.Settings.Default.Aux1AutoRate);

				// Of the four monitors, only this one can return other than through agcEnabled
				// turning false. It returns only when reading IsRestartPending throws, a second
				// read succeeds and gives false.
				try
				{
					_ = sessionHost.IsRestartPending;
				}
				catch (Exception)
				{
					if (!sessionHost.IsRestartPending)
					{
						return;
					}
				}

			}
		}

		public void OnAux1Elapsed(object sender, ElapsedEventArgs e)
		{
		}

		/// <summary>
		/// Works like MonitorAux1 for the Aux2 settings, but has no restart check, so it ends only
		/// when agcEnabled is false at the top of a pass.
		/// </summary>
		public void MonitorAux2()
		{
			bool auxAutoA = false;
			bool auxAutoB = false;
			bool auxAutoBand = false;
			bool auxAutoInf = false;
			int auxAutoRate = 150;

			while (agcEnabled)
			{
				auxAutoA = WelveTor.Properties.Settings.Default.Aux2AutoVFOA;
				auxAutoB = WelveTor.Properties.Settings.Default.Aux2AutoVFOB;
				auxAutoBand = WelveTor.Properties.Settings.Default.Aux2AutoBand;
				auxAutoInf = WelveTor.Properties.Settings.Default.Aux2AutoInf;
				auxAutoRate = Convert.ToInt32(WelveTor.Properties.Settings.Default.Aux2AutoRate);
			}
		}

		public void OnAux2Elapsed(object sender, ElapsedEventArgs e)
		{
		}

		/// <summary>
		/// Same loop as MonitorAux2, reading the Aux3 settings.
		/// </summary>
		public void MonitorAux3()
		{
			bool auxAutoA = false;
			bool auxAutoB = false;
			bool auxAutoBand = false;
			bool auxAutoInf = false;
			int auxAutoRate = 150;

			while (agcEnabled)
			{
				auxAutoA = WelveTor.Properties.Settings.Default.Aux3AutoVFOA;
				auxAutoB = WelveTor.Properties.Settings.Default.Aux3AutoVFOB;
				auxAutoBand = WelveTor.Properties.Settings.Default.Aux3AutoBand;
				auxAutoInf = WelveTor.Properties.Settings.Default.Aux3AutoInf;
				auxAutoRate = Convert.ToInt32(WelveTor.Properties.Settings.Default.Aux3AutoRate);
			}
		}

		public void OnAux3Elapsed(object sender, ElapsedEventArgs e)
		{
		}

		/// <summary>
		/// Same loop as MonitorAux2, reading the Aux4 settings.
		/// </summary>
		public void MonitorAux4()
		{
			bool auxAutoA = false;
			bool auxAutoB = false;
			bool auxAutoBand = false;
			bool auxAutoInf = false;
			int auxAutoRate = 150;


			while (agcEnabled)
			{
				auxAutoA = WelveTor.Properties.Settings.Default.Aux4AutoVFOA;
				auxAutoB = WelveTor.Properties.Settings.Default.Aux4AutoVFOB;
				auxAutoBand = WelveTor.Properties.Settings.Default.Aux4AutoBand;
				auxAutoInf = WelveTor.Properties.Settings.Default.Aux4AutoInf;
				auxAutoRate = Convert.ToInt32(WelveTor.Properties.Settings.Default.Aux4AutoRate);
			}
		}

		public void OnAux4Elapsed(object sender, ElapsedEventArgs e)
		{
		}

		/// <summary>
		/// Sets the mode button styles from a command string. Commands that match no branch leave
		/// all ten reset buttons inactive and do not touch buttonSideA, buttonLock or modeButton.
		/// </summary>
		private void ApplyCommand(string data)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has finished the call. The
                // re-entered call then finds InvokeRequired false and applies the styles.
                this.Invoke(new Action<string>(ApplyCommand), new object[] { data });
                return;
            }
            // The reset must come first; without it, a button highlighted by an earlier command
            // would stay active next to the new one.
            ResetButtonStyles();

            if (data == StringTable.Get(7205))
            {
                lsbButton.ForeColor = activeColor;
                lsbButton.FlatStyle = FlatStyle.Standard;
                // The branches fall into two groups. Commands 7205, 7439, 7230 and 11235 enable
                // buttonSideA and buttonLock. The others disable them and give them the inactive
                // style. The enabling branches do not restyle the two buttons, so they keep
                // whatever colour and flat style they had.
                buttonSideA.Enabled = true;
                buttonLock.Enabled = true;
                modeButton.ForeColor = inactiveColor;
                modeButton.FlatStyle = FlatStyle.Popup;
            }
            else if (data == StringTable.Get(7439))
            {
                usbButton.ForeColor = activeColor;
                usbButton.FlatStyle = FlatStyle.Standard;
                buttonSideA.Enabled = true;
                buttonLock.Enabled = true;
                modeButton.ForeColor = inactiveColor;
                modeButton.FlatStyle = FlatStyle.Popup;
            }
            else if (data == StringTable.Get(8365))
            {
                amButton.ForeColor = activeColor;
                amButton.FlatStyle = FlatStyle.Standard;
                // Disabled controls also get inactiveColor and Popup, so they look the same as the
                // unselected mode buttons.
                buttonSideA.Enabled = false;
                buttonLock.Enabled = false;
                buttonSideA.ForeColor = inactiveColor;
                buttonSideA.FlatStyle = FlatStyle.Popup;
                buttonLock.ForeColor = inactiveColor;
                buttonLock.FlatStyle = FlatStyle.Popup;
                modeButton.ForeColor = inactiveColor;
                modeButton.FlatStyle = FlatStyle.Popup;
            }
            else if (data == StringTable.Get(7230))
            {
                cwButton.ForeColor = activeColor;
                cwButton.FlatStyle = FlatStyle.Standard;
                buttonSideA.Enabled = true;
                buttonLock.Enabled = true;
                modeButton.ForeColor = inactiveColor;
                modeButton.FlatStyle = FlatStyle.Popup;
            }
            else if (data == StringTable.Get(7260))
            {
                rttyButton.ForeColor = activeColor;
                rttyButton.FlatStyle = FlatStyle.Standard;
                buttonSideA.Enabled = false;
                buttonLock.Enabled = false;
                buttonSideA.ForeColor = inactiveColor;
                buttonSideA.FlatStyle = FlatStyle.Popup;
                buttonLock.ForeColor = inactiveColor;
                buttonLock.FlatStyle = FlatStyle.Popup;
                modeButton.ForeColor = inactiveColor;
                modeButton.FlatStyle = FlatStyle.Popup;
            }
            else if (data == StringTable.Get(8370))
            {
                fmButton.ForeColor = activeColor;
                fmButton.FlatStyle = FlatStyle.Standard;
                // This branch and the 42783 and 21357 branches leave modeButton's colour and style
                // as they were, unlike the other branches.
                buttonSideA.Enabled = false;
                buttonLock.Enabled = false;
                buttonSideA.ForeColor = inactiveColor;
                buttonSideA.FlatStyle = FlatStyle.Popup;
                buttonLock.ForeColor = inactiveColor;
                buttonLock.FlatStyle = FlatStyle.Popup;
            }
            else if (data == StringTable.Get(42783))
            {
                buttonAux.ForeColor = activeColor;
                buttonMode.FlatStyle = FlatStyle.Standard;
                buttonSideA.Enabled = false;
                buttonLock.Enabled = false;
                buttonSideA.ForeColor = inactiveColor;
                buttonSideA.FlatStyle = FlatStyle.Popup;
                buttonLock.ForeColor = inactiveColor;
                buttonLock.FlatStyle = FlatStyle.Popup;
            }
            else if (data == StringTable.Get(11235))
            {
                cwrButton.ForeColor = activeColor;
                cwrButton.FlatStyle = FlatStyle.Standard;
                buttonSideA.Enabled = true;
                buttonLock.Enabled = true;
                modeButton.ForeColor = inactiveColor;
                modeButton.FlatStyle = FlatStyle.Popup;
            }
            else if (data == StringTable.Get(11244))
            {
                // Command 11244 lights buttonAgc. Command 7253 lights buttonMode. Commands 11257
                // and 21357 both light buttonAux and differ only in whether modeButton is
                // restyled.
                buttonAgc.ForeColor = activeColor;
                buttonAgc.FlatStyle = FlatStyle.Standard;
                buttonSideA.Enabled = false;
                buttonLock.Enabled = false;
                buttonSideA.ForeColor = inactiveColor;
                buttonSideA.FlatStyle = FlatStyle.Popup;
                buttonLock.ForeColor = inactiveColor;
                buttonLock.FlatStyle = FlatStyle.Popup;
                modeButton.ForeColor = inactiveColor;
                modeButton.FlatStyle = FlatStyle.Popup;
            }
            else if (data == StringTable.Get(7253))
            {
                buttonMode.ForeColor = activeColor;
                buttonMode.FlatStyle = FlatStyle.Standard;
                buttonSideA.Enabled = false;
                buttonLock.Enabled = false;
                buttonSideA.ForeColor = inactiveColor;
                buttonSideA.FlatStyle = FlatStyle.Popup;
                buttonLock.ForeColor = inactiveColor;
                buttonLock.FlatStyle = FlatStyle.Popup;
                modeButton.ForeColor = inactiveColor;
                modeButton.FlatStyle = FlatStyle.Popup;
            }
            else if (data == StringTable.Get(11257))
            {
                buttonAux.ForeColor = activeColor;
                buttonAux.FlatStyle = FlatStyle.Standard;
                buttonSideA.Enabled = false;
                buttonLock.Enabled = false;
                buttonSideA.ForeColor = inactiveColor;
                buttonSideA.FlatStyle = FlatStyle.Popup;
                buttonLock.ForeColor = inactiveColor;
                buttonLock.FlatStyle = FlatStyle.Popup;
                modeButton.ForeColor = inactiveColor;
                modeButton.FlatStyle = FlatStyle.Popup;
            }
            else if (data == StringTable.Get(21357))
            {
                buttonAux.ForeColor = activeColor;
                buttonAux.FlatStyle = FlatStyle.Standard;
                buttonSideA.Enabled = false;
                buttonLock.Enabled = false;
                buttonSideA.ForeColor = inactiveColor;
                buttonSideA.FlatStyle = FlatStyle.Popup;
                buttonLock.ForeColor = inactiveColor;
                buttonLock.FlatStyle = FlatStyle.Popup;
            }
        }

        /// <summary>
        /// modeButton, buttonSideA, buttonLock and stepOneButton are not reset here. Their state
        /// is left to the individual branches in ApplyCommand.
        /// </summary>
        private void ResetButtonStyles()
        {
            // Sets all ten mode buttons to inactiveColor and Popup, which is the base state every
            // ApplyCommand branch builds on.
            lsbButton.ForeColor = inactiveColor;
            lsbButton.FlatStyle = FlatStyle.Popup;
            usbButton.ForeColor = inactiveColor;
            usbButton.FlatStyle = FlatStyle.Popup;
            amButton.ForeColor = inactiveColor;
            amButton.FlatStyle = FlatStyle.Popup;
            cwButton.ForeColor = inactiveColor;
            cwButton.FlatStyle = FlatStyle.Popup;
            rttyButton.ForeColor = inactiveColor;
            rttyButton.FlatStyle = FlatStyle.Popup;
            fmButton.ForeColor = inactiveColor;
            fmButton.FlatStyle = FlatStyle.Popup;
            buttonMode.ForeColor = inactiveColor;
            buttonMode.FlatStyle = FlatStyle.Popup;
            cwrButton.ForeColor = inactiveColor;
            cwrButton.FlatStyle = FlatStyle.Popup;
            buttonAgc.ForeColor = inactiveColor;
            buttonAgc.FlatStyle = FlatStyle.Popup;
            buttonAux.ForeColor = inactiveColor;
            buttonAux.FlatStyle = FlatStyle.Popup;
        }

		#endregion



		#region UI Code

		/// <summary>
		/// Does nothing, including no thread switch, when agcEnabled is false on the calling
		/// thread. The check runs again on the UI thread after Invoke.
		/// </summary>
		public void UpdateMainButton()
		{
			if (agcEnabled)
			{
				if (InvokeRequired)
				{
					Invoke(new Action(UpdateMainButton));
					return;
				}
				// Only a button not already in inactiveColor is set to activeColor and Standard.
				// An inactive button stays inactive, and a button in any other colour is brought
				// to the active look.
				if (stepOneButton.ForeColor != inactiveColor)
				{
					stepOneButton.ForeColor = activeColor;
					stepOneButton.FlatStyle = FlatStyle.Standard;
				}
				// Serial mode is cleared on every call while agcEnabled is true, whatever the
				// button's state was.
				sessionHost.IsSerialMode = false;
			}

		}
		#endregion

	}
}
