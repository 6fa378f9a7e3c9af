/*
 * Switches the radio between amateur bands and keeps one memory slot per band. Each band button
 * handler highlights its button and picks a target frequency. It then calls SaveBandMemory, which
 * files the current VFO A frequency, mode, data mode and filter into the slot of the band
 * containing that frequency, and finally sends frequency and mode/filter through DeviceCommands. A
 * per-band resetPending flag makes a handler fetch a start frequency once instead of using the
 * stored slot: most handlers get it from WriteBandStack, while the 60 m handler takes a channel
 * from application settings. UpdateVfoLabels rearranges five VFO labels depending on activeVFO,
 * moving onto the UI thread when needed.
 */
using System;
using Newtonsoft.Json;
using Microsoft.Data.Sqlite;
using System.Timers;
using System.Speech.Synthesis;

using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IDocumentModel
    {
        /// <summary>
        /// Runs only while isPolling is true, and the layout is chosen from the activeVFO field;
        /// vfoName is only carried along when the call is re-sent through Invoke.
        /// </summary>
        void UpdateVfoLabels(String vfoName)
        {
            if (isPolling == true)
            {
                // Invoke re-runs this method on the thread that owns the form and blocks until it
                // finishes, because control properties must be set from that thread.
                if (this.InvokeRequired)
                    this.Invoke((Delegate)new Action<String>(UpdateVfoLabels),
                        new Object[] { vfoName });
                else
                {
                    // Both layouts set the same five labels, each with its own text and a fixed
                    // Left offset in pixels; only vfoLabel5 keeps the same position, 76, in both.
                    if (activeVFO == StringTable.Get(21226))
                    {
                        vfoLabel1.Text = StringTable.Get(48861);
                        vfoLabel1.Left = 185;
                        vfoLabel2.Text = StringTable.Get(48880);
                        vfoLabel2.Left = 59;
                        vfoLabel3.Text = StringTable.Get(48897);
                        vfoLabel3.Left = 142;
                        vfoLabel4.Text = StringTable.Get(48918);
                        vfoLabel4.Left = 195;
                        vfoLabel5.Text = StringTable.Get(45923);
                        vfoLabel5.Left = 76;
                    }
                    else
                    {
                        vfoLabel1.Text = StringTable.Get(18314);
                        vfoLabel1.Left = 199;
                        vfoLabel2.Text = StringTable.Get(48945);
                        vfoLabel2.Left = 76;
                        vfoLabel3.Text = StringTable.Get(7196);
                        vfoLabel3.Left = 160;
                        vfoLabel4.Text = StringTable.Get(48950);
                        vfoLabel4.Left = 215;
                        vfoLabel5.Text = StringTable.Get(45912);
                        vfoLabel5.Left = 76;
                    }
                }
            }
        }

        public void ShowStatus(String text)
        {
        }

        /// <summary>
        /// Files VFO A's frequency, Mode, dataModeMode and dataModeFilter into one band slot. That
        /// band's reset flag is cleared only when bandMemoryEnabled is true. VFO A is read even
        /// when the other VFO is active.
        /// </summary>
        void SaveBandMemory()
        {
            double frequency = System.Convert.ToDouble(vfoAFrequency);

            // Ranges are tested in ascending order, so a frequency matches at most one branch.
            // Everything below 3.5 MHz, including 0, lands in the 160 m slot. Frequencies between
            // 70.5 MHz and 144 MHz, between 146 MHz and 430 MHz, and at 1295 MHz or above match no
            // branch and store nothing.
            if (frequency < 3500000)
            {
                frequency160m = vfoAFrequency;
                mode160m = Mode;
                dataMode160m = dataModeMode;
                filter160m = dataModeFilter;
                if (bandMemoryEnabled == true)
                    resetPending160m = false;
            }
            else if ((frequency >= 3500000) && (frequency < 5260000))
            {
                frequency80m = vfoAFrequency;
                mode80m = Mode;
                dataMode80m = dataModeMode;
                filter80m = dataModeFilter;
                if (bandMemoryEnabled == true)
                    resetPending80m = false;
            }
            else if ((frequency >= 5260000) && (frequency < 7000000))
            {
                frequency60m = vfoAFrequency;
                mode60m = Mode;
                dataMode60m = dataModeMode;
                filter60m = dataModeFilter;
                if (bandMemoryEnabled == true)
                    resetPending60m = false;
            }
            else if ((frequency >= 7000000) && (frequency < 9999999))
            {
                frequency40m = vfoAFrequency;
                mode40m = Mode;
                dataMode40m = dataModeMode;
                filter40m = dataModeFilter;
                if (bandMemoryEnabled == true)
                    resetPending40m = false;

            }
            else if ((frequency >= 10000000) && (frequency < 14000000))
            {
                frequency30m = vfoAFrequency;
                mode30m = Mode;
                dataMode30m = dataModeMode;
                filter30m = dataModeFilter;
                if (bandMemoryEnabled == true)
                    resetPending30m = false;
            }
            else if ((frequency >= 14000000) && (frequency < 18068000))
            {
                frequency20m = vfoAFrequency;
                mode20m = Mode;
                dataMode20m = dataModeMode;
                filter20m = dataModeFilter;
                if (bandMemoryEnabled == true)
                    resetPending20m = false;
            }
            else if ((frequency >= 18068000) && (frequency < 21000000))
            {
                frequency17m = vfoAFrequency;
                mode17m = Mode;
                dataMode17m = dataModeMode;
                filter17m = dataModeFilter;
                if (bandMemoryEnabled == true)
                    resetPending17m = false;
            }
            else if ((frequency >= 21000000) && (frequency < 24890000))
            {
                frequency15m = vfoAFrequency;
                mode15m = Mode;
                dataMode15m = dataModeMode;
                filter15m = dataModeFilter;
                if (bandMemoryEnabled == true)
                    resetPending15m = false;
            }
            else if ((frequency >= 24890000) && (frequency < 28000000))
            {
                frequency12m = vfoAFrequency;
                mode12m = Mode;
                dataMode12m = dataModeMode;
                filter12m = dataModeFilter;
                if (bandMemoryEnabled == true)
                    resetPending12m = false;
            }

            else if ((frequency >= 28000000) && (frequency < 50000000))
            {
                frequency10m = vfoAFrequency;
                mode10m = Mode;
                dataMode10m = dataModeMode;
                filter10m = dataModeFilter;
                if (bandMemoryEnabled == true)
                    resetPending10m = false;
            }
            else if ((frequency >= 50000000) && (frequency < 70000000))
            {
                frequency6m = vfoAFrequency;
                mode6m = Mode;
                dataMode6m = dataModeMode;
                filter6m = dataModeFilter;
                if (bandMemoryEnabled == true)
                    resetPending6m = false;
            }
            else if ((frequency >= 70000000) && (frequency <= 70500000))
            {
                frequency4m = vfoAFrequency;
                mode4m = Mode;
                dataMode4m = dataModeMode;
                filter4m = dataModeFilter;
                if (bandMemoryEnabled == true)
                    resetPending4m = false;
            }
            else if ((frequency >= 144000000) && (frequency <= 146000000))
            {
                frequency2m = vfoAFrequency;
                mode2m = Mode;
                dataMode2m = dataModeMode;
                filter2m = dataModeFilter;
                if (bandMemoryEnabled == true)
                    resetPending2m = false;
            }
            else if ((frequency >= 430000000) && (frequency < 1240000000))
            {
                frequency70cm = vfoAFrequency;
                mode70cm = Mode;
                dataMode70cm = dataModeMode;
                filter70cm = dataModeFilter;
                if (bandMemoryEnabled == true)
                    resetPending70cm = false;
            }
            else if ((frequency >= 1240000000) && (frequency < 1295000000))
            {
                frequency23cm = vfoAFrequency;
                mode23cm = Mode;
                dataMode23cm = dataModeMode;
                filter23cm = dataModeFilter;
                if (bandMemoryEnabled == true)
                    resetPending23cm = false;
            }
        }

        /// <summary>
        /// Does nothing while currentMode equals StringTable.Get(20791). Otherwise the target
        /// frequency is fixed before SaveBandMemory runs, so saving the band being left cannot
        /// change where this click tunes.
        /// </summary>
        void OnBand160mClick(System.Object sender, System.EventArgs e)
        {
            if (currentMode != StringTable.Get(20791))
            {
                // Clearing every band button first leaves only this button highlighted after the
                // click.
                ResetBandButtonStyles();
                band160mButton.ForeColor = activeColor;
                band160mButton.FlatStyle = FlatStyle.Standard;
                UpdateLabelTexts();
                String newFrequency;

                // When a reset is pending, the band's starting frequency is read through
                // DeviceCommands.WriteBandStack instead of memory, and the flag is cleared so
                // this happens only once.
                if (resetPending160m == true)
                {
                    newFrequency = DeviceCommands.WriteBandStack(StringTable.Get(18393), 1);
                    resetPending160m = false;
                }
                else
                    newFrequency = frequency160m;
                // mode160m, dataMode160m and filter160m are read after this save. So clicking 160
                // m while VFO A is already in the 160 m range sends the current Mode, not the one
                // stored before the click.
                SaveBandMemory();
                // The frequency goes out through WriteCounterValue for the VFO named by
                // StringTable.Get(21223), and through WriteVfoBFrequency for the other VFO. The mode
                // settings are sent afterwards, with the matching VFO name.
                if (activeVFO == StringTable.Get(21223))
                {
                    String newMHzFrequency = DeviceCommands.WriteCounterValue(newFrequency);
                    String response = DeviceCommands.WriteModeFilter(StringTable.Get(21223), mode160m, dataMode160m, filter160m);
                }
                else
                {
                    DeviceCommands.WriteVfoBFrequency(newFrequency);
                    String response = DeviceCommands.WriteModeFilter(StringTable.Get(21226), mode160m, dataMode160m, filter160m);
                }
            }
        }

        /// <summary>
        /// Same sequence as the 160 m handler, using the 80 m slot, its reset flag and its own
        /// WriteBandStack key.
        /// </summary>
        void OnBand80mClick(System.Object sender, System.EventArgs e)
        {
            if (currentMode != StringTable.Get(20791))
            {
                ResetBandButtonStyles();
                band80mButton.ForeColor = activeColor;
                band80mButton.FlatStyle = FlatStyle.Standard;
                UpdateLabelTexts();
                String newFrequency;
                // Example: with resetPending80m true, the first click tunes to what WriteBandStack
                // returns and drops the flag to false, so a second click recalls frequency80m
                // instead.
                if (resetPending80m == true)
                {
                    newFrequency = DeviceCommands.WriteBandStack(StringTable.Get(18400), 1);
                    resetPending80m = false;
                }
                else
                    newFrequency = frequency80m;
                SaveBandMemory();
                if (activeVFO == StringTable.Get(21223))
                {
                    String newMHzFrequency = DeviceCommands.WriteCounterValue(newFrequency);
                    String response = DeviceCommands.WriteModeFilter(StringTable.Get(21223), mode80m, dataMode80m, filter80m);
                }
                else
                {
                    String frequencyResponse = DeviceCommands.WriteVfoBFrequency(newFrequency);
                    String modeResponse = DeviceCommands.WriteModeFilter(StringTable.Get(21226), mode80m, dataMode80m, filter80m);
                }
            }
        }

        /// <summary>
        /// Unlike the other handlers, this one saves the current band before checking
        /// resetPending60m. On both paths it tunes the VFO named by StringTable.Get(21223) through
        /// WriteCounterValue, whatever activeVFO holds.
        /// </summary>
        void OnBand60mClick(System.Object sender, System.EventArgs e)
        {
            if (currentMode != StringTable.Get(20791))
            {
                ResetBandButtonStyles();
                band60mButton.ForeColor = activeColor;
                band60mButton.FlatStyle = FlatStyle.Standard;
                UpdateLabelTexts();
                SaveBandMemory();
                if (resetPending60m == true)
                {
                    // The flag is cleared before the channel is checked. A Default60MChannel
                    // outside 1 to 10 therefore sends nothing on this click, and the next click
                    // falls back to frequency60m.
                    resetPending60m = false;
                    String newFrequency;

                    // Each channel number selects the matching NewChannel setting, converted to a
                    // string. Channels 1 to 5 send the mode StringTable.Get(7439), and 6 to 10
                    // send StringTable.Get(7230); the stored mode60m is not used on this path.
                    // Example: Default60MChannel 7 sends NewChannel7 with StringTable.Get(7230).
                    if (WelveTor.Properties.Settings.Default.Default60MChannel == 1)
                    {
                        newFrequency = System.Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel1);
                        String newMHzFrequency = DeviceCommands.WriteCounterValue(newFrequency);
                        String response = DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7439), dataMode60m, filter60m);
                    }
                    else if (WelveTor.Properties.Settings.Default.Default60MChannel == 2)
                    {
                        newFrequency = System.Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel2);
                        String newMHzFrequency = DeviceCommands.WriteCounterValue(newFrequency);
                        String response = DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7439), dataMode60m, filter60m);
                    }
                    else if (WelveTor.Properties.Settings.Default.Default60MChannel == 3)
                    {
                        newFrequency = System.Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel3);
                        String newMHzFrequency = DeviceCommands.WriteCounterValue(newFrequency);
                        String response = DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7439), dataMode60m, filter60m);
                    }
                    else if (WelveTor.Properties.Settings.Default.Default60MChannel == 4)
                    {
                        newFrequency = System.Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel4);
                        String newMHzFrequency = DeviceCommands.WriteCounterValue(newFrequency);
                        String response = DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7439), dataMode60m, filter60m);
                    }
                    else if (WelveTor.Properties.Settings.Default.Default60MChannel == 5)
                    {
                        newFrequency = System.Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel5);
                        String newMHzFrequency = DeviceCommands.WriteCounterValue(newFrequency);
                        String response = DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7439), dataMode60m, filter60m);
                    }
                    else if (WelveTor.Properties.Settings.Default.Default60MChannel == 6)
                    {
                        newFrequency = System.Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel6);
                        String newMHzFrequency = DeviceCommands.WriteCounterValue(newFrequency);
                        String response = DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7230), dataMode60m, filter60m);
                    }
                    else if (WelveTor.Properties.Settings.Default.Default60MChannel == 7)
                    {
                        newFrequency = System.Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel7);
                        String newMHzFrequency = DeviceCommands.WriteCounterValue(newFrequency);
                        String response = DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7230), dataMode60m, filter60m);
                    }
                    else if (WelveTor.Properties.Settings.Default.Default60MChannel == 8)
                    {
                        newFrequency = System.Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel8);
                        String newMHzFrequency = DeviceCommands.WriteCounterValue(newFrequency);
                        String response = DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7230), dataMode60m, filter60m);
                    }
                    else if (WelveTor.Properties.Settings.Default.Default60MChannel == 9)
                    {
                        newFrequency = System.Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel9);
                        String newMHzFrequency = DeviceCommands.WriteCounterValue(newFrequency);
                        String response = DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7230), dataMode60m, filter60m);
                    }
                    else if (WelveTor.Properties.Settings.Default.Default60MChannel == 10)
                    {
                        newFrequency = System.Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel10);
                        String newMHzFrequency = DeviceCommands.WriteCounterValue(newFrequency);
                        String response = DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7230), dataMode60m, filter60m);
                    }
                }
                else
                {
                    // Without a pending reset, the stored 60 m slot is sent. Because the save
                    // above already ran, the slot holds the current VFO A values if VFO A was in
                    // the 60 m range.
                    String frequencyResponse = DeviceCommands.WriteCounterValue(frequency60m);
                    String response = DeviceCommands.WriteModeFilter(StringTable.Get(21223), mode60m, dataMode60m, filter60m);
                }
            }
        }

        /// <summary>
        /// This handler highlights band40mButton and recalls the 40 m memory
        /// slot. The default key is StringTable.Get(18410).
        /// </summary>
        void OnBand40mClick(System.Object sender, System.EventArgs e)
        {
            // Does nothing while currentMode equals StringTable.Get(20791); otherwise follows the
            // 160 m handler's order using the 40 m slot.
            if (currentMode != StringTable.Get(20791))
            {
                ResetBandButtonStyles();
                band40mButton.ForeColor = activeColor;
                band40mButton.FlatStyle = FlatStyle.Standard;
                UpdateLabelTexts();
                String newFrequency;
                // In SaveBandMemory the 40 m slot is filled from VFO A frequencies of 7 MHz up to
                // just under 10 MHz, so that is where frequency40m values come from.
                if (resetPending40m == true)
                {
                    newFrequency = DeviceCommands.WriteBandStack(StringTable.Get(18410), 1);
                    resetPending40m = false;
                }
                else
                    newFrequency = frequency40m;
                SaveBandMemory();
                if (activeVFO == StringTable.Get(21223))
                {
                    // Neither reply is kept on this path; the device writes are sent and the
                    // handler ends.
                    DeviceCommands.WriteCounterValue(newFrequency);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21223), mode40m, dataMode40m, filter40m);
                }
                else
                {
                    DeviceCommands.WriteVfoBFrequency(newFrequency);
                    String response = DeviceCommands.WriteModeFilter(StringTable.Get(21226), mode40m, dataMode40m, filter40m);
                }
            }
        }

        /// <summary>
        /// This handler highlights band30mButton and recalls the 30 m memory slot. The default key
        /// is StringTable.Get(18415).
        /// </summary>
        void OnBand30mClick(System.Object sender, System.EventArgs e)
        {
            // Same sequence as the 40 m handler with the 30 m slot; SaveBandMemory files
            // frequencies from 10 MHz up to just under 14 MHz here.
            if (currentMode != StringTable.Get(20791))
            {
                ResetBandButtonStyles();
                band30mButton.ForeColor = activeColor;
                band30mButton.FlatStyle = FlatStyle.Standard;
                UpdateLabelTexts();
                String newFrequency;

                if (resetPending30m == true)
                {
                    newFrequency = DeviceCommands.WriteBandStack(StringTable.Get(18415), 1);
                    resetPending30m = false;
                }
                else
                    newFrequency = frequency30m;
                // newFrequency was copied before this save overwrites the slot. Example:
                // frequency30m holds 10120000 and VFO A sits at 10136000. The click stores
                // 10136000 in frequency30m but tunes to 10120000, while mode30m, read afterwards,
                // is the current Mode.
                SaveBandMemory();
                // The mode/filter write always follows the frequency write and names the same VFO
                // the frequency went to.
                if (activeVFO == StringTable.Get(21223))
                {
                    String newMHzFrequency = DeviceCommands.WriteCounterValue(newFrequency);
                    String response = DeviceCommands.WriteModeFilter(StringTable.Get(21223), mode30m, dataMode30m, filter30m);
                }
                else
                {
                    String frequencyResponse = DeviceCommands.WriteVfoBFrequency(newFrequency);
                    String modeResponse = DeviceCommands.WriteModeFilter(StringTable.Get(21226), mode30m, dataMode30m, filter30m);
                }
            }
        }
    }
}
