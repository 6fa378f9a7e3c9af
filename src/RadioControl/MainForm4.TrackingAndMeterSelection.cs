/*
 * Handles three groups of form behaviour: a click handler that steps filterResetButton through a
 * cycle of states, a load-time handler that applies skin colours and opens the saved macro file,
 * and six menu handlers that pick the main meter. The button's own Text is the only record of
 * where the cycle stands, so each click compares it with StringTable values to choose the next
 * state. Each step also keeps isInitializing, labelConnection and DeviceCommands' debug mode in
 * line with that state. The activeColor and inactiveColor fields set during loading are the
 * colours the toggle paints onto the button. Every meter handler clears the shared check marks
 * through ClearMeterChecks2, checks its own item and saves the choice to user settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl {
    public partial class MainForm4 : Form, IDocumentModel {

        /// <summary>
        /// Advances filterResetButton one state per click. Call the Text values 44153 rest, 48453
        /// first-on and 48466 second-on. The usual cycle is rest to first-on to second-on and back
        /// to rest. If the Text matches none of the compared values, the click changes nothing.
        /// </summary>
        private void ToggleTrackingButton(object sender, EventArgs e) {
            // The else-if below tests the exact opposite of this condition, so exactly one of the
            // two outer branches runs on each click. This first branch never calls WriteMode2.
            if (currentMode != StringTable.Get(20791) &&
                currentMode != StringTable.Get(42260) &&
                currentMode != StringTable.Get(38262)) {
                // Plain three-state cycle. Both on states set isInitializing and debug mode to
                // true, and returning to rest sets both to false, so the flag and the device debug
                // setting always change together.
                if (filterResetButton.Text == StringTable.Get(44153)) {
                    // Only leaving rest switches the button to the active look. The second step
                    // keeps that look, and returning to rest restores the inactive colour with
                    // Popup style.
                    filterResetButton.ForeColor = activeColor;
                    filterResetButton.FlatStyle = FlatStyle.Standard;
                    filterResetButton.Text = StringTable.Get(48453);
                    // labelConnection takes 48446 on entering first-on and 48262 on entering
                    // second-on, so the two on states can be told apart.
                    labelConnection = StringTable.Get(48446);
                    isInitializing = true;
                    DeviceCommands.SetDebugMode(true);
                } else if (filterResetButton.Text == StringTable.Get(48453)) {
                    filterResetButton.Text = StringTable.Get(48466);
                    labelConnection = StringTable.Get(48262);
                    isInitializing = true;
                    DeviceCommands.SetDebugMode(true);
                } else if (filterResetButton.Text == StringTable.Get(48466)) {
                    filterResetButton.Text = StringTable.Get(44153);
                    filterResetButton.ForeColor = inactiveColor;
                    filterResetButton.FlatStyle = FlatStyle.Popup;
                    isInitializing = false;
                    DeviceCommands.SetDebugMode(false);
                }
            } else if (currentMode == StringTable.Get(20791) ||
                       currentMode == StringTable.Get(42260) ||
                       currentMode == StringTable.Get(38262)) {
                // isAltMode picks between the extended cycle below and the plain cycle in its else
                // branch. The isAltMode branch repeats the plain cycle in both of its
                // sub-branches.
                if (!isAltMode) {
                    // When Mode matches either of these two values, the cycle grows to five states
                    // and each step also sends a command through WriteMode2.
                    if (Mode == StringTable.Get(8370) ||
                        Mode == StringTable.Get(21357)) {
                        // Worked trace starting from rest. Click 1 gives Text 21238 and writes
                        // 21238. Click 2 gives 21229 and writes 21229. Click 3 gives first-on and
                        // writes 24209. Click 4 gives second-on and writes 24209. Click 5 returns
                        // to rest and writes 24209. Five clicks make one full round.
                        if (filterResetButton.Text == StringTable.Get(44153)) {
                            filterResetButton.Text = StringTable.Get(21238);
                            // The string returned by WriteMode2 is kept in a local that nothing
                            // here reads.
                            string result = DeviceCommands.WriteMode2(StringTable.Get(21238));
                            filterResetButton.ForeColor = activeColor;
                            filterResetButton.FlatStyle = FlatStyle.Standard;
                            // The two extra states keep isInitializing and debug mode false, the
                            // same as rest, even though the button shows the active look.
                            isInitializing = false;
                            DeviceCommands.SetDebugMode(false);
                        } else if (filterResetButton.Text == StringTable.Get(21238)) {
                            filterResetButton.Text = StringTable.Get(21229);
                            string result = DeviceCommands.WriteMode2(StringTable.Get(21229));
                            filterResetButton.ForeColor = activeColor;
                            filterResetButton.FlatStyle = FlatStyle.Standard;
                            isInitializing = false;
                            DeviceCommands.SetDebugMode(false);
                        } else if (filterResetButton.Text == StringTable.Get(21229)) {
                            // Leaving 21229 joins the plain cycle at first-on. From here the steps
                            // match the plain cycle, except that each one also writes 24209.
                            filterResetButton.Text = StringTable.Get(48453);
                            string result = DeviceCommands.WriteMode2(StringTable.Get(24209));
                            labelConnection = StringTable.Get(48446);
                            isInitializing = true;
                            DeviceCommands.SetDebugMode(true);
                            filterResetButton.ForeColor = activeColor;
                            filterResetButton.FlatStyle = FlatStyle.Standard;
                        } else if (filterResetButton.Text == StringTable.Get(48453)) {
                            filterResetButton.Text = StringTable.Get(48466);
                            string result = DeviceCommands.WriteMode2(StringTable.Get(24209));
                            labelConnection = StringTable.Get(48262);
                            isInitializing = true;
                            DeviceCommands.SetDebugMode(true);
                            filterResetButton.ForeColor = activeColor;
                            filterResetButton.FlatStyle = FlatStyle.Standard;
                        } else if (filterResetButton.Text == StringTable.Get(48466)) {
                            // Returning to rest ends the round. The next click starts again at
                            // 21238.
                            filterResetButton.Text = StringTable.Get(44153);
                            string result = DeviceCommands.WriteMode2(StringTable.Get(24209));
                            isInitializing = false;
                            DeviceCommands.SetDebugMode(false);
                            filterResetButton.ForeColor = inactiveColor;
                            filterResetButton.FlatStyle = FlatStyle.Popup;
                        }
                    } else {
                        // Same plain cycle as the first outer branch, used when Mode matches
                        // neither of the two values.
                        if (filterResetButton.Text == StringTable.Get(44153)) {
                            filterResetButton.ForeColor = activeColor;
                            filterResetButton.FlatStyle = FlatStyle.Standard;
                            filterResetButton.Text = StringTable.Get(48453);
                            labelConnection = StringTable.Get(48446);
                            isInitializing = true;
                            DeviceCommands.SetDebugMode(true);
                        } else if (filterResetButton.Text == StringTable.Get(48453)) {
                            filterResetButton.Text = StringTable.Get(48466);
                            labelConnection = StringTable.Get(48262);
                            isInitializing = true;
                            DeviceCommands.SetDebugMode(true);
                        } else if (filterResetButton.Text == StringTable.Get(48466)) {
                            filterResetButton.Text = StringTable.Get(44153);
                            filterResetButton.ForeColor = inactiveColor;
                            filterResetButton.FlatStyle = FlatStyle.Popup;
                            isInitializing = false;
                            DeviceCommands.SetDebugMode(false);
                        }
                    }
                } else if (isAltMode) {
                    // With isAltMode set, both Mode branches run the plain three-state cycle and
                    // send nothing through WriteMode2.
                    if (Mode == StringTable.Get(8370) ||
                        Mode == StringTable.Get(21357)) {
                        if (filterResetButton.Text == StringTable.Get(44153)) {
                            filterResetButton.ForeColor = activeColor;
                            filterResetButton.FlatStyle = FlatStyle.Standard;
                            filterResetButton.Text = StringTable.Get(48453);
                            labelConnection = StringTable.Get(48446);
                            isInitializing = true;
                            DeviceCommands.SetDebugMode(true);
                        } else if (filterResetButton.Text == StringTable.Get(48453)) {
                            filterResetButton.Text = StringTable.Get(48466);
                            labelConnection = StringTable.Get(48262);
                            isInitializing = true;
                            DeviceCommands.SetDebugMode(true);
                        } else if (filterResetButton.Text == StringTable.Get(48466)) {
                            filterResetButton.Text = StringTable.Get(44153);
                            filterResetButton.ForeColor = inactiveColor;
                            filterResetButton.FlatStyle = FlatStyle.Popup;
                            isInitializing = false;
                            DeviceCommands.SetDebugMode(false);
                        }
                    } else {
                        if (filterResetButton.Text == StringTable.Get(44153)) {
                            filterResetButton.ForeColor = activeColor;
                            filterResetButton.FlatStyle = FlatStyle.Standard;
                            filterResetButton.Text = StringTable.Get(48453);
                            labelConnection = StringTable.Get(48446);
                            isInitializing = true;
                            DeviceCommands.SetDebugMode(true);
                        } else if (filterResetButton.Text == StringTable.Get(48453)) {
                            filterResetButton.Text = StringTable.Get(48466);
                            labelConnection = StringTable.Get(48262);
                            isInitializing = true;
                            DeviceCommands.SetDebugMode(true);
                        } else if (filterResetButton.Text == StringTable.Get(48466)) {
                            filterResetButton.Text = StringTable.Get(44153);
                            filterResetButton.ForeColor = inactiveColor;
                            filterResetButton.FlatStyle = FlatStyle.Popup;
                            isInitializing = false;
                            DeviceCommands.SetDebugMode(false);
                        }
                    }
                }
            }
        }

        private void LoadColorsAndMacro(object sender, EventArgs e) {

            // Passes the connection's IsNewVersion flag so the helper can decide whether to show
            // its notice, before any colours are applied.
            WhatsNewHelper.ShowWhatsNew(this, connection.IsNewVersion);

            // Each LoadSkin result replaces the array, and the later panels overwrite the same
            // four fields. Only footerPanel's colours survive unless LoadSkin depends on call
            // order or side effects.
            Color[] colors = new Color[4];
            // Each result is read by index 0 to 3, so LoadSkin must return at least four colours
            // or these reads throw.
            colors = ColorPalette.LoadSkin(mainPanel);
            // ToggleTrackingButton later paints filterResetButton with these two fields, so its
            // colours come from what is assigned here.
            activeColor = colors[0];
            inactiveColor = colors[1];
            VfoAFrequencyBox.ForeColor = colors[2];
            vfoBFrequencyBox.ForeColor = colors[3];

            colors = ColorPalette.LoadSkin(overlayPanel);
            activeColor = colors[0];
            inactiveColor = colors[1];
            VfoAFrequencyBox.ForeColor = colors[2];
            vfoBFrequencyBox.ForeColor = colors[3];

            colors = ColorPalette.LoadSkin(footerPanel);
            activeColor = colors[0];
            inactiveColor = colors[1];
            VfoAFrequencyBox.ForeColor = colors[2];
            vfoBFrequencyBox.ForeColor = colors[3];

            // step1Button is coloured from the final activeColor, so it follows the last skin that
            // was loaded.
            step1Button.ForeColor = activeColor;

            // For these two modes, two buttons are greyed and vfoBButton gets the active look. The
            // block at 189 greys a larger set for two other modes.
            if (currentMode == StringTable.Get(38378) ||
                currentMode == StringTable.Get(38393)) {

                // Black is used when the saved Skin setting equals this value, and DarkGray for
                // any other skin.
                if (WelveTor.Properties.Settings.Default.Skin ==
                    StringTable.Get(53063)) {
                    antennaButton.ForeColor = Color.Black;
                    dualWatchButton.ForeColor = Color.Black;
                } else {
                    antennaButton.ForeColor = Color.DarkGray;
                    dualWatchButton.ForeColor = Color.DarkGray;
                }

                vfoBButton.ForeColor = activeColor;
                vfoBButton.FlatStyle = FlatStyle.Standard;

            }

            // Greys five buttons for these modes, using the same Skin test as above to choose
            // Black or DarkGray.
            if (currentMode == StringTable.Get(42260) ||
                currentMode == StringTable.Get(38262)) {
                if (WelveTor.Properties.Settings.Default.Skin ==
                    StringTable.Get(53063)) {
                    antennaButton.ForeColor = Color.Black;
                    dualWatchButton.ForeColor = Color.Black;
                    IpButton.ForeColor = Color.Black;
                    StepUpButton.ForeColor = Color.Black;
                    rxAnt1Button.ForeColor = Color.Black;
                } else {
                    antennaButton.ForeColor = Color.DarkGray;
                    dualWatchButton.ForeColor = Color.DarkGray;
                    IpButton.ForeColor = Color.DarkGray;
                    StepUpButton.ForeColor = Color.DarkGray;
                    rxAnt1Button.ForeColor = Color.DarkGray;
                }
            }

            macroFilePath = WelveTor.Properties.Settings.Default.MacroFileName;
            macroFilePath = WelveTor.Properties.Settings.Default.MacroFileName;

            // An empty setting skips loading. Any exception from ChooseMacroFile is caught and
            // dropped, so form loading carries on without a macro.
            try {
                if (macroFilePath != "") {
                    ChooseMacroFile(macroFilePath);
                }
            }
            catch (Exception) { }

        }

        /// <summary>
        /// Unchecks all seven menu items before a selector checks its own, so exactly one of the
        /// six meter items ends up checked. menuItemDefault is cleared too, but none of the six
        /// selectors here checks it.
        /// </summary>
        private void ClearMeterChecks2() {
            menuItemMeter.Checked = false;
            menuItemTone.Checked = false;
            menuItemScan.Checked = false;
            menuItemSplit.Checked = false;
            menuItemMode.Checked = false;
            menuItemFilter.Checked = false;
            menuItemDefault.Checked = false;
        }

        /// <summary>
        /// Shared pattern for every selector: clear the marks, check this menu item, record the
        /// meter name in activeMeterName and in the ActiveMainMeter setting, then save the setting.
        /// </summary>
        private void SelectFirstMeter(object sender, EventArgs e) {
            ClearMeterChecks2();
            menuItemMeter.Checked = true;
            activeMeterName = StringTable.Get(44767);
            WelveTor.Properties.Settings.Default.ActiveMainMeter =
                StringTable.Get(44767);
            // Saving at once writes the user settings to storage, so the chosen meter persists
            // even if the form closes without saving again.
            WelveTor.Properties.Settings.Default.Save();
            // The panel is raised only while panelsEnabled is false. When it is true, only the
            // check mark, the name and the setting change.
            if (!panelsEnabled) {
                modePanel1.BringToFront();
            }
        }

        /// <summary>
        /// Maps menuItemTone to modePanel2.
        /// </summary>
        private void SelectSecondMeter(object sender, EventArgs e) {
            ClearMeterChecks2();
            menuItemTone.Checked = true;
            activeMeterName = StringTable.Get(44780);
            WelveTor.Properties.Settings.Default.ActiveMainMeter =
                StringTable.Get(44780);
            WelveTor.Properties.Settings.Default.Save();
            if (!panelsEnabled) {
                modePanel2.BringToFront();
            }
        }

        /// <summary>
        /// The panels do not follow the menu order. The third item raises modePanel7, the fifth
        /// raises modePanel6 and the sixth raises modePanel5.
        /// </summary>
        private void SelectThirdMeter(object sender, EventArgs e) {
            ClearMeterChecks2();
            menuItemScan.Checked = true;
            activeMeterName = StringTable.Get(44732);
            WelveTor.Properties.Settings.Default.ActiveMainMeter =
                StringTable.Get(44732);
            WelveTor.Properties.Settings.Default.Save();
            if (!panelsEnabled) {
                modePanel7.BringToFront();
            }
        }

        /// <summary>
        /// Maps menuItemSplit to modePanel4.
        /// </summary>
        private void SelectFourthMeter(object sender, EventArgs e) {
            ClearMeterChecks2();
            menuItemSplit.Checked = true;
            activeMeterName = StringTable.Get(44746);
            WelveTor.Properties.Settings.Default.ActiveMainMeter =
                StringTable.Get(44746);
            WelveTor.Properties.Settings.Default.Save();
            if (!panelsEnabled) {
                modePanel4.BringToFront();
            }
        }

        /// <summary>
        /// Maps menuItemMode to modePanel6.
        /// </summary>
        private void SelectFifthMeter(object sender, EventArgs e) {
            ClearMeterChecks2();
            menuItemMode.Checked = true;
            activeMeterName = StringTable.Get(44753);
            WelveTor.Properties.Settings.Default.ActiveMainMeter =
                StringTable.Get(44753);
            WelveTor.Properties.Settings.Default.Save();
            if (!panelsEnabled) {
                modePanel6.BringToFront();
            }
        }

        /// <summary>
        /// Maps menuItemFilter to modePanel5, the last of the six selectors.
        /// </summary>
        private void SelectSixthMeter(object sender, EventArgs e) {
            ClearMeterChecks2();
            menuItemFilter.Checked = true;
            activeMeterName = StringTable.Get(44762);
            WelveTor.Properties.Settings.Default.ActiveMainMeter =
                StringTable.Get(44762);
            WelveTor.Properties.Settings.Default.Save();
            if (!panelsEnabled) {
                modePanel5.BringToFront();
            }
        }

    }
}
