/*
 * Loads per-band power limits from user settings into scaled fields, opens the spectrum scope
 * window when the saved setting asks for it, and starts an optional update check. It also sets the
 * radio's clock from a timer. The clock handler stops its timer after one call, so each start of
 * the timer sets the clock once.
 */
using System;
using System.IO.Ports;
using System.Globalization;
using System.Windows;
using System.Windows.Forms;
using System.Timers;
using System.Media;
using Mitov;

namespace WelveTor
{
	public partial class MiniIcomControl : Form, ControlRadio
	{
		/// <summary>
		/// Each saved limit is a percentage mapped onto a 0–256 scale with 0.5 added; for example,
		/// 50 gives 50 × 0.01 × 256 + 0.5 = 128.5. The settings are read on every call, so calling
		/// again picks up changed values.
		/// </summary>
		private void UpdatePowerLimits()
		{
			power160m = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit160);
			power160m = (power160m * 0.01 * 256) + 0.5;
			power80m = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit80);
			power80m = (power80m * 0.01 * 256) + 0.5;
			power60m = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit60);
			power60m = (power60m * 0.01 * 256) + 0.5;
			power40m = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit40);
			power40m = (power40m * 0.01 * 256) + 0.5;
			power30m = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit30);
			power30m = (power30m * 0.01 * 256) + 0.5;
			power20m = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit20);
			power20m = (power20m * 0.01 * 256) + 0.5;
			power17m = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit17);
			power17m = (power17m * 0.01 * 256) + 0.5;
			power15m = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit15);
			power15m = (power15m * 0.01 * 256) + 0.5;
			power12m = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit12);
			power12m = (power12m * 0.01 * 256) + 0.5;
			power10m = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit10);
			power10m = (power10m * 0.01 * 256) + 0.5;
			power6m = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit6);
			power6m = (power6m * 0.01 * 256) + 0.5;
			power4m = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit4);
			power4m = (power4m * 0.01 * 256) + 0.5;
		}


		public void openIQPanadapter()
		{
			if (WelveTor.Properties.Settings.Default.KX3ScopeOpen == true)
			{
				string scopeSamplingRate = Convert.ToString(WelveTor.Properties.Settings.Default.KX3ScopeSamplingRate);
				iQSpectrumScopeSDRPlayToolStripMenuItem.Checked = true;

				// The scope window is given this form, and the menu item is checked to match the
				// open window.
				_kx3SpectrumScope = new IcomSpectrumScope192000(this);
				_kx3SpectrumScope.Show();
			}
		}

		private void initializeIcom()
			{


		    string test = "";
				try
				{

					if (WelveTor.Properties.Settings.Default.AutoUpdateCheck == true)
					{
						// The flag is set before the simulated click, and any exception thrown by
						// the check is caught below.
						autoCheckingVersion = true;
                    newVersionToolStripMenuItem.PerformClick();
            }

				}
				catch (Exception ex)
				{
				}


			}


		private void SetClock(Object sender, System.Timers.ElapsedEventArgs e)
		{
			string tc = System.DateTime.Now.ToString("HH':'mm':'ss", System.Globalization.CultureInfo.InvariantCulture);
			// set radio clock
			int h = Convert.ToInt32(tc.Substring(0, 2));
			// With the invariant culture the text is always HH:mm:ss, so 14:07:32 gives hour 14
			// and minute 7; seconds are not sent.
			int m = Convert.ToInt32(tc.Substring(3, 2));
			string result = IcomBackEnd.Set_Clock(h, m);
			clockTimer.Stop();
		}
	}
}
