/*
 * Cycles buttonFilterReset through a sequence of states, applies skin colors to the form's
 * controls, and handles seven meter menu items. OnStateButtonClick keeps no separate state field.
 * It reads the button's current text, writes the next text, sets filterLocked and the debug mode,
 * and in some modes also sends a WriteMode2 command. LoadSkinColors loads three palettes in turn,
 * then tints buttons for particular values of currentMode. Every SelectMeter handler first calls
 * UncheckAllMeters, then checks its own item, saves the choice to settings and brings a panel
 * forward unless isFlagFifteen is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace RadioControl
{
    public partial class MainForm6 : Form, IDocumentModel
    {
        private void OnStateButtonClick(object sender, EventArgs e)
        {
            // The button text is the only record of the state. A text that matches no branch
            // leaves the button, filterLocked and the device untouched.
            string state = buttonFilterReset.Text;
            // restrictedMode is true when currentMode equals any of three table entries. Entries
            // 42260 and 38262 also select the second block in LoadSkinColors.
            bool restrictedMode = currentMode == StringTable.Get(20791)
                || currentMode == StringTable.Get(42260)
                || currentMode == StringTable.Get(38262);
            // Mode commands are sent only when restrictedMode is true, alternateMode is false and
            // Mode matches one of two entries. In every other case the shorter cycle in the else
            // branch runs.
            bool sendModeCommands = restrictedMode && !alternateMode
                && (Mode == StringTable.Get(8370) || Mode == StringTable.Get(21357));

            // This path is a five-step cycle: 44153 → 21238 → 21229 → 48453 → 48466 → 44153.
            if (sendModeCommands)
            {
                // In the first two steps, the new button text itself goes to WriteMode2,
                // filterLocked stays false and debug mode is off.
                if (state == StringTable.Get(44153))
                {
                    buttonFilterReset.Text = StringTable.Get(21238);
                    DeviceCommands.WriteMode2(StringTable.Get(21238));
                    buttonFilterReset.ForeColor = activeColor;
                    buttonFilterReset.FlatStyle = FlatStyle.Standard;
                    filterLocked = false;
                    DeviceCommands.SetDebugMode(false);
                }
                else if (state == StringTable.Get(21238))
                {
                    buttonFilterReset.Text = StringTable.Get(21229);
                    DeviceCommands.WriteMode2(StringTable.Get(21229));
                    buttonFilterReset.ForeColor = activeColor;
                    buttonFilterReset.FlatStyle = FlatStyle.Standard;
                    filterLocked = false;
                    DeviceCommands.SetDebugMode(false);
                }
                else if (state == StringTable.Get(21229))
                {
                    // From this step on, WriteMode2 receives entry 24209 instead of the button
                    // text, footerText is set, filterLocked becomes true and debug mode is
                    // enabled.
                    buttonFilterReset.Text = StringTable.Get(48453);
                    DeviceCommands.WriteMode2(StringTable.Get(24209));
                    footerText = StringTable.Get(48446);
                    filterLocked = true;
                    DeviceCommands.SetDebugMode(true);
                    buttonFilterReset.ForeColor = activeColor;
                    buttonFilterReset.FlatStyle = FlatStyle.Standard;
                }
                else if (state == StringTable.Get(48453))
                {
                    // Same pattern as the step above, but with a different footerText, so the two
                    // locked steps differ only in label and footer.
                    buttonFilterReset.Text = StringTable.Get(48466);
                    DeviceCommands.WriteMode2(StringTable.Get(24209));
                    footerText = StringTable.Get(48262);
                    filterLocked = true;
                    DeviceCommands.SetDebugMode(true);
                    buttonFilterReset.ForeColor = activeColor;
                    buttonFilterReset.FlatStyle = FlatStyle.Standard;
                }
                else if (state == StringTable.Get(48466))
                {
                    // The final step returns the button to its starting text and sends 24209
                    // again. It unlocks, turns debug off, and restores inactiveColor with Popup
                    // style so the button looks idle.
                    buttonFilterReset.Text = StringTable.Get(44153);
                    DeviceCommands.WriteMode2(StringTable.Get(24209));
                    filterLocked = false;
                    DeviceCommands.SetDebugMode(false);
                    buttonFilterReset.ForeColor = inactiveColor;
                    buttonFilterReset.FlatStyle = FlatStyle.Popup;
                }
            }
            else
            {
                // Without mode commands the cycle has three steps, 44153 → 48453 → 48466 → 44153,
                // and nothing is written with WriteMode2. A text left over from the five-step
                // cycle, such as 21238, matches no branch here, so clicks do nothing until the
                // mode conditions change back.
                if (state == StringTable.Get(44153))
                {
                    buttonFilterReset.ForeColor = activeColor;
                    buttonFilterReset.FlatStyle = FlatStyle.Standard;
                    buttonFilterReset.Text = StringTable.Get(48453);
                    footerText = StringTable.Get(48446);
                    filterLocked = true;
                    DeviceCommands.SetDebugMode(true);
                }
                else if (state == StringTable.Get(48453))
                {
                    // Color and style are not set here; they carry over from the previous step.
                    buttonFilterReset.Text = StringTable.Get(48466);
                    footerText = StringTable.Get(48262);
                    filterLocked = true;
                    DeviceCommands.SetDebugMode(true);
                }
                else if (state == StringTable.Get(48466))
                {
                    buttonFilterReset.Text = StringTable.Get(44153);
                    buttonFilterReset.ForeColor = inactiveColor;
                    buttonFilterReset.FlatStyle = FlatStyle.Popup;
                    filterLocked = false;
                    DeviceCommands.SetDebugMode(false);
                }
            }
        }

        /// <summary>
        /// Shows the what's-new content first, passing the session's ShowOnStartup value, and then
        /// loads the colors.
        /// </summary>
        private void LoadSkinColors(object sender, EventArgs e)
        {
            WhatsNewHelper.ShowWhatsNew(this, sessionHost.ShowOnStartup);
            // The array allocated here is replaced by LoadSkin's return value. Indices 0 to 3 are
            // read, so LoadSkin must return at least four colors: active, inactive, DisplayBox
            // text and frequencyTextBox text.
            Color[] cZ = new Color[4];
            cZ = ColorPalette.LoadSkin(mainSkin);
            activeColor = cZ[0];
            inactiveColor = cZ[1];
            DisplayBox.ForeColor = cZ[2];
            frequencyTextBox.ForeColor = cZ[3];
            // Each load writes to the same four targets. The values that remain after these three
            // loads are the ones from altSkin, the last one loaded.
            cZ = ColorPalette.LoadSkin(overlayPanel);
            activeColor = cZ[0];
            inactiveColor = cZ[1];
            DisplayBox.ForeColor = cZ[2];
            frequencyTextBox.ForeColor = cZ[3];
            cZ = ColorPalette.LoadSkin(altSkin);
            activeColor = cZ[0];
            inactiveColor = cZ[1];
            DisplayBox.ForeColor = cZ[2];
            frequencyTextBox.ForeColor = cZ[3];

            // Runs after the palette loads so the step-one button takes the final activeColor.
            stepOneButton.ForeColor = activeColor;
            // For these two modes, the antenna and dual-watch buttons turn black under one skin
            // setting and dark gray under any other. vfoBButton is drawn as active in both cases.
            if (currentMode == StringTable.Get(38378) || currentMode == StringTable.Get(38393))
            {
                if (WelveTor.Properties.Settings.Default.Skin == StringTable.Get(53063))
                {
                    antennaButton.ForeColor = Color.Black;
                    dualWatchButton.ForeColor = Color.Black;
                }
                else
                {
                    antennaButton.ForeColor = Color.DarkGray;
                    dualWatchButton.ForeColor = Color.DarkGray;
                }
                vfoBButton.ForeColor = activeColor;
                vfoBButton.FlatStyle = FlatStyle.Standard;
            }

            // This check is separate from the one above, so both blocks could run if the table
            // entries overlapped. In the black branch buttonSendCw is not recolored; in the
            // dark-gray branch it is.
            if (currentMode == StringTable.Get(42260) || currentMode == StringTable.Get(38262))
            {
                if (WelveTor.Properties.Settings.Default.Skin == StringTable.Get(53063))
                {
                    antennaButton.ForeColor = Color.Black;
                    dualWatchButton.ForeColor = Color.Black;
                    ipButton.ForeColor = Color.Black;
                    buttonSplit.ForeColor = Color.Black;
                }
                else
                {
                    antennaButton.ForeColor = Color.DarkGray;
                    dualWatchButton.ForeColor = Color.DarkGray;
                    ipButton.ForeColor = Color.DarkGray;
                    buttonSendCw.ForeColor = Color.DarkGray;
                    buttonSplit.ForeColor = Color.DarkGray;
                }
            }
        }

        /// <summary>
        /// Clears all seven meter menu items, so after any SelectMeter handler runs, exactly one of
        /// them is checked.
        /// </summary>
        private void UncheckAllMeters()
        {
            menuMain.Checked = false;
            menuCw.Checked = false;
            menuScan.Checked = false;
            menuMemories.Checked = false;
            menuAudio.Checked = false;
            menuFilter.Checked = false;
            menuScanMode.Checked = false;
        }

        /// <summary>
        /// All seven handlers follow the same pattern. The same table entry goes into activeMenuKey
        /// and the saved ActiveMainMeter setting.
        /// </summary>
        private void SelectMeterOne(object sender, EventArgs e)
        {
            UncheckAllMeters();
            menuMain.Checked = true;
            activeMenuKey = StringTable.Get(44767);
            WelveTor.Properties.Settings.Default.ActiveMainMeter = StringTable.Get(44767);
            // Settings are saved on every selection, so the chosen meter persists without waiting
            // for the form to close.
            WelveTor.Properties.Settings.Default.Save();
            // When isFlagFifteen is set, the check mark and saved setting still change but the
            // visible panel stays as it was.
            if (!isFlagFifteen)
            {
                modePanel.BringToFront();
            }
        }

        /// <summary>
        /// Pairs menuCw with gainPanel.
        /// </summary>
        private void SelectMeterTwo(object sender, EventArgs e)
        {
            UncheckAllMeters();
            menuCw.Checked = true;
            activeMenuKey = StringTable.Get(44780);
            WelveTor.Properties.Settings.Default.ActiveMainMeter = StringTable.Get(44780);
            WelveTor.Properties.Settings.Default.Save();
            if (!isFlagFifteen)
            {
                gainPanel.BringToFront();
            }
        }

        /// <summary>
        /// Pairs menuScan with panelSetup.
        /// </summary>
        private void SelectMeterThree(object sender, EventArgs e)
        {
            UncheckAllMeters();
            menuScan.Checked = true;
            activeMenuKey = StringTable.Get(44732);
            WelveTor.Properties.Settings.Default.ActiveMainMeter = StringTable.Get(44732);
            WelveTor.Properties.Settings.Default.Save();
            if (!isFlagFifteen)
            {
                panelSetup.BringToFront();
            }
        }

        /// <summary>
        /// Pairs menuMemories with agcPanel.
        /// </summary>
        private void SelectMeterFour(object sender, EventArgs e)
        {
            UncheckAllMeters();
            menuMemories.Checked = true;
            activeMenuKey = StringTable.Get(44746);
            WelveTor.Properties.Settings.Default.ActiveMainMeter = StringTable.Get(44746);
            WelveTor.Properties.Settings.Default.Save();
            if (!isFlagFifteen)
            {
                agcPanel.BringToFront();
            }
        }

        /// <summary>
        /// Pairs menuAudio with audioPanel.
        /// </summary>
        private void SelectMeterFive(object sender, EventArgs e)
        {
            UncheckAllMeters();
            menuAudio.Checked = true;
            activeMenuKey = StringTable.Get(44753);
            WelveTor.Properties.Settings.Default.ActiveMainMeter = StringTable.Get(44753);
            WelveTor.Properties.Settings.Default.Save();
            if (!isFlagFifteen)
            {
                audioPanel.BringToFront();
            }
        }

        /// <summary>
        /// Pairs menuFilter with cwPanel.
        /// </summary>
        private void SelectMeterSix(object sender, EventArgs e)
        {
            UncheckAllMeters();
            menuFilter.Checked = true;
            activeMenuKey = StringTable.Get(44762);
            WelveTor.Properties.Settings.Default.ActiveMainMeter = StringTable.Get(44762);
            WelveTor.Properties.Settings.Default.Save();
            if (!isFlagFifteen)
            {
                cwPanel.BringToFront();
            }
        }

        /// <summary>
        /// Pairs menuScanMode with notchPanel; it is the last of the seven items cleared by
        /// UncheckAllMeters.
        /// </summary>
        private void SelectMeterSeven(object sender, EventArgs e)
        {
            UncheckAllMeters();
            menuScanMode.Checked = true;
            activeMenuKey = StringTable.Get(44739);
            WelveTor.Properties.Settings.Default.ActiveMainMeter = StringTable.Get(44739);
            WelveTor.Properties.Settings.Default.Save();
            if (!isFlagFifteen)
            {
                notchPanel.BringToFront();
            }
        }
    }
}
