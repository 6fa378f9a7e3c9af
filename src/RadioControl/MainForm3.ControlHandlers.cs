/*
 * Handles keyboard and control events on the main form by turning them into commands for the
 * connected device. ProcessCmdKey sends stored macros on F1 to F8 and nudges the VFO B frequency
 * on F9 and F10. The plus key cycles the tuning step held in refreshInterval, which F9 and F10
 * also read, so the step changed here sets how far those keys move the frequency. Other handlers
 * forward slider, button and space-bar events through DeviceCommands, save the averaging setting
 * and dispose form components.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace RadioControl
{
	public partial class MainForm3: Form
	{


		/// <summary>
		/// Returning true marks the key as consumed, and returning false lets normal form
		/// processing continue.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
			{
			if (keyData == Keys.F1)
				{
				try
					{
					string macro = (string) WelveTor.Properties.Settings.Default.F1Macro;
					// A macro is sent only when its last character is "}", so "AB}" is sent and
					// "AB" is not, yet the key is still reported as handled. An empty macro makes
					// Substring throw, and a null one throws too; either way the catch returns
					// false.
					if (macro.Substring(macro.Length - 1, 1) == "}")
						{
						instrument.SendCommand(macro);
						}
					return true;
					}
				catch (Exception e)
					{
					return false;
					}
				}

			if (keyData == Keys.F2)
				{
				try
					{
					string macro = (string) WelveTor.Properties.Settings.Default.F2Macro;
					if (macro.Substring(macro.Length - 1, 1) == "}")
						{
						instrument.SendCommand(macro);
						}
					return true;
					}
				catch (Exception e)
					{
					return false;
					}
				}

			if (keyData == Keys.F3)
				{
				try
					{
					string macro = (string) WelveTor.Properties.Settings.Default.F3Macro;
					if (macro.Substring(macro.Length - 1, 1) == "}")
						{
						instrument.SendCommand(macro);
						}
					return true;
					}
				catch (Exception e)
					{
					return false;
					}
				}

			if (keyData == Keys.F4)
				{
				try
					{
					string macro = (string) WelveTor.Properties.Settings.Default.F4Macro;
					if (macro.Substring(macro.Length - 1, 1) == "}")
						{
						instrument.SendCommand(macro);
						}
					return true;
					}
				catch (Exception e)
					{
					return false;
					}
				}

			if (keyData == Keys.F5)
				{
				try
					{
					string macro = (string) WelveTor.Properties.Settings.Default.F5Macro;
					if (macro.Substring(macro.Length - 1, 1) == "}")
						{
						instrument.SendCommand(macro);
						}
					return true;
					}
				catch (Exception e)
					{
					return false;
					}
				}

			if (keyData == Keys.F6)
				{					
				try
					{
					string macro = (string) WelveTor.Properties.Settings.Default.F6Macro;
					if (macro.Substring(macro.Length - 1, 1) == "}")
						{
						instrument.SendCommand(macro);
						}
					return true;
					}
				catch (Exception e)
					{
					return false;
					}
				}

			if (keyData == Keys.F7)
				{
				try
					{
					string macro = (string) WelveTor.Properties.Settings.Default.F7Macro;
					if (macro.Substring(macro.Length - 1, 1) == "}")
						{
						instrument.SendCommand(macro);
						}
					return true;
					}
				catch (Exception e)
					{
					return false;
					}
				}

			if (keyData == Keys.F8)
				{
				try
					{
					string macro = (string) WelveTor.Properties.Settings.Default.F8Macro;
					if (macro.Substring(macro.Length - 1, 1) == "}")
						{
						instrument.SendCommand(macro);
						}
					return true;
					}
				catch (Exception e)
					{
					return false;
					}
				}

			// F9 and F10 share this logic and differ only in subtracting or adding the step.
			if (keyData == Keys.F9)
				{
				rangeLabel.Text = "Step: " + refreshInterval;
				rangeLabel.Visible = true;
				// The centre frequency is scaled by 1000 before the step is applied, so 14.2 with
				// a step of 10 gives 14190. The command's reply is not used.
				double f = centerFrequency * 1000;
				double e = f - refreshInterval;
				string m = Convert.ToString(e);
				string result = DeviceCommands.WriteVfoBFrequency(m);
				return true;
				}

			if (keyData == Keys.F10)
				{
				rangeLabel.Text = "Step: " + refreshInterval;
				rangeLabel.Visible = true;
				double f = centerFrequency * 1000;
				double e = f + refreshInterval;
				string m = Convert.ToString(e);
				string result = DeviceCommands.WriteVfoBFrequency(m);
				return true;
				}
			
			// Accepts either Shift with the equals key or the numeric keypad plus.
			if (keyData == (Keys.Shift | Keys.Oemplus) || keyData == Keys.Add)
				{
				string step = Convert.ToString(refreshInterval);
				// Steps cycle 1 to 10 to 100 to 1000 to 10000. Any other value is left unchanged
				// unless it matches the string-table entry, which resets the step to 1.
				switch(step)
					{
					case "1":
						refreshInterval = 10;
						break;
					case "10":
						refreshInterval = 100;
						break;
					case "100":
						refreshInterval = 1000;
						break;
					case "1000":
						refreshInterval = 10000;
						break;
					default:
						if (step == StringTable.GetString(48614))
							{
							refreshInterval = 1;
							}
						break;
					}
				// The new step is stored in settings but not saved to disk here.
				WelveTor.Properties.Settings.Default.VFOBS_KeyboardTuneIncrement = refreshInterval;
				rangeLabel.Text = "Step: " + refreshInterval;
				rangeLabel.Visible = true;
				return true;
				}
			return false;
			}

		/// <summary>
		/// Ignored unless isActive is set.
		/// </summary>
		private void OnTuneUp(object sender, EventArgs e)
			{
			if(isActive)
				{
				ZoomAtCursorShifted();
				}
			}

		/// <summary>
		/// Ignored unless isActive is set.
		/// </summary>
		private void OnTuneDown(object sender, EventArgs e)
			{
			if(isActive)
				{
				ZoomAtCursor();
				}
			}

		private void SliderScrolled(object sender, ScrollEventArgs e)
			{
			// The slider value is halved and multiplied by 100, so a value of 3 sends "150".
			double f = intensitySlider.Value / 2d * 100d;
			string m = Convert.ToString(f);
			string result = DeviceCommands.WriteScopeReferenceLevel("Watchdog", m);
			}

		/// <summary>
		/// KeyDown fires again while the key is held, so the transmit-on command can be sent more
		/// than once. Only this handler marks the event handled.
		/// </summary>
		private void SpaceBarKeyDown(object sender, KeyEventArgs e)
			{
			if(WelveTor.Properties.Settings.Default.SpaceBarTransmit)
				{
				if(e.KeyCode == Keys.Space)
					{
					string result = DeviceCommands.WriteTransceiverStatus("SendPTTON");
					e.Handled = true;
					}
				}
			}

		/// <summary>
		/// Releasing the space bar sends the transmit-off command, but only while the
		/// SpaceBarTransmit setting is enabled.
		/// </summary>
		private void SpaceBarKeyUp(object sender, KeyEventArgs e)
			{
			if(WelveTor.Properties.Settings.Default.SpaceBarTransmit)
				{
				if(e.KeyCode == Keys.Space)
					{
					DeviceCommands.WriteTransceiverStatus("SendPTTOFF");
					}
				}
			}

		private void SendStatusQuery(object sender, EventArgs e)
			{
			string result = DeviceCommands.WriteScopeSpeed("Watchdog", "ZoomOut");
			}

		private void SendModeCommand(object sender, EventArgs e)
			{
			string result = DeviceCommands.WriteScopeSpeed("Watchdog", "SDRFFTPanAdapterZoomInMax");
			}

		private void SendFilterCommand(object sender, EventArgs e)
			{
			DeviceCommands.WriteScopeSpeed("Watchdog", "ZoomReset");
			}

		/// <summary>
		/// isBusy chooses between the two command families, and the button colour chooses off or
		/// on. With isBusy set, InactiveColor sends the B off command and any other colour sends
		/// on. With isBusy clear, ActiveColor sends the F off command and any other colour sends
		/// on.
		/// </summary>
		private void ToggleTransmitText(object sender, EventArgs e)
			{
			if(isBusy)
				{
				if(StepButton.ForeColor == InactiveColor)
					{
					string result = DeviceCommands.WriteScopeCenterFixedMode("Watchdog", "PipeBCSendOFF");
					}
				else
					{
					string result = DeviceCommands.WriteScopeCenterFixedMode("Watchdog", "PipeBCSendON");
					}
				}
			else
				{
				if(StepButton.ForeColor == ActiveColor)
					{
					string result = DeviceCommands.WriteScopeCenterFixedMode("Watchdog", "PipeFCSendOFF");
					}
				else
					{
					string result = DeviceCommands.WriteScopeCenterFixedMode("Watchdog", "PipeFCSendON");
					}
				}
			}


		/// <summary>
		/// The value is copied into the averaging field and saved to settings right away.
		/// </summary>
		private void SaveAveraging(object sender, EventArgs e)
			{
			averaging = (int)averageUpDown.Value;
			WelveTor.Properties.Settings.Default.LanScopeAveragingVFOB = averaging;
			WelveTor.Properties.Settings.Default.Save();
			}

		/// <summary>
		/// Disposes designer components only during explicit disposal, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
			{
			if( disposing && (components != null) )
				{
				components.Dispose();
				}
			base.Dispose( disposing );
			}
		}
	}
