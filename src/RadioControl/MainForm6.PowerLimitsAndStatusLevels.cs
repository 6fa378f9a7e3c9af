/*
 * Keeps the form's controls and cached status fields in step with reply strings read from the
 * radio, and caps transmit power for the current band. Each Set method takes the raw reply text
 * and, when called off the UI thread, re-invokes itself on the thread that owns the form before
 * touching any control. On/off replies are matched against exact strings such as "0;" or "1;".
 * Level replies are parsed with Convert.ToInt32 and written to both a slider and a field.
 * CheckPowerLimits first reloads the per-band limits if the settings flag marks them changed, then
 * sends the band's limit to the device when the current power is higher.
 */
using System;
using System.Windows.Forms;
using WelveTor.Properties;

namespace RadioControl
{	
	public partial class MainForm6 : Form, IDocumentModel
	{
		/// <summary>
		/// Picks the limit field that matches the band text in bnBand and sends it only when
		/// rfPower is strictly greater; equal or lower power sends nothing. For example, with
		/// bnBand "7 MHz", rfPower 100 and bandPowerLimit04 50, WriteRfPower(50) is sent. A band
		/// string not listed below matches no case, so nothing is checked. rfPower itself is not
		/// changed here.
		/// </summary>
		private void CheckPowerLimits()
		{
			if (Settings.Default.PowerLimitsChanged)
			{
				// The reload must happen before the switch so the comparison uses edited limits.
				// Clearing the flag afterwards means the reload runs once per change, not on every
				// call.
				LoadPowerLimits();
				Settings.Default.PowerLimitsChanged = false;
			}
			switch (bnBand)
			{
			case "1.8 MHz":
				if (rfPower > bandPowerLimit01)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit01));
				}
				return;
			case "3.5 MHz":
				if (rfPower > bandPowerLimit02)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit02));
				}
				return;
			case "5 MHz":
				if (rfPower > bandPowerLimit03)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit03));
				}
				return;
			case "7 MHz":
				if (rfPower > bandPowerLimit04)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit04));
				}
				return;
			case "10 MHz":
				if (rfPower > bandPowerLimit05)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit05));
				}
				return;
			case "14 MHz":
				if (rfPower > bandPowerLimit06)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit06));
				}
				return;
			case "18 MHz":
				if (rfPower > bandPowerLimit07)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit07));
				}
				return;
			case "21 MHz":
				if (rfPower > bandPowerLimit08)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit08));
				}
				return;
			case "24 MHz":
				if (rfPower > bandPowerLimit09)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit09));
				}
				return;
			case "28 MHz":
				if (rfPower > bandPowerLimit10)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit10));
				}
				return;
			case "50 MHz":
				if (rfPower > bandPowerLimit11)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit11));
				}
				return;
			case "70 MHz":
				if (rfPower > bandPowerLimit12)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit12));
				}
				return;
			case "144 MHz":
				if (rfPower > bandPowerLimit13)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit13));
				}
				return;
			case "430 MHz":
				if (rfPower > bandPowerLimit14)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit14));
				}
				return;
			case "1.2 GHz":
				if (rfPower > bandPowerLimit15)
				{
					DeviceCommands.WriteRfPower(Convert.ToInt32(bandPowerLimit15));
				}
				return;
			}
		}

		/// <summary>
		/// Invoke runs this method again on the form's UI thread and blocks the caller until it
		/// finishes, because WinForms controls may only be changed from that thread. The return
		/// stops the body from running a second time on the calling thread. Every Set method below
		/// opens the same way.
		/// </summary>
		private void SetCompressionLevel(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetCompressionLevel), new object[]
				{
					value
				});
				return;
			}
			// The slider is set before the field. A non-numeric reply makes Convert.ToInt32 throw
			// FormatException before either one changes, while a null reply converts to 0.
			compressionLevelSlider.Value = Convert.ToInt32(value);
			compressionLevel = Convert.ToInt32(value);
		}

		private void SetMonitorLevel(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetMonitorLevel), new object[]
				{
					value
				});
				return;
			}
			monitorLevelSlider.Value = Convert.ToInt32(value);
			monitorLevel = Convert.ToInt32(value);
		}

		private void SetOverflowStatus(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetOverflowStatus), new object[]
				{
					value
				});
				return;
			}
			// Only the exact text "1;" counts as overflow. Any other reply, including an empty
			// one, hides the label and stores "0;".
			if (value == "1;")
			{
				overflowLabel.Visible = true;
				overflowStatus = "1;";
				return;
			}
			overflowLabel.Visible = false;
			overflowStatus = "0;";
		}

		private void SetDialLock(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetDialLock), new object[]
				{
					value
				});
				return;
			}
			// Both labels follow the lock state together. Any reply other than "1;" clears the
			// lock.
			if (value == "1;")
			{
				dialLockHintLabel.Visible = true;
				dialLockLabel.Visible = true;
				dialLock = "1;";
				return;
			}
			dialLockHintLabel.Visible = false;
			dialLockLabel.Visible = false;
			dialLock = "0;";
		}

		private void SetPreAmpStatus(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetPreAmpStatus), new object[]
				{
					value
				});
				return;
			}
			// Only these four exact replies are handled, and anything else leaves the button and
			// preAmpStatus as they were. "0;" gives the inactive look, and each "PA n;" reply
			// gives the active look with its own text.
			if (value == "0;")
			{
				actionButton.Text = StringTable.GetString(48803);
				actionButton.ForeColor = inactiveColor;
				actionButton.FlatStyle = FlatStyle.Popup;
				preAmpStatus = "0;";
				return;
			}
			if (value == "PA 0;")
			{
				actionButton.Text = StringTable.GetString(48810);
				actionButton.ForeColor = activeColor;
				actionButton.FlatStyle = FlatStyle.Standard;
				preAmpStatus = "PA 0;";
				return;
			}
			if (value == "PA 1;")
			{
				actionButton.Text = StringTable.GetString(48819);
				actionButton.ForeColor = activeColor;
				actionButton.FlatStyle = FlatStyle.Standard;
				preAmpStatus = "PA 1;";
				return;
			}
			if (value == "PA 2;")
			{
				actionButton.Text = StringTable.GetString(48828);
				actionButton.ForeColor = activeColor;
				actionButton.FlatStyle = FlatStyle.Standard;
				preAmpStatus = "PA 2;";
			}
		}

		private void SetIpStatus(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetIpStatus), new object[]
				{
					value
				});
				return;
			}
			// "1;" lights ipButton. Any other reply shows the inactive style and stores "0;".
			if (value == "1;")
			{
				ipButton.ForeColor = activeColor;
				ipButton.FlatStyle = FlatStyle.Standard;
				ipStatus = "1;";
				return;
			}
			ipButton.ForeColor = inactiveColor;
			ipButton.FlatStyle = FlatStyle.Popup;
			ipStatus = "0;";
		}

		private void SetNoiseBlankerLevel(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetNoiseBlankerLevel), new object[]
				{
					value
				});
				return;
			}
			noiseBlankerLevelSlider.Value = Convert.ToInt32(value);
			noiseBlankerLevel = Convert.ToInt32(value);
		}

		private void SetNoiseBlankerWidthLevel(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetNoiseBlankerWidthLevel), new object[]
				{
					value
				});
				return;
			}
			// The width level is shown on levelSlider, which is not the noiseBlanker-named slider.
			levelSlider.Value = Convert.ToInt32(value);
			noiseBlankerWidthLevel = Convert.ToInt32(value);
		}

		private void SetNoiseBlankerDepthLevel(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetNoiseBlankerDepthLevel), new object[]
				{
					value
				});
				return;
			}
			noiseBlankerDepthSlider.Value = Convert.ToInt32(value);
			noiseBlankerDepthLevel = Convert.ToInt32(value);
		}

		private void SetNoiseReductionLevel(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetNoiseReductionLevel), new object[]
				{
					value
				});
				return;
			}
			// The noise reduction level is shown on brightnessSlider2.
			brightnessSlider2.Value = Convert.ToInt32(value);
			noiseReductionLevel = Convert.ToInt32(value);
		}

		private void SetTunerStatus(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetTunerStatus), new object[]
				{
					value
				});
				return;
			}
			// A reply of "2;" lights both buttons and stores "2;" in tunerStatus.
			// Any value other than 0, 1 or 2 changes nothing.
			if (value == "0;")
			{
				SaveButton.ForeColor = inactiveColor;
				SaveButton.FlatStyle = FlatStyle.Popup;
				ActionButton.ForeColor = inactiveColor;
				ActionButton.FlatStyle = FlatStyle.Popup;
				tunerStatus = "0;";
				return;
			}
			// "1;" lights SaveButton only and keeps ActionButton inactive.
			if (value == "1;")
			{
				SaveButton.ForeColor = activeColor;
				SaveButton.FlatStyle = FlatStyle.Standard;
				ActionButton.ForeColor = inactiveColor;
				ActionButton.FlatStyle = FlatStyle.Popup;
				tunerStatus = "1;";
				return;
			}
			if (value == "2;")
			{
				SaveButton.ForeColor = activeColor;
				SaveButton.FlatStyle = FlatStyle.Standard;
				ActionButton.ForeColor = activeColor;
				ActionButton.FlatStyle = FlatStyle.Standard;
				tunerStatus = "2;";
			}
		}

		private void SetVoxStatus(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetVoxStatus), new object[]
				{
					value
				});
				return;
			}
			// Only "0;" means off. Every other reply, including an unexpected one, turns
			// notchToggleButton to the active look and stores "1;".
			if (value == "0;")
			{
				notchToggleButton.ForeColor = inactiveColor;
				notchToggleButton.FlatStyle = FlatStyle.Popup;
				voxStatus = "0;";
				return;
			}
			notchToggleButton.ForeColor = activeColor;
			notchToggleButton.FlatStyle = FlatStyle.Standard;
			voxStatus = "1;";
		}

		private void SetTxBandwidth(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetTxBandwidth), new object[]
				{
					value
				});
				return;
			}
			// These replies carry no trailing semicolon. FlatStyle is set before the value is
			// checked, so an unrecognised value still changes the style but keeps the old text,
			// colour and txBandwidth. txBandwidth stores the display string from StringTable, not
			// the raw digit.
			bandwidthButton.FlatStyle = FlatStyle.Standard;
			if (value == "0")
			{
				bandwidthButton.ForeColor = activeColor;
				bandwidthButton.Text = StringTable.GetString(42935);
				txBandwidth = StringTable.GetString(42935);
				return;
			}
			if (value == "1")
			{
				bandwidthButton.ForeColor = activeColor;
				bandwidthButton.Text = StringTable.GetString(42946);
				txBandwidth = StringTable.GetString(42946);
				return;
			}
			if (value == "2")
			{
				bandwidthButton.ForeColor = activeColor;
				bandwidthButton.Text = StringTable.GetString(48850);
				txBandwidth = StringTable.GetString(48850);
			}
		}

		private void SetMonitorStatus(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetMonitorStatus), new object[]
				{
					value
				});
				return;
			}
			// Any reply other than "0;" ticks the box. Setting Checked raises CheckedChanged when
			// the state actually changes, so any handler attached to it runs from here too.
			if (value == "0;")
			{
				checkBoxChannelD.Checked = false;
				monitorStatus = "0;";
				return;
			}
			checkBoxChannelD.Checked = true;
			monitorStatus = "1;";
		}

		private void SetCompressionStatus(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetCompressionStatus), new object[]
				{
					value
				});
				return;
			}
			// The same rule as the monitor status applies: only "0;" clears checkBoxChannelE, and
			// setting Checked can raise its CheckedChanged event.
			if (value == "0;")
			{
				checkBoxChannelE.Checked = false;
				compressionStatus = "0;";
				return;
			}
			checkBoxChannelE.Checked = true;
			compressionStatus = "1;";
		}

		private void SetVoxGain(string value)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(SetVoxGain), new object[]
				{
					value
				});
				return;
			}
			// The gain is parsed twice, once for voxGainSlider and once for voxGain. A malformed
			// reply throws before either one is updated.
			voxGainSlider.Value = Convert.ToInt32(value);
			voxGain = Convert.ToInt32(value);
		}
	}
}
