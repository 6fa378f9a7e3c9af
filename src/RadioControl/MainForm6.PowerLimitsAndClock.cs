/*
 * Startup helpers for the radio panel form. They turn saved per-band power-limit percentages into
 * scaled values, and reopen the scope window if the settings say it was open. They also trigger
 * the update menu item when automatic checks are enabled, and send the local time and date to the
 * device. Each reads WelveTor settings directly. The clock method is a System.Timers handler that
 * stops clockTimer after it sends.
 */
using System;
using System.Windows.Forms;
using System.Timers;

namespace RadioControl
{
    /// <summary>
    /// WelveTor radio control panel form.
    /// </summary>
    public partial class MainForm6 : Form, IDocumentModel
    {

        // Fields fed from WelveTor.Properties.Settings.Default power-limit strings.

        /// <summary>
        /// Converts Properties.Settings.Default power-limit percent strings to scaled internal values.
        /// </summary>
        private void LoadPowerLimits()
        {
            bandPowerLimit01 = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit160);
            // Each percent is scaled to a 0–256 range and 0.5 is added. For example, 50 gives 0.5
            // × 256 + 0.5 = 128.5, 100 gives 256.5 and 0 gives 0.5. The same conversion repeats
            // for all fifteen fields.
            bandPowerLimit01 = bandPowerLimit01 * 0.01 * 256 + 0.5;
            bandPowerLimit02 = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit80);
            bandPowerLimit02 = bandPowerLimit02 * 0.01 * 256 + 0.5;
            bandPowerLimit03 = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit60);
            bandPowerLimit03 = bandPowerLimit03 * 0.01 * 256 + 0.5;
            bandPowerLimit04 = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit40);
            bandPowerLimit04 = bandPowerLimit04 * 0.01 * 256 + 0.5;
            bandPowerLimit05 = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit30);
            bandPowerLimit05 = bandPowerLimit05 * 0.01 * 256 + 0.5;
            bandPowerLimit06 = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit20);
            bandPowerLimit06 = bandPowerLimit06 * 0.01 * 256 + 0.5;
            bandPowerLimit07 = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit17);
            bandPowerLimit07 = bandPowerLimit07 * 0.01 * 256 + 0.5;
            bandPowerLimit08 = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit15);
            bandPowerLimit08 = bandPowerLimit08 * 0.01 * 256 + 0.5;
            bandPowerLimit09 = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit12);
            bandPowerLimit09 = bandPowerLimit09 * 0.01 * 256 + 0.5;
            bandPowerLimit10 = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit10);
            bandPowerLimit10 = bandPowerLimit10 * 0.01 * 256 + 0.5;
            bandPowerLimit11 = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit6);
            bandPowerLimit11 = bandPowerLimit11 * 0.01 * 256 + 0.5;
            bandPowerLimit12 = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit4);
            bandPowerLimit12 = bandPowerLimit12 * 0.01 * 256 + 0.5;
            bandPowerLimit13 = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit2);
            bandPowerLimit13 = bandPowerLimit13 * 0.01 * 256 + 0.5;
            bandPowerLimit14 = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit70);
            bandPowerLimit14 = bandPowerLimit14 * 0.01 * 256 + 0.5;
            bandPowerLimit15 = Convert.ToDouble(WelveTor.Properties.Settings.Default.PowerLimit23);
            bandPowerLimit15 = bandPowerLimit15 * 0.01 * 256 + 0.5;
        }

        /// <summary>
        /// Opens the KX3/scope window if it was open when the app last closed.
        /// </summary>
        public void OpenScopeIfEnabled()
        {
            if ( WelveTor.Properties.Settings.Default.KX3ScopeOpen )
            {
                string scopeSamplingRate = Convert.ToString( WelveTor.Properties.Settings.Default.KX3ScopeSamplingRate );

                // The menu check mark is set before the window opens, so the menu matches the
                // restored state.
                scopeMenuItem.Checked = true;

                // The new window receives this form as its constructor argument, and scopeForm
                // keeps the reference.
                scopeForm = new MainForm7( this );

                scopeForm.Show();
            }
        }

        /// <summary>
        /// Simulates the update menu click when AutoUpdateCheck is enabled.
        /// </summary>
        private void CheckForUpdates()
        {
            string message = "";

            // Any exception from reading the setting or from the click handler is discarded, so a
            // failed update check never reaches the caller.
            try
            {
                if ( WelveTor.Properties.Settings.Default.AutoUpdateCheck )
                {
                    // isPowerOn is set before the click is raised, so code that reads it during
                    // the click sees true.
                    isPowerOn = true;

                    updateMenuItem.PerformClick();
                }
            }
            catch ( Exception )
            {
            }
        }

        /// <summary>
        /// Reads the local time and date and passes them to the device commands.
        /// </summary>
        private void OnClockTick(
            object sender, ElapsedEventArgs e )
        {
            string timeText;
            string dateText;
            int hour;
            int minute;
            string result;
            int year;
            int month;
            int day;

            DateTime now = DateTime.Now;

            // Both texts are formatted with the invariant culture, so the digit positions parsed
            // below do not vary with the user's regional settings.
            timeText = now.ToString( StringTable.Get( 46595 ), System.Globalization.CultureInfo.InvariantCulture );
            now = DateTime.Now;
            dateText = now.ToString( StringTable.Get( 46620 ), System.Globalization.CultureInfo.InvariantCulture );

            // The offsets require the time text to hold a two-digit hour at positions 0–1 and
            // minutes at 3–4. For example, characters "09" and "30" there give hour 9 and minute
            // 30. A shorter or non-numeric text throws.
            hour = System.Convert.ToInt32( timeText.Substring( 
                0, 2 ) );
            minute = System.Convert.ToInt32( timeText.Substring( 
                3, 2 ) );

            // The time is written before the date is parsed, so a later date parse failure still
            // leaves the time sent.
            result = DeviceCommands.WritePairValues( 
                hour, minute );

            // The year comes from positions 0–3, the month from 5–6 and the day from 8–9, so the
            // date format must place its digits exactly there.
            year = System.Convert.ToInt32( dateText.Substring( 
                0, 4 ) );
            month = System.Convert.ToInt32( dateText.Substring( 
                5, 2 ) );
            day = System.Convert.ToInt32( dateText.Substring( 
                8, 2 ) );

            result = DeviceCommands.WriteTripleValues( 
                year, month, day );

            // Stopping the timer makes the sync run once per start. If any parse above throws,
            // this line is not reached and the timer is not stopped.
            clockTimer.Stop();
        }
    }
}
