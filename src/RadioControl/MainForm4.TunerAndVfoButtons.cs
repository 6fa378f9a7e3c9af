/*
 * These are the click and check-change handlers for the form's tuner, IP, VFO, dual-watch, split,
 * tuning-step, noise, monitor, compression and USB controls; each one sends a command through
 * DeviceCommands and keeps the button styles in step with it. A button counts as on when its
 * ForeColor is activeColor with FlatStyle.Standard, and as off when its ForeColor is inactiveColor
 * with FlatStyle.Popup. Several handlers read that ForeColor back as their stored state, so the
 * colors must be set only in these pairs. The shared field currentMode decides which command, if
 * any, each handler sends. The VFO handlers write activeVFO, which UsbButtonClick later reads to
 * pick the VFO whose filter it sends. StringTable.Get(18632) is the value sent when turning a
 * setting on, and StringTable.Get(18625) is the value sent when turning it off.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IDocumentModel
    {
        /// <summary>
        /// Does nothing when currentMode is StringTable.Get(20791) or StringTable.Get(38262). In
        /// any other mode, a tuner button colored inactiveColor is switched on, and any other color
        /// is switched off. The new style is set before the command goes out, so the button changes
        /// even if the write fails.
        /// </summary>
        private void ToggleTuner(object sender, EventArgs e)
        {
            if (currentMode != StringTable.Get(20791) && currentMode != StringTable.Get(38262))
            {
                if (TunerPrimaryButton.ForeColor == inactiveColor)
                {
                    TunerPrimaryButton.ForeColor = activeColor;
                    TunerPrimaryButton.FlatStyle = FlatStyle.Standard;
                    string kindOnResult = DeviceCommands.WriteTunerStatus(StringTable.Get(18632));
                }
                else
                {
                    TunerPrimaryButton.ForeColor = inactiveColor;
                    TunerPrimaryButton.FlatStyle = FlatStyle.Popup;
                    string kindOffResult = DeviceCommands.WriteTunerStatus(StringTable.Get(18625));
                }
            }
        }

        /// <summary>
        /// Acts only when the tuner button is already active and the mode is not
        /// StringTable.Get(20791). It then marks ToggleButton active and writes
        /// StringTable.Get(48837) through WriteTunerStatus. No path in this handler sets
        /// ToggleButton back to inactive.
        /// </summary>
        private void ApplyAlternateButtonStyle(object sender, EventArgs e)
        {
            if (currentMode != StringTable.Get(20791))
            {
                if (TunerPrimaryButton.ForeColor == activeColor)
                {
                    ToggleButton.ForeColor = activeColor;
                    ToggleButton.FlatStyle = FlatStyle.Standard;
                    string kindResult = DeviceCommands.WriteTunerStatus(StringTable.Get(48837));
                }
            }
        }

        /// <summary>
        /// Follows the same toggle pattern as ToggleTuner, but the modes it skips are
        /// StringTable.Get(42260) and StringTable.Get(38262).
        /// </summary>
        private void ToggleIp(object sender, EventArgs e)
        {
            if (currentMode != StringTable.Get(42260) && currentMode != StringTable.Get(38262))
            {
                if (IpButton.ForeColor == inactiveColor)
                {
                    IpButton.ForeColor = activeColor;
                    IpButton.FlatStyle = FlatStyle.Standard;
                    string levelOnResult = DeviceCommands.WriteIpStatus(StringTable.Get(18632));
                }
                else
                {
                    IpButton.ForeColor = inactiveColor;
                    IpButton.FlatStyle = FlatStyle.Popup;
                    string levelOffResult = DeviceCommands.WriteIpStatus(StringTable.Get(18625));
                }
            }
        }
        /// <summary>
        /// Every path ends with connectButton inactive and vfoBButton active. In mode
        /// StringTable.Get(20791), only WriteVfoA is sent and activeVFO keeps its old value. In
        /// every other mode, activeVFO becomes StringTable.Get(21223), which UsbButtonClick then
        /// treats as the A side.
        /// </summary>
        private void SelectVfoAFromModes(object sender, EventArgs e)
        {
            if (currentMode != StringTable.Get(20791))
            {
                // For the listed modes no WriteActiveVfo is sent. Only activeVFO and the button
                // styles change, after a WriteVfoA call.
                if (!(currentMode == StringTable.Get(38378) || currentMode == StringTable.Get(38393) || currentMode == StringTable.Get(38024) || currentMode == StringTable.Get(42260) || currentMode == StringTable.Get(38262)))
                {
                    activeVFO = StringTable.Get(21223);
                    string optionResult = DeviceCommands.WriteActiveVfo(StringTable.Get(21223));
                    connectButton.ForeColor = inactiveColor;
                    connectButton.FlatStyle = FlatStyle.Popup;
                    vfoBButton.ForeColor = activeColor;
                    vfoBButton.FlatStyle = FlatStyle.Standard;
                }
                else
                {
                    activeVFO = StringTable.Get(21223);
                    string connectionResult = DeviceCommands.WriteVfoA();
                    vfoBButton.ForeColor = activeColor;
                    vfoBButton.FlatStyle = FlatStyle.Standard;
                    connectButton.ForeColor = inactiveColor;
                    connectButton.FlatStyle = FlatStyle.Popup;
                }
            }
            else
            {
                string connectionResult = DeviceCommands.WriteVfoA();
                connectButton.ForeColor = inactiveColor;
                connectButton.FlatStyle = FlatStyle.Popup;
                vfoBButton.ForeColor = activeColor;
                vfoBButton.FlatStyle = FlatStyle.Standard;
            }
        }
        /// <summary>
        /// Traced by mode. A mode outside the five listed ones, or 38262, or 42260, sets activeVFO
        /// to StringTable.Get(21226) and sends WriteActiveVfo. Modes 38378, 38393 and 38024 send
        /// WriteSwapVfo only when connectButton is not yet active. If connectButton is already
        /// active, nothing is sent. In mode 20791, WriteVfoB is sent only while isAltMode is false.
        /// </summary>
        private void SelectVfoBFromModes(object sender, EventArgs e)
        {
            if (currentMode != StringTable.Get(20791))
            {
                if (!(currentMode == StringTable.Get(38378) || currentMode == StringTable.Get(38393) || currentMode == StringTable.Get(38024) || currentMode == StringTable.Get(42260)) && currentMode != StringTable.Get(38262))
                {
                    activeVFO = StringTable.Get(21226);
                    string optionResult = DeviceCommands.WriteActiveVfo(StringTable.Get(21226));
                    connectButton.ForeColor = activeColor;
                    connectButton.FlatStyle = FlatStyle.Standard;
                    vfoBButton.ForeColor = inactiveColor;
                    vfoBButton.FlatStyle = FlatStyle.Popup;
                }
                else if (currentMode == StringTable.Get(38262) || currentMode == StringTable.Get(42260))
                {
                    activeVFO = StringTable.Get(21226);
                    string optionResult = DeviceCommands.WriteActiveVfo(StringTable.Get(21226));
                    connectButton.ForeColor = activeColor;
                    connectButton.FlatStyle = FlatStyle.Standard;
                    vfoBButton.ForeColor = inactiveColor;
                    vfoBButton.FlatStyle = FlatStyle.Popup;
                }
                else if (connectButton.ForeColor != activeColor)
                {
                    // In this swap branch, activeVFO is set to StringTable.Get(21223), not 21226.
                    // For example, in mode 38378 with connectButton inactive, the click swaps,
                    // highlights connectButton and leaves activeVFO at 21223, so UsbButtonClick
                    // would act on the A filter.
                    activeVFO = StringTable.Get(21223);
                    string probeResult = DeviceCommands.WriteSwapVfo();
                    connectButton.ForeColor = activeColor;
                    connectButton.FlatStyle = FlatStyle.Standard;
                    vfoBButton.ForeColor = inactiveColor;
                    vfoBButton.FlatStyle = FlatStyle.Popup;
                }
            }
            else if (!isAltMode)
            {
                string linkResult = DeviceCommands.WriteVfoB();
                connectButton.ForeColor = activeColor;
                connectButton.FlatStyle = FlatStyle.Standard;
                vfoBButton.ForeColor = inactiveColor;
                vfoBButton.FlatStyle = FlatStyle.Popup;
            }
        }

        /// <summary>
        /// In modes 38378, 38393, 38262 and 42260, nothing is sent. Otherwise dualWatchButton's
        /// current ForeColor picks the value: activeColor sends the off value and any other color
        /// sends the on value. This handler reads the button's color but never changes it.
        /// </summary>
        private void ToggleDualWatch(object sender, EventArgs e)
        {
            if (currentMode == StringTable.Get(38378) || currentMode == StringTable.Get(38393) || currentMode == StringTable.Get(38262) || currentMode == StringTable.Get(42260))
            {
            }
            else if (dualWatchButton.ForeColor == activeColor)
            {
                string polarityResult = DeviceCommands.WriteDualWatch(StringTable.Get(18625));
            }
            else
            {
                DeviceCommands.WriteDualWatch(StringTable.Get(18632));
            }
        }
        private void OnVfoSwapClick(object sender, EventArgs e)
        {
            if (currentMode != StringTable.Get(20791))
            {
                string probeResult = DeviceCommands.WriteSwapVfo();
                // WriteSwapVfo runs for every mode except 20791, but the two buttons swap
                // styles only for 38378 and 38393. In other modes the styles stay as they are.
                if (currentMode == StringTable.Get(38378) || currentMode == StringTable.Get(38393))
                {
                    if (vfoBButton.ForeColor == activeColor)
                    {
                        vfoBButton.ForeColor = inactiveColor;
                        vfoBButton.FlatStyle = FlatStyle.Popup;
                        connectButton.ForeColor = activeColor;
                        connectButton.FlatStyle = FlatStyle.Standard;
                    }
                    else
                    {
                        vfoBButton.ForeColor = activeColor;
                        vfoBButton.FlatStyle = FlatStyle.Standard;
                        connectButton.ForeColor = inactiveColor;
                        connectButton.FlatStyle = FlatStyle.Popup;
                    }
                }
            }
            else
            {
                // Setting isAltMode to false here re-enables the WriteVfoB path of
                // SelectVfoBFromModes in mode StringTable.Get(20791).
                string probeResult = DeviceCommands.WriteSwapVfo();
                isAltMode = false;
            }
        }

        /// <summary>
        /// WriteCopyVfo is sent once when currentMode is StringTable.Get(42260) and twice in any
        /// other mode. The first call always runs, before the mode is checked.
        /// </summary>
        private void CopyVfo(object sender, EventArgs e)
        {
            string statusCode = DeviceCommands.WriteCopyVfo();
            if (currentMode != StringTable.Get(42260))
            {
                string repeatedStatusCode = DeviceCommands.WriteCopyVfo();
            }
        }

        /// <summary>
        /// The split toggle does not check currentMode, so it switches and sends WriteSplit in
        /// every mode. Its stored state is only splitButton2's ForeColor.
        /// </summary>
        private void ToggleSplitButton(object sender, EventArgs e)
        {
            if (splitButton2.ForeColor == inactiveColor)
            {
                splitButton2.ForeColor = activeColor;
                splitButton2.FlatStyle = FlatStyle.Standard;
                DeviceCommands.WriteSplit(StringTable.Get(18632));
            }
            else
            {
                splitButton2.ForeColor = inactiveColor;
                splitButton2.FlatStyle = FlatStyle.Popup;
                string resultTypeResult = DeviceCommands.WriteSplit(StringTable.Get(18625));
            }
        }

        private void SelectStep1(object sender, EventArgs e)
        {
            // This selector uses a step of 1. The other two use 10 and HundredStep; HundredStep
            // is defined elsewhere in the class.
            tuningStep = 1;
            step1Button.ForeColor = activeColor;
            step1Button.FlatStyle = FlatStyle.Standard;
            step10Button.ForeColor = inactiveColor;
            step10Button.FlatStyle = FlatStyle.Popup;
            step100Button.ForeColor = inactiveColor;
            step100Button.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Like the other two step selectors, this one sets tuningStep and sets all three step
        /// buttons, so exactly one of them is left active whichever of them was active before.
        /// </summary>
        private void SelectStep10(object sender, EventArgs e)
        {
            tuningStep = 10;
            step1Button.ForeColor = inactiveColor;
            step1Button.FlatStyle = FlatStyle.Popup;
            step10Button.ForeColor = activeColor;
            step10Button.FlatStyle = FlatStyle.Standard;
            step100Button.ForeColor = inactiveColor;
            step100Button.FlatStyle = FlatStyle.Popup;
        }


        /// <summary>
        /// The order of the button updates differs from SelectStep1, but the end state is the same
        /// pattern with only step100Button active.
        /// </summary>
        private void SelectStep100(object sender, EventArgs e)
        {
            tuningStep = HundredStep;
            step100Button.ForeColor = activeColor;
            step100Button.FlatStyle = FlatStyle.Standard;
            step10Button.ForeColor = inactiveColor;
            step10Button.FlatStyle = FlatStyle.Popup;
            step1Button.ForeColor = inactiveColor;
            step1Button.FlatStyle = FlatStyle.Popup;
        }

        private void OnSpareButtonOneClick(object sender, EventArgs e)
        {
        }

        private void OnSpareButtonTwoClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The value sent follows the check box's new Checked state, so programmatically changing
        /// Checked also sends the command.
        /// </summary>
        private void OnNoiseReductionCheckedChanged(object sender, EventArgs e)
        {
            if (noiseReductionCheckBox.Checked)
            {
                string powerOnResult = DeviceCommands.WriteNoiseReduction(StringTable.Get(18632));
            }
            else
            {
                string powerOffResult = DeviceCommands.WriteNoiseReduction(StringTable.Get(18625));
            }
        }

        /// <summary>
        /// The state comes from logOptionCheckBox.Checked, whichever control raised the event.
        /// </summary>
        private void OnNoiseBlankerCheckedChanged(object sender, EventArgs e)
        {
            if (logOptionCheckBox.Checked)
            {
                DeviceCommands.WriteNoiseBlanker(StringTable.Get(18632));
            }
            else
            {
                string ledOffResult = DeviceCommands.WriteNoiseBlanker(StringTable.Get(18625));
            }
        }

        private void OnSpareButtonThreeClick(object sender, EventArgs e)
        {
        }

        private void OnSpareButtonFourClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Follows the same on/off mapping as the other check-box handlers, using
        /// MonitorCheckBox.Checked.
        /// </summary>
        private void OnMonitorCheckedChanged(object sender, EventArgs e)
        {
            if (MonitorCheckBox.Checked)
            {
                DeviceCommands.WriteMonitorStatus(StringTable.Get(18632));
            }
            else
            {
                string powerStateOffResult = DeviceCommands.WriteMonitorStatus(StringTable.Get(18625));
            }
        }

        /// <summary>
        /// Sends CompressionSlider.Value as it stands when clicked. Moving the slider without this
        /// click sends nothing from this handler.
        /// </summary>
        private void OnCompressionLevelClick(object sender, EventArgs e)
        {
            string offsetResult = DeviceCommands.WriteCompressionLevel(CompressionSlider.Value);
        }

        private void OnSpareButtonFiveClick(object sender, EventArgs e)
        {
        }

        private void OnSpareButtonSixClick(object sender, EventArgs e)
        {
        }

        private void OnSpareButtonSevenClick(object sender, EventArgs e)
        {
        }

        private void OnSpareButtonEightClick(object sender, EventArgs e)
        {
        }

        private void OnSpareButtonNineClick(object sender, EventArgs e)
        {
        }

        private void UsbButtonClick(object sender, EventArgs e)
        {
            // Styles are reset before usbButton is highlighted, so only that button stays marked
            // active after the click.
            ResetModeButtonStyles();
            usbButton.ForeColor = activeColor;
            usbButton.FlatStyle = FlatStyle.Standard;
            // Both branches apply the same USB setting. One path goes through WriteModeFilter with
            // the VFO named explicitly, and the other path, for StringTable.Get(20791), goes
            // through WriteBasicModeFilter, which takes no VFO argument.
            if (currentMode != StringTable.Get(20791))
            {
                // Any activeVFO other than StringTable.Get(21223), including null before any VFO
                // handler has run, takes the B branch.
                if (activeVFO == StringTable.Get(21223))
                {
                    // Each VFO's USB filter is filled with StringTable.Get(37679) only the first
                    // time it is needed. After that the stored field is reused, so a filter set
                    // elsewhere is kept rather than overwritten.
                    if (vfoA_USB_Filter == null)
                    {
                        vfoA_USB_Filter = StringTable.Get(37679);
                    }
                    string settingsAResult = DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7439), StringTable.Get(21362), vfoA_USB_Filter);
                }
                else
                {
                    if (vfoB_USB_Filter == null)
                    {
                        vfoB_USB_Filter = StringTable.Get(37679);
                    }
                    string settingsBResult = DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(7439), StringTable.Get(21362), vfoB_USB_Filter);
                }
            }
            else
            {
                // In this mode, the A/B choice still picks which stored filter is defaulted and
                // sent, even though the command itself names no VFO.
                if (activeVFO == StringTable.Get(21223))
                {
                    if (vfoA_USB_Filter == null)
                    {
                        vfoA_USB_Filter = StringTable.Get(37679);
                    }
                    string modeAResult = DeviceCommands.WriteBasicModeFilter(StringTable.Get(7439), vfoA_USB_Filter);
                }
                else
                {
                    if (vfoB_USB_Filter == null)
                    {
                        vfoB_USB_Filter = StringTable.Get(37679);
                    }
                    string modeBResult = DeviceCommands.WriteBasicModeFilter(StringTable.Get(7439), vfoB_USB_Filter);
                }
            }
        }
    }
}
