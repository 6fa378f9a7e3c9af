/*
 * Loads per-band power limits from the application settings into scaled form fields. It opens the
 * scope window when the saved setting asks for it, and starts an automatic update check by
 * clicking the update menu item. On a refresh-timer tick it sends the current hour, minute, year,
 * month and day as integers through DeviceCommands. Each tick sends once and then stops the
 * refresh timer, so the timer must be started again for another send.
 */
namespace RadioControl {
    using System;
    using System.Windows.Forms;
    using System.Security.Policy;
    public partial class MainForm4 : Form, IDocumentModel
    {
        /// <summary>
        /// Clicked in code by CheckForUpdates, so it must exist before that runs. If it is null,
        /// the exception is caught there and nothing happens.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem autoUpdateMenuItem;

        /// <summary>
        /// Every band uses the same two steps. The stored value is read as a percentage and mapped
        /// onto a 0–256 scale, then 0.5 is added.
        /// </summary>
        private void LoadPowerLimits()
        {
            powerLimit160Level = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit160);
            // For example, a setting of 50 gives 50 × 0.01 × 256 = 128, plus 0.5 = 128.5. A
            // setting of 100 gives 256.5.
            powerLimit160Level = (powerLimit160Level * 0.01 * 256) + 0.5;

            powerLimit80Level = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit80);
            powerLimit80Level = (powerLimit80Level * 0.01 * 256) + 0.5;

            powerLimit60Level = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit60);
            powerLimit60Level = (powerLimit60Level * 0.01 * 256) + 0.5;

            powerLimit40Level = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit40);
            powerLimit40Level = (powerLimit40Level * 0.01 * 256) + 0.5;

            powerLimit30Level = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit30); ;
            powerLimit30Level = (powerLimit30Level * 0.01 * 256) + 0.5;

            powerLimit20Level = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit20);
            powerLimit20Level = (powerLimit20Level * 0.01 * 256) + 0.5;

            powerLimit17Level = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit17);
            powerLimit17Level = (powerLimit17Level * 0.01 * 256) + 0.5;

            powerLimit15Level = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit15); ;
            powerLimit15Level = (powerLimit15Level * 0.01 * 256) + 0.5;

            powerLimit12Level = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit12);
            powerLimit12Level = (powerLimit12Level * 0.01 * 256) + 0.5;

            powerLimit10Level = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit10);
            powerLimit10Level = (powerLimit10Level * 0.01 * 256) + 0.5;

            powerLimit6Level = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit6);
            powerLimit6Level = (powerLimit6Level * 0.01 * 256) + 0.5;

            powerLimit4Level = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit4);
            powerLimit4Level = (powerLimit4Level * 0.01 * 256) + 0.5;

            powerLimit2Level = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit2);
            powerLimit2Level = (powerLimit2Level * 0.01 * 256) + 0.5;

            powerLimit70Level = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit70);
            powerLimit70Level = (powerLimit70Level * 0.01 * 256) + 0.5;

        powerLimit23Level = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit23);
            powerLimit23Level = (powerLimit23Level * 0.01 * 256) + 0.5;

        }


		public void OpenScopeIfEnabled(){

			// With the setting off, no scope form is created and the menu check mark is left as it
			// was.
			if (WelveTor.Properties.Settings.Default.KX3ScopeOpen) {
					
			 string m = Convert.ToString(WelveTor.Properties.Settings.Default.KX3ScopeSamplingRate);        
                scopeMenuItem.Checked = true;
			 // Each call builds a new scope form and passes this form to it. The reference is kept
			 // in kx3ScopeForm.
			 kx3ScopeForm = new MainForm7(this);
			 kx3ScopeForm.Show();
					
			}
	  	}

		private void CheckForUpdates(){


		
		try {

			if (WelveTor.Properties.Settings.Default.AutoUpdateCheck) {

			// Set before the click because PerformClick raises the item's Click event
			// synchronously. The handlers therefore already see the flag as true.
			isAutoUpdating = true;		

			autoUpdateMenuItem.PerformClick();
		
		}
		
		} catch (Exception) {		
		}
		
		}

		private void OnRefreshTimerElapsed(object sender, System.Timers.ElapsedEventArgs e){

		string timeText = "";
		string dateText = "";

		//--------------------------Current time----------------------
		DateTime now = System.DateTime.Now;

		// "HH" is the 24-hour clock, so the hour sent is always between 00 and 23. The invariant
		// culture keeps the ':' separator fixed.
		timeText = now.ToString("HH:mm", System.Globalization.CultureInfo.InvariantCulture);


		now = System.DateTime.Now;

		dateText = now.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);

		
		// The substring offsets depend on the exact "HH:mm" layout: the hour is at index 0 and the
		// minute at index 3. For example, "09:05" gives 9 and 5.
		int dig1 = Convert.ToInt32(timeText.Substring(0,2));
		int dig2 = Convert.ToInt32(timeText.Substring(3,2));

        string a1 =	DeviceCommands.WritePairValues(dig1,dig2);

		//-------------------------Calculate Current Time-----------------------------

		int dig3 = Convert.ToInt32(dateText.Substring(0,4));
		// The invariant "yyyy/MM/dd" layout puts the four-digit year at index 0, the month at
		// index 5 and the day at index 8. Leading zeros disappear when parsed, so "03" becomes 3.
		int dig4 = Convert.ToInt32(dateText.Substring(5,2));
		int dig5 = Convert.ToInt32(dateText.Substring(8,2));
		
        string a2 =	DeviceCommands.WriteTripleValues(dig3,dig4,dig5);

            // Stopping here makes the elapsed handler a one-shot send.
            refreshTimer.Stop();
		}
	}
}
