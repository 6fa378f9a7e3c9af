/*
 * Handles the form's gain trackbar and IQ-output checkboxes by writing their values into the
 * application's saved settings, and disposes the form's components. The gain handler negates the
 * trackbar value and may forward it to the plot. It then stores the value in one shared setting,
 * or in a per-band setting picked by comparing the plot's current band with looked-up strings.
 */
#pragma warning disable RS1035
#pragma warning disable RS1024
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class BandSettingsForm : Form
    {
        /// <summary>
        /// Every gain stored or sent here is the trackbar value negated, so a trackbar at 25
        /// becomes -25.
        /// </summary>
        private void OnGainChanged(object sender, EventArgs e)
        {
            if (plot.ShowLegend)
            {
                // When the plot shows its legend, the gain is sent before any band lookup,
                // whatever the band.
                plot.SendGain((gainTrackBar.Value * -1));
            }

            // BandName is refreshed from the plot before the comparisons, so the per-band setting
            // written matches the band the plot reports now.
            BandName = plot.CurrentBand;
            // When the scope setting equals this looked-up string, one shared gain setting is
            // written and no per-band setting changes.
            if (WelveTor.Properties.Settings.Default.K3Scope == StringTable.GetString(45954))
            {
                WelveTor.Properties.Settings.Default.SDRPlayGain = (gainTrackBar.Value * -1);
                WelveTor.Properties.Settings.Default.Save();
            }
            else
            {
                // Each branch compares against a different looked-up string and writes one
                // per-band setting; if none matches, no gain setting changes, though the save at
                // the end still runs.
                if (this.BandName == StringTable.GetString(48281))
                {
                    WelveTor.Properties.Settings.Default.SdrPlayGain160 = (gainTrackBar.Value * -1);
                    WelveTor.Properties.Settings.Default.Save();
                    // Only this branch and the next forward the gain to the plot outside the
                    // legend check.
                    plot.SendGain((gainTrackBar.Value * -1));
                }
                else if (this.BandName == StringTable.GetString(48290))
                {
                    WelveTor.Properties.Settings.Default.SdrPlayGain80 = (gainTrackBar.Value * -1);
                    plot.SendGain((gainTrackBar.Value * -1));
                }
                else if (this.BandName == StringTable.GetString(48299))
                {
                    WelveTor.Properties.Settings.Default.SdrPlayGain60 = (gainTrackBar.Value * -1);
                }
                else if (this.BandName == StringTable.GetString(48308))
                {
                    WelveTor.Properties.Settings.Default.SdrPlayGain40 = (gainTrackBar.Value * -1);
                }
                else if (this.BandName == StringTable.GetString(48317))
                {
                    WelveTor.Properties.Settings.Default.SdrPlayGain30 = (gainTrackBar.Value * -1);
                }
                else if (this.BandName == StringTable.GetString(48326))
                {
                    WelveTor.Properties.Settings.Default.SdrPlayGain20 = (gainTrackBar.Value * -1);
                }
                else if (this.BandName == StringTable.GetString(48335))
                {
                    WelveTor.Properties.Settings.Default.SdrPlayGain17 = (gainTrackBar.Value * -1);
                }
                else if (this.BandName == StringTable.GetString(48344))
                {
                    WelveTor.Properties.Settings.Default.SdrPlayGain15 = (gainTrackBar.Value * -1);
                }
                else if (this.BandName == StringTable.GetString(48353))
                {
                    WelveTor.Properties.Settings.Default.SdrPlayGain12 = (gainTrackBar.Value * -1);
                }
                else if (this.BandName == StringTable.GetString(48362))
                {
                    WelveTor.Properties.Settings.Default.SdrPlayGain10 = (gainTrackBar.Value * -1);
                }
                else if (this.BandName == StringTable.GetString(48371))
                {
                    WelveTor.Properties.Settings.Default.SdrPlayGain6 = (gainTrackBar.Value * -1);
                }
            }
            // This save persists whichever value was set above, since all branches but two store
            // their value without saving.
            WelveTor.Properties.Settings.Default.Save();
        }

        private void OnIqOutCheckedChanged(object sender, EventArgs e)
        {
            // The setting mirrors the checkbox state and is saved on every call.
            if (IqOutCheckBox.Checked == true)
            {
                WelveTor.Properties.Settings.Default.IqOutEnable = true;
            }
            else
            {
                WelveTor.Properties.Settings.Default.IqOutEnable = false;
            }
            WelveTor.Properties.Settings.Default.Save();

        }

        private void OnSecondIqOutCheckedChanged(object sender, EventArgs e)
        {
            // Both checkbox handlers write the same IqOutEnable setting, so the checkbox whose
            // handler ran last decides the stored value.
            if (SecondIqOutCheckBox.Checked == true)
            {
                WelveTor.Properties.Settings.Default.IqOutEnable = true;
            }
            else
            {
                WelveTor.Properties.Settings.Default.IqOutEnable = false;
            }
            WelveTor.Properties.Settings.Default.Save();

        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only when disposing is true and a container exists; the base
            // class disposal runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
