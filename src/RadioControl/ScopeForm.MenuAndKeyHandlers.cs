/*
 * Event handlers for the scope window's menus, keys, sliders and spectrum display, all sharing the
 * form's fields and saved settings. Menu handlers read and write the saved settings, such as the
 * tuning step, crosshair state and function-key macros, and key handlers pass macros or
 * transceiver status strings to the radio. Slider and zoom handlers recompute fftLength,
 * bufferLength and the channel line width, then refill the waterfall or scale the frequency axis.
 * OnZoomChanged sets isFilterEnabled, and UpdateChannelWidth consumes it, so the width work runs
 * once after each zoom change.
 */
namespace RadioControl {
    using Mitov.PlotLab;
    using Mitov.SignalLab;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ScopeForm : Form {
        /// <summary>
        /// Picks the voice or digital step setting depending on whether currentMode equals any of
        /// six table strings, then ticks the matching step item. The initial 100 is always
        /// overwritten by one of the two branches. A setting that matches no case, for example 250,
        /// leaves every check mark as it was.
        /// </summary>
        private void UpdateTuneIncrementMenu(object sender, EventArgs e) {
            int tuneIncrement = 100;
            if (currentMode == StringTable.Get(7205) || currentMode == StringTable.Get(7439) || currentMode == StringTable.Get(8365) || currentMode == StringTable.Get(8370) || currentMode == StringTable.Get(42783) || currentMode == StringTable.Get(21357))
                tuneIncrement = WelveTor.Properties.Settings.Default.TuneIncrementVoice;
            else
                tuneIncrement = WelveTor.Properties.Settings.Default.TuneIncrementDigital;
            // Each case sets all eight step items explicitly, so no earlier check mark carries
            // over when the step changes.
            switch (tuneIncrement) {
                case 1:
                    Step1MenuItem.Checked = true;
                    Step10MenuItem.Checked = false;
                    Step500MenuItem.Checked = false;
                    Step100MenuItem.Checked = false;
                    Step1000MenuItem.Checked = false;
                    Step5000MenuItem.Checked = false;
                    Step9000MenuItem.Checked = false;
                    Step10000MenuItem.Checked = false;
                    break;
                case 10:
                    Step1MenuItem.Checked = false;
                    Step10MenuItem.Checked = true;
                    Step500MenuItem.Checked = false;
                    Step100MenuItem.Checked = false;
                    Step1000MenuItem.Checked = false;
                    Step5000MenuItem.Checked = false;
                    Step9000MenuItem.Checked = false;
                    Step10000MenuItem.Checked = false;
                    break;
                case 50:
                    Step1MenuItem.Checked = false;
                    Step10MenuItem.Checked = false;
                    Step500MenuItem.Checked = false;
                    Step100MenuItem.Checked = false;
                    Step1000MenuItem.Checked = false;
                    Step5000MenuItem.Checked = false;
                    Step9000MenuItem.Checked = false;
                    Step10000MenuItem.Checked = false;
                    break;
                case 100:
                    Step1MenuItem.Checked = false;
                    Step10MenuItem.Checked = false;
                    Step500MenuItem.Checked = false;
                    Step100MenuItem.Checked = true;
                    Step1000MenuItem.Checked = false;
                    Step5000MenuItem.Checked = false;
                    Step9000MenuItem.Checked = false;
                    Step10000MenuItem.Checked = false;
                    break;
                case 500:
                    Step1MenuItem.Checked = false;
                    Step10MenuItem.Checked = false;
                    Step500MenuItem.Checked = true;
                    Step100MenuItem.Checked = false;
                    Step1000MenuItem.Checked = false;
                    Step5000MenuItem.Checked = false;
                    Step9000MenuItem.Checked = false;
                    Step10000MenuItem.Checked = false;
                    break;
                case 1000:
                    Step1MenuItem.Checked = false;
                    Step10MenuItem.Checked = false;
                    Step500MenuItem.Checked = false;
                    Step100MenuItem.Checked = false;
                    Step1000MenuItem.Checked = true;
                    Step5000MenuItem.Checked = false;
                    Step9000MenuItem.Checked = false;
                    Step10000MenuItem.Checked = false;
                    break;
                case 5000:
                    Step1MenuItem.Checked = false;
                    Step10MenuItem.Checked = false;
                    Step500MenuItem.Checked = false;
                    Step100MenuItem.Checked = false;
                    Step1000MenuItem.Checked = false;
                    Step5000MenuItem.Checked = true;
                    Step9000MenuItem.Checked = false;
                    Step10000MenuItem.Checked = false;
                    break;
                case 9000:
                    Step1MenuItem.Checked = false;
                    Step10MenuItem.Checked = false;
                    Step500MenuItem.Checked = false;
                    Step100MenuItem.Checked = false;
                    Step1000MenuItem.Checked = false;
                    Step5000MenuItem.Checked = false;
                    Step9000MenuItem.Checked = true;
                    Step10000MenuItem.Checked = false;
                    break;
                case 10000:
                    Step1MenuItem.Checked = false;
                    Step10MenuItem.Checked = false;
                    Step500MenuItem.Checked = false;
                    Step100MenuItem.Checked = false;
                    Step1000MenuItem.Checked = false;
                    Step5000MenuItem.Checked = false;
                    Step9000MenuItem.Checked = false;
                    Step10000MenuItem.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Reads the menu item's Checked state rather than toggling it, so the item must already be
        /// flipped when this runs.
        /// </summary>
        private void ToggleMouseCursor(object sender, EventArgs e) {
            if (crosshairMenuItem.Checked) {
                // Marker group 1 is the crosshair; showing it and setting crosshairEnabled keep
                // the plot and the form's own flag in step.
                spectrumScope.MarkerGroups[1].Visible = true;
                crosshairEnabled = true;
                WelveTor.Properties.Settings.Default.MouseCursorEnabled = true;
                // The saved colour string is parsed by ColorTranslator.FromHtml for each of the
                // four lines, so a bad colour string throws here, before the settings are saved.
                spectrumScope.MarkerGroups[1].CrosshairLines.Right.Pen.Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.CrosshairColor);
                spectrumScope.MarkerGroups[1].CrosshairLines.Left.Pen.Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.CrosshairColor);
                spectrumScope.MarkerGroups[1].CrosshairLines.Top.Pen.Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.CrosshairColor);
                spectrumScope.MarkerGroups[1].CrosshairLines.Bottom.Pen.Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.CrosshairColor);
            }
            else {
                spectrumScope.MarkerGroups[1].Visible = false;
                crosshairEnabled = false;
                WelveTor.Properties.Settings.Default.MouseCursorEnabled = false;
            }
            // Saves in both branches, so the crosshair choice persists across restarts whether it
            // was turned on or off.
            WelveTor.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// F1 to F8 each read their own macro setting; only the pressed key's branch runs because
        /// of the else-if chain.
        /// </summary>
        private void HandleMacroKeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F1) {
                try {
                    string macro = WelveTor.Properties.Settings.Default.F1Macro;
                    // Sends the macro only when its last character equals the table string. An
                    // empty macro makes Substring throw, since the start index is -1, and a null
                    // one throws on Length; both are caught, so nothing is sent.
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                        dataSource.SendCommand(macro);
                }
                catch (Exception) {
                }
            }
            else if (e.KeyCode == Keys.F2) {
                try {
                    string macro = WelveTor.Properties.Settings.Default.F2Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                        dataSource.SendCommand(macro);
                }
                catch (Exception) {
                }
            }
            else if (e.KeyCode == Keys.F3) {
                try {
                    string macro = WelveTor.Properties.Settings.Default.F3Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                        dataSource.SendCommand(macro);
                }
                catch (Exception) {
                }
            }
            else if (e.KeyCode == Keys.F4) {
                try {
                    string macro = WelveTor.Properties.Settings.Default.F4Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                        dataSource.SendCommand(macro);
                }
                catch (Exception) {
                }
            }
            else if (e.KeyCode == Keys.F5) {
                try {
                    string macro = WelveTor.Properties.Settings.Default.F5Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                        dataSource.SendCommand(macro);
                }
                catch (Exception) {
                }
            }
            else if (e.KeyCode == Keys.F6) {
                try {
                    string macro = WelveTor.Properties.Settings.Default.F6Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                        dataSource.SendCommand(macro);
                }
                catch (Exception) {
                }
            }
            else if (e.KeyCode == Keys.F7) {
                try {
                    string macro = WelveTor.Properties.Settings.Default.F7Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                        dataSource.SendCommand(macro);
                }
                catch (Exception) {
                }
            }
            else if (e.KeyCode == Keys.F8) {
                try {
                    string macro = WelveTor.Properties.Settings.Default.F8Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                        dataSource.SendCommand(macro);
                }
                catch (Exception) {
                }
            }
            else if (e.KeyCode == Keys.Space && WelveTor.Properties.Settings.Default.SpaceBarTransmit) {
                // With SpaceBarTransmit on, Space writes a status string, and Handled stops the
                // key from also reaching the focused control.
                DeviceCommands.WriteTransceiverStatus(StringTable.Get(18840));
                e.Handled = true;
            }
        }

        private void OpenHelpPage(object sender, EventArgs e) {
            // Process.Start hands the table string to the operating system to open.
            Process.Start(StringTable.Get(148751));
        }

        private void OnMaxLevelScroll(object sender, ScrollEventArgs e) {
            // The brightness slider sets the top of the waterfall colour scale, and the contrast
            // slider in OnMinLevelScroll sets the bottom.
            waterfallView.Levels.Axis.Max = (double)brightnessSlider.Value;
        }

        private void OnFolderMouseClick(object sender, MouseEventArgs e) {
            // Click and mouse-down both save the waterfall range for the current band, so it is
            // stored even if only one event fires.
            SaveWaterfallRange(CurrentBand);
        }

        private void OnMinLevelScroll(object sender, ScrollEventArgs e) {
            waterfallView.Levels.Axis.Min = (double)contrastSlider.Value;
        }

        private void OnFolderMouseDown(object sender, MouseEventArgs e) {
            SaveWaterfallRange(CurrentBand);
        }

        private void OnSampleCountChanged(object sender, EventArgs e) {
            try {
                // The slider value is inverted into a sample count: a value of 64 gives 1024, and
                // 512 gives 576, so moving the slider up shortens the FFT.
                fftLength = 1024 - gainSlider.Value + 64;
                waterfallView.XAxis.Samples = fftLength;
                // Only the axis sample count changes during dragging; the data is rebuilt once, on
                // mouse-up, in OnSampleSliderMouseUp.
                isInitialized = true;
            }
            catch (Exception) {
            }
        }

        private void OnSampleSliderMouseUp(object sender, MouseEventArgs e) {
            try {
                fftLength = 1024 - gainSlider.Value + 64;
                // isInitialized is cleared before the rebuild and is set again only by the
                // sample-count and channel-width handlers.
                isInitialized = false;
                RebuildWaterfall();
            }
            catch (Exception) {
            }
        }

        private void RebuildWaterfall() {
            // Clearing first and then adding fftLength rows fills the waterfall with exactly as
            // many rows as the axis has samples; each row uses PeakData, 0.0 and the current
            // bufferLength.
            waterfallView.Data.Clear();
            waterfallView.XAxis.Samples = fftLength;
            for (int index = 0; index < fftLength; ++index)
                waterfallView.Data.AddData(PeakData, 0.0, bufferLength);
        }

        private void ReloadWaterfall(object sender, EventArgs e) {
            // Same refill as RebuildWaterfall, wired as an event handler so it can be bound to a
            // control event directly.
            waterfallView.Data.Clear();
            waterfallView.XAxis.Samples = fftLength;
            for (int index = 0; index < fftLength; ++index)
                waterfallView.Data.AddData(PeakData, 0.0, bufferLength);
        }

        private void OnSpaceKeyDown(object sender, KeyEventArgs e) {
            // Runs only when Space is pressed and space-bar transmit is enabled in the settings.
            if (!WelveTor.Properties.Settings.Default.SpaceBarTransmit || e.KeyCode != Keys.Space)
                return;
            DeviceCommands.WriteTransceiverStatus(StringTable.Get(18922));
        }

        private void OnSpaceKeyUp(object sender, KeyEventArgs e) {
            // Unlike key-down, this handler does not check SpaceBarTransmit, so releasing Space
            // always writes the status string.
            if (e.KeyCode != Keys.Space)
                return;
            DeviceCommands.WriteTransceiverStatus(StringTable.Get(18922));
        }

        private void OnSpaceBarTransmit(object sender, KeyEventArgs e) {
            // Same action as the Space branch of HandleMacroKeyDown, including setting Handled.
            if (!WelveTor.Properties.Settings.Default.SpaceBarTransmit || e.KeyCode != Keys.Space)
                return;
            DeviceCommands.WriteTransceiverStatus(StringTable.Get(18840));
            e.Handled = true;
        }

        private void OnOpenHelpMenu(object sender, EventArgs e) {
            // Help and manual are requested by sending a table string through actionRunner rather
            // than by starting a process.
            actionRunner.SendMessage(StringTable.Get(148650));
        }

        private void OnOpenManualMenu(object sender, EventArgs e) {
            actionRunner.SendMessage(StringTable.Get(148659));
        }

        private void OnShowDetachedWindow(object sender, EventArgs e) {
            // While IsMuted is set, a second DetachedView is not created; it is set only after the
            // first one is shown.
            if (IsMuted)
                return;
            detachedWindow = new DetachedView(this);
            detachedWindow.Show();
            IsMuted = true;
        }

        private void OnReferenceLevelToggled(object sender, EventArgs e) {
            if (ReferenceLevelCheckBox.Checked) {
                // The saved reference level is negated, so a setting of 20 gives a ReferenceLevel
                // of -20.
                ReferenceLevel = WelveTor.Properties.Settings.Default.UDP_ReferenceLevel * -1;
                IsReceiving = true;
                // When the detached window exists, its checkbox is set to match, so both windows
                // show the same state.
                if (IsMuted)
                    detachedWindow.ReferenceLevelCheckBox.Checked = true;
            }
            else {
                IsReceiving = false;
                if (!IsMuted)
                    return;
                detachedWindow.ReferenceLevelCheckBox.Checked = false;
            }
        }

        private void UpdateFrequencyAxis(object sender, EventArgs e) {
            // The span is the sampling rate divided by 1000, centred on CenterFrequency and
            // shifted by the offset and applied RIT offset. At 250000 the half span is 125, so
            // with CenterFrequency 7100 and no offsets the axis runs from 6975 to 7225.
            axisLabel = StringTable.Get(50546);
            spectrumScope.XAxis.Min.Tick.Value = CenterFrequency - samplingRate / 2000.0 + (frequencyOffset + appliedRitOffset);
            spectrumScope.XAxis.Max.Tick.Value = CenterFrequency + samplingRate / 2000.0 + (frequencyOffset + appliedRitOffset);
        }

        private void RefreshFrequencyAxis(object sender, EventArgs e) {
            // Same axis bounds as UpdateFrequencyAxis; only the label string differs.
            axisLabel = StringTable.Get(50559);
            spectrumScope.XAxis.Min.Tick.Value = CenterFrequency - samplingRate / 2000.0 + (frequencyOffset + appliedRitOffset);
            spectrumScope.XAxis.Max.Tick.Value = CenterFrequency + samplingRate / 2000.0 + (frequencyOffset + appliedRitOffset);
        }

        private void OnZoomChanged(object sender, EventArgs e) {
            // Only raises the flag; the width and buffer work happens in UpdateChannelWidth, which
            // clears the flag after running.
            isFilterEnabled = true;
        }

        private void UpdateChannelWidth(object sender, EventArgs e) {
            if (isFilterEnabled) {
                // 78 pixels of the control width are subtracted before the span is divided by the
                // width.
                double width = spectrumScope.Size.Width - 78.0;
                double spanHz = (spectrumScope.XAxis.Zooming.Max - spectrumScope.XAxis.Zooming.Min) * 1000.0;
                double unitsPerPixel = 0.0;
                // The zoomed span in Hz is divided by a per-rate constant and then by the plot
                // width in pixels, so unitsPerPixel is units per pixel. For example, at 3072000 a 48000 Hz
                // span gives 48000 / 375 = 128, and over 578 pixels unitsPerPixel is about 0.221. The line
                // width is then Convert.ToInt32(1 / 0.221 + 1), which is 6.
                if (samplingRate == 3072000.0) {
                    unitsPerPixel = spanHz / 375.0 / width;
                    // When one unit covers less than a pixel, the line is widened to about one
                    // unit plus a pixel; otherwise it stays at 2.
                    if (unitsPerPixel < 1.0)
                        spectrumScope.ChannelLinks[0].Width = Convert.ToInt32(1.0 / unitsPerPixel + 1.0);
                    else
                        spectrumScope.ChannelLinks[0].Width = 2;
                }
                else if (samplingRate == 250000.0) {
                    unitsPerPixel = spanHz / 15.285789 / width;
                    if (unitsPerPixel < 1.0)
                        spectrumScope.ChannelLinks[0].Width = Convert.ToInt32(1.0 / unitsPerPixel + 1.0);
                    else
                        spectrumScope.ChannelLinks[0].Width = 2;
                }
                else if (samplingRate == 1920000.0) {
                    unitsPerPixel = spanHz / 234.375 / width;
                    if (unitsPerPixel < 1.0)
                        spectrumScope.ChannelLinks[0].Width = Convert.ToInt32(1.0 / unitsPerPixel + 1.0);
                    else
                        spectrumScope.ChannelLinks[0].Width = 2;
                }
                else {
                    unitsPerPixel = spanHz / 23.4375 / width;
                    if (unitsPerPixel < 1.0)
                        spectrumScope.ChannelLinks[0].Width = Convert.ToInt32(1.0 / unitsPerPixel + 1.0);
                    else
                        spectrumScope.ChannelLinks[0].Width = 2;
                }
                // bufferLength grows as the zoom narrows and is capped at 8192: with FftSize 1024,
                // unitsPerPixel 0.221 gives about 4633, while 0.1 would give 10240 and is clamped.
                if ((double)FftSize / unitsPerPixel > 8192.0)
                    bufferLength = 8192.0;
                else
                    bufferLength = (double)FftSize / unitsPerPixel;
                isInitialized = true;
            }
            // Cleared outside the if, so the next call does nothing until another zoom change sets
            // the flag again.
            isFilterEnabled = false;
            if (!bufferLocked)
                return;
            // The flag is dropped during the clear and restored afterwards, and the clear runs
            // only if the flag was set on entry.
            bufferLocked = false;
            // Convert.ToInt32 rounds bufferLength, so 4633.5 clears 4634 entries; the clear starts
            // at index 0.
            Array.Clear((Array)SampleBuffer, 0, Convert.ToInt32(bufferLength));
            // Channel 2's plotted data is cleared together with the buffer, so the display does
            // not keep data from before the zoom.
            spectrumScope.Channels[2].Data.Clear();
            bufferLocked = true;
        }
    }
}
