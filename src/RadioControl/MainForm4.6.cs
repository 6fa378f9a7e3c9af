namespace RadioControl {
    using System;
    using System.Windows.Forms;
    using System.Security.Policy;
    public partial class MainForm4 : Form, IDocumentModel
    {
        private System.Windows.Forms.ToolStripMenuItem autoUpdateMenuItem;

        private void LoadPowerLimits()
        {
            powerLimit1 = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit160);
            // Convert a percentage to the radio's 0 to 256 scale. Adding 0.5 makes a later
            // truncation round to the nearest step: 50 gives 128.5, 33 gives 84.98, and 100 gives
            // 256.5.
            powerLimit1 = (powerLimit1 * 0.01 * 256) + 0.5;

            powerLimit2 = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit80);
            powerLimit2 = (powerLimit2 * 0.01 * 256) + 0.5;

            powerLimit3 = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit60);
            powerLimit3 = (powerLimit3 * 0.01 * 256) + 0.5;

            powerLimit4 = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit40);
            powerLimit4 = (powerLimit4 * 0.01 * 256) + 0.5;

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

            powerLimit10 = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit10);
            powerLimit10 = (powerLimit10 * 0.01 * 256) + 0.5;

            // From here the field numbers no longer follow the band names. powerLimit11 to
            // powerLimit15 hold the 6, 4, 2, 70 and 23 settings, in that order.
            powerLimit11 = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit6);
            powerLimit11 = (powerLimit11 * 0.01 * 256) + 0.5;

            powerLimit12 = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit4);
            powerLimit12 = (powerLimit12 * 0.01 * 256) + 0.5;

            powerLimit13 = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit2);
            powerLimit13 = (powerLimit13 * 0.01 * 256) + 0.5;

            powerLimit14 = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit70);
            powerLimit14 = (powerLimit14 * 0.01 * 256) + 0.5;

        powerLimit15 = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit23);
            powerLimit15 = (powerLimit15 * 0.01 * 256) + 0.5;

        }


		public void OpenScopeIfEnabled(){

			if (WelveTor.Properties.Settings.Default.KX3ScopeOpen) {
					
			 string m = Convert.ToString(WelveTor.Properties.Settings.Default.KX3ScopeSamplingRate);        
                scopeMenuItem.Checked = true;
			 // The scope window receives this form in its constructor.
			 kx3ScopeForm = new MainForm7(this);
			 kx3ScopeForm.Show();
					
			}
	  	}

		private void CheckForUpdates(){

		string a = "";

		
		try {

			if (WelveTor.Properties.Settings.Default.AutoUpdateCheck) {

			// This flag is set before the click, so it is already true when the menu item's
			// handler runs.
			isAutoUpdating = true;		

			// Any exception from the update check is swallowed here, so startup carries on even if
			// the check fails.
			autoUpdateMenuItem.PerformClick();
		
		}
		
		} catch (Exception) {		
		}
		
		}

		/// <summary>
		/// A System.Timers.Timer raises this on a thread-pool thread unless a SynchronizingObject
		/// is set.
		/// </summary>
		private void OnRefreshTimerElapsed(object sender, System.Timers.ElapsedEventArgs e){

		string k = "";
		string p = "";

		//--------------------------Current time----------------------
		DateTime now = System.DateTime.Now;

		// "HH" is the 24-hour clock, so the hour sent is always between 00 and 23. The invariant
		// culture keeps the ':' separator fixed.
		k = now.ToString("HH:mm", System.Globalization.CultureInfo.InvariantCulture);


		now = System.DateTime.Now;

		p = now.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);

		
		// The substring offsets depend on the exact "HH:mm" layout: the hour is at index 0 and the
		// minute at index 3. For example, "09:05" gives 9 and 5.
		int dig1 = Convert.ToInt32(k.Substring(0,2));
		int dig2 = Convert.ToInt32(k.Substring(3,2));

        string a1 =	DeviceCommands.WritePairValues(dig1,dig2);

		//-------------------------Calculate Current Time-----------------------------

		int dig3 = Convert.ToInt32(p.Substring(0,4));
		// The invariant culture keeps '/' as a literal separator, so the month always starts at
		// index 5 and the day at index 8. Another culture could change these offsets.
		int dig4 = Convert.ToInt32(p.Substring(5,2));
		int dig5 = Convert.ToInt32(p.Substring(8,2));
		
        string a2 =	DeviceCommands.WriteTripleValues(dig3,dig4,dig5);

            // The timer stops after one send, so the time and date go out once until something
            // restarts the timer.
            refreshTimer.Stop();
		}
	}
}
