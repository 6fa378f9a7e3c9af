/*
 * Configures the Icom 7610 form from saved settings. It scales per-band power limits from
 * percentages, reopens the IQ spectrum scope if it was left open, and can run an update check at
 * startup. A timer handler sends the local hour and minute to the radio backend, then stops its
 * timer.
 */
using System;
using System.Media;
using System.Windows.Forms;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;



namespace WelveTor
{
    public partial class Icom7610Control : Form, ControlRadio
    {
        private void UpdatePowerLimits()
        {
            // Each band's setting is taken as a percent, scaled to 0–256, and has 0.5 added; for
            // example, 50 gives 50 × 0.01 × 256 + 0.5 = 128.5.
            power160m = (Convert.ToDouble(Properties.Settings.Default.PowerLimit160) * 0.01 * 256.0) + 0.5;
            power80m = (Convert.ToDouble(Properties.Settings.Default.PowerLimit80) * 0.01 * 256.0) + 0.5;
            power60m = (Convert.ToDouble(Properties.Settings.Default.PowerLimit60) * 0.01 * 256.0) + 0.5;
            power40m = (Convert.ToDouble(Properties.Settings.Default.PowerLimit40) * 0.01 * 256.0) + 0.5;
            power30m = (Convert.ToDouble(Properties.Settings.Default.PowerLimit30) * 0.01 * 256.0) + 0.5;
            power20m = (Convert.ToDouble(Properties.Settings.Default.PowerLimit20) * 0.01 * 256.0) + 0.5;
            power17m = (Convert.ToDouble(Properties.Settings.Default.PowerLimit17) * 0.01 * 256.0) + 0.5;
            power15m = (Convert.ToDouble(Properties.Settings.Default.PowerLimit15) * 0.01 * 256.0) + 0.5;
            power12m = (Convert.ToDouble(Properties.Settings.Default.PowerLimit12) * 0.01 * 256.0) + 0.5;
            power10m = (Convert.ToDouble(Properties.Settings.Default.PowerLimit10) * 0.01 * 256.0) + 0.5;
            power6m = (Convert.ToDouble(Properties.Settings.Default.PowerLimit6) * 0.01 * 256.0) + 0.5;
            power4m = (Convert.ToDouble(Properties.Settings.Default.PowerLimit4) * 0.01 * 256.0) + 0.5;

        }


        public void openIQPanadapter()
        {
            // Only when the scope is recorded as open does this tick the menu item and create a
            // new scope window, passing it this form.
            if (Properties.Settings.Default.KX3ScopeOpen == true)
            {
                String ics = Convert.ToString(Properties.Settings.Default.KX3ScopeSamplingRate);
                iQSpectrumScopeSDRPlayToolStripMenuItem.Checked = true;
                _kx3SpectrumScope = new IcomSpectrumScope192000(this);
                _kx3SpectrumScope.Show();
            }
        }


        private void initializeIcom()
        {

            String err = "";
            try
            {
                if (Properties.Settings.Default.AutoUpdateCheck)
                {
                    // The flag is set before the update menu item's click is simulated, and the
                    // empty catch swallows any exception from that check.
                    autoCheckingVersion = true;
                    newVersionToolStripMenuItem.PerformClick();
                }
            }
            catch (Exception)
            {
            }
        }

        private void SetClock(Object sender, System.Timers.ElapsedEventArgs e)
        {
            // Invariant culture fixes the HH:mm:ss layout, so hours sit at index 0–1 and minutes
            // at 3–4; 14:05:33 gives hr 14 and min 5, and the seconds are dropped.
            string time = DateTime.Now.ToString("HH':'mm':'ss", System.Globalization.CultureInfo.InvariantCulture);
            int hr = Convert.ToInt32(time.Substring(0, 2));
            int min = Convert.ToInt32(time.Substring(3, 2));
            String res = IcomBackEnd.Set_Clock(hr, min);
            // Stopping the timer makes each start of the timer send the clock only once.
            clockTimer.Stop();
            return;

        }

    }
}
