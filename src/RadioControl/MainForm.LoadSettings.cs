/*
 * Restores the spectrum window from saved application settings and sends span commands to the
 * radio through DeviceCommands. LoadSettings places and sizes the form, applies stored colours to
 * the plot's channels, cursors and marker lines, and sets checkboxes and flags from settings. At
 * its end it starts a 40 ms UI timer that drives OnTimerTick. ParseHtmlColor is the shared colour
 * reader, falling back to the current colour when a stored string won't parse. The span handlers
 * and ApplySpanChange all send the same command entry with one of eight argument entries, and
 * their choice depends on autoMode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mitov.PlotLab;
using Properties = WelveTor.Properties;

namespace RadioControl {
    public partial class MainForm : System.Windows.Forms.Form {

        /// <summary>
        /// Any exception inside the try ends the method quietly, so every step after the one that
        /// threw is skipped, including creating and starting the UI timer at the end.
        /// </summary>
        void LoadSettings(object sender, EventArgs e) {
            try {
                int x = Properties.Settings.Default.IcomSpectrumPositionX;
                int y = Properties.Settings.Default.IcomSpectrumPositionY;

                // If either stored coordinate is -32000, both are replaced by 20; the point is
                // then still checked against the screens below.
                if (x == -32000 || y == -32000) {
                    x = 20;
                    y = 20;
                }

                Point location = new Point(x, y);
                bool onScreen = IsPointOnScreen(location);

                // A point that lies on no screen falls back to (150, 150), so a saved position of
                // (5000, 5000) opens the window at (150, 150).
                if (onScreen) {
                    Location = location;
                } else {
                    x = 150;
                    y = 150;
                    location = new Point(x, y);
                    Location = location;
                }

                Width = Properties.Settings.Default.IcomSpectrumWidth;
                Height = Properties.Settings.Default.IcomSpectrumHeight;
                captionText = Properties.Settings.Default.IcomModel;

                // The buttons take their colours from the skin, as the main window's do: the first
                // marks the selected button, the second the others.
                Color[] skinColors = ColorPalette.LoadSkin(colorPanel);
                standardButtonColor = skinColors[0];
                popupButtonColor = skinColors[1];

                // Three string-table entries compared with the saved model name give the slider a
                // range of -40 to 40, and any other name gives -60 to 20; both ranges span 80.
                if (captionText == StringTable.Get(38378) || captionText == StringTable.Get(38393) || captionText == StringTable.Get(20791)) {
                    colorSlider.Minimum = -40;
                    colorSlider.Maximum = 40;
                } else {
                    colorSlider.Minimum = -60;
                    colorSlider.Maximum = 20;
                }

                string buttonOnColorHtml = Properties.Settings.Default.buttonOnBackColor;
                // An unparsable colour string leaves the current colour in place.
                ButtonOnBackColor = ParseHtmlColor(buttonOnColorHtml, ButtonOnBackColor);
                SpectrumDisplay.Channels[0].Color = ParseHtmlColor(Properties.Settings.Default.SpectrumColor, SpectrumDisplay.Channels[0].Color);
                SpectrumDisplay.ChannelLinks[0].Brush.Color = ParseHtmlColor(Properties.Settings.Default.SpectrumFillColor, SpectrumDisplay.ChannelLinks[0].Brush.Color);
                SpectrumDisplay.XAxis.DataView.Lines.Pen.Color = ParseHtmlColor(Properties.Settings.Default.SpectrumGridColor, SpectrumDisplay.XAxis.DataView.Lines.Pen.Color);
                SpectrumDisplay.YAxis.DataView.Lines.Pen.Color = ParseHtmlColor(Properties.Settings.Default.SpectrumGridColor, SpectrumDisplay.YAxis.DataView.Lines.Pen.Color);
                // Unlike the lines around them, these two gridline settings are forced on and
                // don't come from any stored value.
                SpectrumDisplay.YAxis.AdditionalAxes[0].Axis.DataView.Lines.Visible = true;
                SpectrumDisplay.YAxis.AdditionalAxes[0].Axis.DataView.ZeroLine.Visible = true;
                // Cursor 0 takes the VFO A marker colour, and cursors 1 and 2 together with cursor
                // link 0's selection take the VFO A passband colour; cursors 3 to 5 and link 1
                // repeat this pattern for VFO B.
                SpectrumDisplay.Cursors[0].Color = ParseHtmlColor(Properties.Settings.Default.VFOAMarkerColor, SpectrumDisplay.Cursors[0].Color);
                SpectrumDisplay.CursorLinks[0].Selection.Brush.Color = ParseHtmlColor(Properties.Settings.Default.VFOAPassbandColor, SpectrumDisplay.CursorLinks[0].Selection.Brush.Color);
                SpectrumDisplay.Cursors[1].Color = ParseHtmlColor(Properties.Settings.Default.VFOAPassbandColor, SpectrumDisplay.Cursors[1].Color);
                SpectrumDisplay.Cursors[2].Color = ParseHtmlColor(Properties.Settings.Default.VFOAPassbandColor, SpectrumDisplay.Cursors[2].Color);
                SpectrumDisplay.Cursors[3].Color = ParseHtmlColor(Properties.Settings.Default.VFOBMarkerColor, SpectrumDisplay.Cursors[3].Color);
                SpectrumDisplay.CursorLinks[1].Selection.Brush.Color = ParseHtmlColor(Properties.Settings.Default.VFOBPassbandColor, SpectrumDisplay.CursorLinks[1].Selection.Brush.Color);
                SpectrumDisplay.Cursors[4].Color = ParseHtmlColor(Properties.Settings.Default.VFOBPassbandColor, SpectrumDisplay.Cursors[4].Color);
                SpectrumDisplay.Cursors[5].Color = ParseHtmlColor(Properties.Settings.Default.VFOBPassbandColor, SpectrumDisplay.Cursors[5].Color);
                SpectrumDisplay.MarkerGroups[0].CrosshairLines.Top.Pen.Color = ParseHtmlColor(Properties.Settings.Default.BandEdgeMarkerColor, SpectrumDisplay.MarkerGroups[0].CrosshairLines.Top.Pen.Color);
                SpectrumDisplay.MarkerGroups[0].CrosshairLines.Bottom.Pen.Color = ParseHtmlColor(Properties.Settings.Default.BandEdgeMarkerColor, SpectrumDisplay.MarkerGroups[0].CrosshairLines.Bottom.Pen.Color);
                SpectrumDisplay.MarkerGroups[0].CrosshairLines.Top.Pen.Width = Properties.Settings.Default.BandEdgeWidth;
                SpectrumDisplay.MarkerGroups[0].CrosshairLines.Bottom.Pen.Width = Properties.Settings.Default.BandEdgeWidth;
                SpectrumDisplay.Channels[2].Color = ParseHtmlColor(Properties.Settings.Default.PeakHoldColor, SpectrumDisplay.Channels[2].Color);
                // Removes any waterfall data already present before the display is used again,
                // then joins channels 3 and 4 through channel link 1.
                waterfall.Data.Clear();
                SpectrumDisplay.ChannelLinks[1].FirstChannelIndex = 3;
                SpectrumDisplay.ChannelLinks[1].SecondChannelIndex = 4;
                // The fill link's visibility follows the restored checkbox state, in the same way
                // HandleFillToggle sets it when the user changes the box.
                autoRangeCheck.Checked = Properties.Settings.Default.FillCB;

                if (autoRangeCheck.Checked == true) {
                    SpectrumDisplay.ChannelLinks[0].Visible = true;
                } else {
                    SpectrumDisplay.ChannelLinks[0].Visible = false;
                }

                // Each spot colour keeps its current value when its stored string can't be parsed.
                ColorGood = ParseHtmlColor(Properties.Settings.Default.clNewSpotColor, ColorGood);
                ColorWarning = ParseHtmlColor(Properties.Settings.Default.clVerifiedSpotColor, ColorWarning);
                ColorAlert = ParseHtmlColor(Properties.Settings.Default.clConfirmedSpotColor, ColorAlert);
                ColorIdle = ParseHtmlColor(Properties.Settings.Default.clWorkedSpotColor, ColorIdle);

                if (Properties.Settings.Default.ShowSpotsInSpectrum == true) {
                    spotsCheckBox.Checked = true;
                } else {
                    spotsCheckBox.Checked = false;
                }

                if (Properties.Settings.Default.SpotsOnly == true) {
                    ShowDetails = true;
                } else {
                    ShowDetails = false;
                }

                SaveAxisLimits();

                historyLength = Properties.Settings.Default.TuneIncrementVoice;
                digitalTuneIncrement = Properties.Settings.Default.TuneIncrementDigital;

                if (Properties.Settings.Default.MouseCursorEnabled == true) {
                    SpectrumDisplay.MarkerGroups[1].Visible = true;
                    SpectrumDisplay.MarkerGroups[1].CrosshairLines.Right.Pen.Color = ParseHtmlColor(Properties.Settings.Default.CrosshairColor, SpectrumDisplay.MarkerGroups[1].CrosshairLines.Right.Pen.Color);
                    SpectrumDisplay.MarkerGroups[1].CrosshairLines.Left.Pen.Color = ParseHtmlColor(Properties.Settings.Default.CrosshairColor, SpectrumDisplay.MarkerGroups[1].CrosshairLines.Left.Pen.Color);
                    SpectrumDisplay.MarkerGroups[1].CrosshairLines.Top.Pen.Color = ParseHtmlColor(Properties.Settings.Default.CrosshairColor, SpectrumDisplay.MarkerGroups[1].CrosshairLines.Top.Pen.Color);
                    SpectrumDisplay.MarkerGroups[1].CrosshairLines.Bottom.Pen.Color = ParseHtmlColor(Properties.Settings.Default.CrosshairColor, SpectrumDisplay.MarkerGroups[1].CrosshairLines.Bottom.Pen.Color);
                    crosshairEnabled = true;
                } else {
                    SpectrumDisplay.MarkerGroups[1].Visible = false;
                    crosshairEnabled = false;
                }

                // PerformClick raises the button's Click event, so its handler runs now, after the
                // colours and flags above have been set.
                ModeButton.PerformClick();
                waterfall.Levels.Axis.Min = 0;
                CursorsEnabled = Properties.Settings.Default.ShowVFOBOnlyInSplit;

                // When the setting is true, VFO B's cursors 3 to 5 and its passband selection
                // start hidden, leaving only VFO A's cursors shown.
                if (CursorsEnabled == true) {
                    SpectrumDisplay.Cursors[3].Visible = false;
                    SpectrumDisplay.Cursors[4].Visible = false;
                    SpectrumDisplay.Cursors[5].Visible = false;
                    SpectrumDisplay.CursorLinks[1].Selection.Visible = false;
                }

                channelSettings = new FrameSubscription(feedIndex);

                // The Windows Forms timer raises Tick on the UI thread, about 25 times a second at
                // 40 ms, and a new timer is created on every call to this method.
                uiTimer = new System.Windows.Forms.Timer {
                    Interval = 40
                };
                uiTimer.Tick += OnTimerTick;
                uiTimer.Start();
            }
            catch (NullReferenceException) {
            }
            catch (NotSupportedException) {
            }
            catch (InvalidProgramException) {
            }
            catch (ObjectDisposedException) {
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Returns the colour parsed by ColorTranslator.FromHtml, for example "#FF0000" gives red;
        /// if parsing throws for any reason, such as for "not-a-colour", the colour passed in as
        /// current is returned unchanged.
        /// </summary>
        internal static Color ParseHtmlColor(string html, Color current) {
            try {
                return System.Drawing.ColorTranslator.FromHtml(html);
            }
            catch (Exception) {
                return current;
            }
        }

        /// <summary>
        /// Reads the checkbox state when the mouse event fires, shows or hides the fill link to
        /// match, and saves FillCB at once so the next LoadSettings restores the same state.
        /// </summary>
        void HandleFillToggle(object sender, MouseEventArgs e) {
            if (autoRangeCheck.Checked == true) {
                SpectrumDisplay.ChannelLinks[0].Visible = true;
                Properties.Settings.Default.FillCB = true;
                Properties.Settings.Default.Save();
            } else {
                SpectrumDisplay.ChannelLinks[0].Visible = false;
                Properties.Settings.Default.FillCB = false;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Sends only while autoMode is true, and when it sends it also clears isReconnecting; it
        /// sends the same argument entry that ApplySpanChange picks for 250000 in its automatic
        /// branch and for 500 in its other branch.
        /// </summary>
        private void SendRegistryCommandA(object sender, EventArgs e) {
            if (autoMode == true) {
                DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(75676));
                isReconnecting = false;
            }
        }

        /// <summary>
        /// Handlers B to H follow A's pattern without touching isReconnecting, each sending one
        /// fixed argument entry and doing nothing when autoMode is false.
        /// </summary>
        private void SendRegistryCommandB(object sender, EventArgs e) {
            if (autoMode == true) {
                DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(75683));
            }
        }
        private void SendRegistryCommandC(object sender, EventArgs e) {
            if (autoMode == true) {
                DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(44179));
            }
        }

        private void SendRegistryCommandD(object sender, EventArgs e) {
            if (autoMode == true) {
                DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(48269));
            }
        }

        private void SendRegistryCommandE(object sender, EventArgs e) {
            if (autoMode == true) {
                DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(48380));
            }
        }

        private void SendRegistryCommandF(object sender, EventArgs e) {
            if (autoMode == true) {
                DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(18440));
            }
        }

        private void SendRegistryCommandG(object sender, EventArgs e) {
            if (autoMode == true) {
                DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(40033));
            }
        }

        /// <summary>
        /// H's argument entry is used by ApplySpanChange only in its non-automatic branch, for a
        /// Bandwidth of 2.5.
        /// </summary>
        private void SendRegistryCommandH(object sender, EventArgs e) {
            if (autoMode == true) {
                DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(75690));
            }
        }

        /// <summary>
        /// The first table applies only when autoMode is true and activeMode differs from string
        /// entry 46649; in every other case, including autoMode false, the second table is used.
        /// </summary>
        private void ApplySpanChange(object sender, EventArgs e) {
            if (autoMode == true && activeMode != StringTable.Get(46649)) {
                // Bandwidth must equal a table value exactly: 2500 sends the same entry as handler
                // G, while 2600 matches nothing and no command is sent.
                if (Bandwidth == 2500) {
                    DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(40033));
                } else if (Bandwidth == 5000) {
                    DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(18440));
                } else if (Bandwidth == 10000) {
                    DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(48380));
                } else if (Bandwidth == 25000) {
                    DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(48269));
                } else if (Bandwidth == 50000) {
                    DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(44179));
                } else if (Bandwidth == 100000.0) {
                    DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(75683));
                } else if (Bandwidth == 250000.0) {
                    DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(75676));
                }
            } else {
                // This table maps smaller values onto the same argument entries, shifted by one: 5
                // sends what 2500 sends in the table above, and 500 sends what 250000 sends there.
                if (Bandwidth == 2.5) {
                    DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(75690));
                } else if (Bandwidth == 5) {
                    DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(40033));
                } else if (Bandwidth == 10) {
                    DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(18440));
                } else if (Bandwidth == 20) {
                    DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(48380));
                } else if (Bandwidth == 50) {
                    DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(48269));
                } else if (Bandwidth == 100) {
                    DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(44179));
                } else if (Bandwidth == 200) {
                    DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(75683));
                } else if (Bandwidth == 500) {
                    DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(75676));
                }
            }
        }
    }
}
