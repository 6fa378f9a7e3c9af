/*
 * Turns the main form's control events and function keys into device commands sent through
 * DeviceCommands, with the argument strings taken from StringTable. Most handlers pass the same
 * first table entry and choose the second from form state such as Bandwidth, autoMode,
 * boundsEnabled, a button's text or color, or a slider value. F1 to F8 pass stored macros to
 * chartLinker, F9 and F10 shift a counter value by the step in maxSamples, and the plus keys cycle
 * that step. Device replies are examined only in OnModeButtonClick; elsewhere they are held in
 * locals or dropped.
 */
namespace RadioControl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class MainForm : System.Windows.Forms.Form
    {



        /// <summary>
        /// Sends a scope span picked from Bandwidth; the two branches use different Bandwidth
        /// scales but the same seven span entries in the same order.
        /// </summary>
        private void OnFrequencyStepSelected(object sender, System.EventArgs e)
        {
            // The auto branch runs only when autoMode is set and activeMode differs from one table
            // entry; every other combination falls to the small-value branch below.
            if (autoMode && activeMode != StringTable.Get(46649))
            {
                // Auto-branch values 5000, 10000, 25000, 50000, 100000, 250000 and 500000 map one
                // to one onto the spans that 10, 20, 50, 100, 200, 500 and 1000 get in the other
                // branch. For example, Bandwidth 25000 here sends the same span as Bandwidth 50
                // there.
                if (Bandwidth == 5000)
                {
                    string reply = DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(75690));
                }
                else if (Bandwidth == 10000)
                {
                    DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(40033));
                }
                else if (Bandwidth == 25000)
                {
                    string reply = DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(18440));
                }
                else if (Bandwidth == 50000)
                {
                    string reply = DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(48380));
                }
                else if (Bandwidth == 100000)
                {
                    string reply = DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(48269));
                }
                else if (Bandwidth == 250000)
                {
                    DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(44179));
                }
                else if (Bandwidth == 500000)
                {
                    string reply = DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(75683));
                }
            }
            else
            {
                // Any Bandwidth not in this branch's list, including an auto-scale value such as
                // 5000 reaching here, sends no command.
                if (Bandwidth == 10)
                {
                    DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(75690));
                }
                else if (Bandwidth == 20)
                {
                    string reply = DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(40033));
                }
                else if (Bandwidth == 50)
                {
                    string reply = DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(18440));
                }
                else if (Bandwidth == 100)
                {
                    string reply = DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(48380));
                }
                else if (Bandwidth == 200)
                {
                    string reply = DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(48269));
                }
                else if (Bandwidth == 500)
                {
                    string reply = DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(44179));
                }
                else if (Bandwidth == 1000)
                {
                    string reply = DeviceCommands.WriteScopeSpan(StringTable.Get(21223), StringTable.Get(75683));
                }
            }
        }

        /// <summary>
        /// Sends the fixed-mode value that OnConnectionStateChanged also sends in auto mode when
        /// the button color differs from popupButtonColor.
        /// </summary>
        private void OnStopClick(object sender, System.EventArgs e)
        {
            DeviceCommands.WriteScopeCenterFixedMode(StringTable.Get(21223), StringTable.Get(50546));
        }

        private void OnStartClick(object sender, System.EventArgs e)
        {
            // While boundsEnabled is set the click does nothing; otherwise it sends the value that
            // OnConnectionStateChanged sends in manual mode for the standard color.
            if (!boundsEnabled)
            {
                string reply = DeviceCommands.WriteScopeCenterFixedMode(StringTable.Get(21223), StringTable.Get(50559));
            }
        }

        private void OnSettingsClick(object sender, System.EventArgs e)
        {
            // IsCompanionOpen keeps a second click from opening another SettingsForm. It is set
            // true here, so later clicks do nothing until other code clears it.
            if (!IsCompanionOpen)
            {
                companionForm = new SettingsForm(this);
                IsCompanionOpen = true;
                companionForm.Show();
            }
        }

        /// <summary>
        /// Applies a scope edge chosen by comparing importButton's text with four table entries; it
        /// does nothing in auto mode or when the text matches none of them.
        /// </summary>
        private void OnModeButtonClick(object sender, System.EventArgs e)
        {
            if (!autoMode)
            {
                if (importButton.Text == StringTable.Get(76949))
                {
                    string reply = DeviceCommands.WriteScopeEdge(StringTable.Get(21223), StringTable.Get(18448));
                }
                else if (importButton.Text == StringTable.Get(76962))
                {
                    string reply = DeviceCommands.WriteScopeEdge(StringTable.Get(21223), StringTable.Get(18474));
                }
                else if (importButton.Text == StringTable.Get(76975))
                {
                    // For the third text, a first edge command is sent, and if the reply equals a
                    // given table entry a second command follows with the value the fourth text
                    // uses.
                    string reply = DeviceCommands.WriteScopeEdge(StringTable.Get(21223), StringTable.Get(37895));
                    if (reply == StringTable.Get(5825))
                    {
                        reply = DeviceCommands.WriteScopeEdge(StringTable.Get(21223), StringTable.Get(18471));
                    }
                }
                else if (importButton.Text == StringTable.Get(76988))
                {
                    string reply = DeviceCommands.WriteScopeEdge(StringTable.Get(21223), StringTable.Get(18471));
                }
            }
        }

        /// <summary>
        /// Mirrors the check box into LogEnabled on every change, so the flag always matches the
        /// box after the event.
        /// </summary>
        private void OnAutoCheckedChanged(object sender, System.EventArgs e)
        {
            if (autoCheckBox.Checked)
            {
                LogEnabled = true;
            }
            else
            {
                LogEnabled = false;
            }
        }

        /// <summary>
        /// Handles keys before the focused control sees them. Returning true marks a key as
        /// consumed; returning false lets normal processing continue.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == System.Windows.Forms.Keys.F1)
            {
                // F1 to F8 follow one pattern, each with its own macro setting. A macro is sent
                // only when its last character equals a table entry, yet the key is reported
                // handled either way.
                try
                {
                    string macro = WelveTor.Properties.Settings.Default.F1Macro;
                    // An empty macro makes Substring get a start index of -1 and throw, and a null
                    // macro throws on Length; the catch then returns false and the key passes
                    // through.
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                    {
                        chartLinker.SendCommand(macro);
                    }
                    return true;
                }
                catch (System.Exception)
                {
                    return false;
                }
            }
            else if (keyData == System.Windows.Forms.Keys.F2)
            {
                try
                {
                    string macro = WelveTor.Properties.Settings.Default.F2Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                    {
                        chartLinker.SendCommand(macro);
                    }
                    return true;
                }
                catch (System.Exception)
                {
                    return false;
                }
            }
            else if (keyData == System.Windows.Forms.Keys.F3)
            {
                try
                {
                    string macro = WelveTor.Properties.Settings.Default.F3Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                    {
                        chartLinker.SendCommand(macro);
                    }
                    return true;
                }
                catch (System.Exception)
                {
                    return false;
                }
            }
            else if (keyData == System.Windows.Forms.Keys.F4)
            {
                try
                {
                    string macro = WelveTor.Properties.Settings.Default.F4Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                    {
                        chartLinker.SendCommand(macro);
                    }
                    return true;
                }
                catch (System.Exception)
                {
                    return false;
                }
            }
            else if (keyData == System.Windows.Forms.Keys.F5)
            {
                try
                {
                    string macro = WelveTor.Properties.Settings.Default.F5Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                    {
                        chartLinker.SendCommand(macro);
                    }
                    return true;
                }
                catch (System.Exception)
                {
                    return false;
                }
            }
            else if (keyData == System.Windows.Forms.Keys.F6)
            {
                try
                {
                    string macro = WelveTor.Properties.Settings.Default.F6Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                    {
                        chartLinker.SendCommand(macro);
                    }
                    return true;
                }
                catch (System.Exception)
                {
                    return false;
                }
            }
            else if (keyData == System.Windows.Forms.Keys.F7)
            {
                try
                {
                    string macro = WelveTor.Properties.Settings.Default.F7Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                    {
                        chartLinker.SendCommand(macro);
                    }
                    return true;
                }
                catch (System.Exception)
                {
                    return false;
                }
            }
            else if (keyData == System.Windows.Forms.Keys.F8)
            {
                try
                {
                    string macro = WelveTor.Properties.Settings.Default.F8Macro;
                    if (macro.Substring(macro.Length - 1, 1) == StringTable.Get(5796))
                    {
                        chartLinker.SendCommand(macro);
                    }
                    return true;
                }
                catch (System.Exception)
                {
                    return false;
                }
            }
            else if (keyData == System.Windows.Forms.Keys.F9)
            {
                // F9 and F10 display the current step and then write the counter value as
                // centerFrequency2 times 1000, minus the step for F9 or plus it for F10.
                minLabel.Text = StringTable.Get(77001) + maxSamples;
                minLabel.Visible = true;
                // With centerFrequency2 at 14074 and maxSamples at 100, this yields 14074000 - 100
                // = 14073900, which is sent as text.
                double frequency = centerFrequency2 * 1000 - maxSamples;
                string frequencyText = System.Convert.ToString(frequency);
                string reply = DeviceCommands.WriteCounterValue(frequencyText);
                return true;
            }
            else if (keyData == System.Windows.Forms.Keys.F10)
            {
                minLabel.Text = StringTable.Get(77001) + maxSamples;
                minLabel.Visible = true;
                double frequency = centerFrequency2 * 1000 + maxSamples;
                string frequencyText = System.Convert.ToString(frequency);
                string reply = DeviceCommands.WriteCounterValue(frequencyText);
                return true;
            }
            else if (keyData == (System.Windows.Forms.Keys.Oemplus | System.Windows.Forms.Keys.Shift) || keyData == System.Windows.Forms.Keys.Add)
            {
                // The step is compared as text against five table entries and replaced with 10,
                // 100, 1000, 10000 or 1 on a match. Any other value stays unchanged but is still
                // stored and shown.
                string increment = System.Convert.ToString(maxSamples);
                if (increment == StringTable.Get(18471))
                {
                    maxSamples = 10;
                }
                else if (increment == StringTable.Get(18440))
                {
                    maxSamples = 100;
                }
                else if (increment == StringTable.Get(44179))
                {
                    maxSamples = 1000;
                }
                else if (increment == StringTable.Get(50537))
                {
                    maxSamples = 10000;
                }
                else if (increment == StringTable.Get(48614))
                {
                    maxSamples = 1;
                }
                // The new step is written to the keyboard tune increment setting so it stays in
                // step with maxSamples.
                WelveTor.Properties.Settings.Default.VFOAS_KeyboardTuneIncrement = maxSamples;
                minLabel.Text = StringTable.Get(77001) + maxSamples;
                minLabel.Visible = true;
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Only acts while autoRefresh is set; otherwise the click is ignored.
        /// </summary>
        private void OnTuneUpClick(object sender, System.EventArgs e)
        {
            if (autoRefresh)
            {
                ZoomAtMouse();
            }
        }

        /// <summary>
        /// Same autoRefresh guard as OnTuneUpClick, but it calls UpdateZoomFromCursor instead.
        /// </summary>
        private void OnTuneDownClick(object sender, System.EventArgs e)
        {
            if (autoRefresh)
            {
                UpdateZoomFromCursor();
            }
        }

        private void OnVolumeScroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // The slider value is halved and multiplied by 100, so a value of 3 gives 150, sent as
            // the reference level.
            double level = colorSlider.Value / 2.0 * 100.0;
            string levelText = System.Convert.ToString(level);
            string reply = DeviceCommands.WriteScopeReferenceLevel(StringTable.Get(21223), levelText);
        }

        private void OnQueryClick(object sender, System.EventArgs e)
        {
            // This handler and OnQueryAltClick send the same command with two different table
            // values.
            string reply = DeviceCommands.WriteScopeMainSub(StringTable.Get(50570));
        }

        private void OnQueryAltClick(object sender, System.EventArgs e)
        {
            string reply = DeviceCommands.WriteScopeMainSub(StringTable.Get(50676));
        }

        /// <summary>
        /// Space sends one transceiver status while held down and OnSpaceKeyUp sends another on
        /// release, both only while the SpaceBarTransmit setting is on. Other keys are ignored.
        /// </summary>
        private void OnSpaceKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpaceBarTransmit)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Space)
                {
                    DeviceCommands.WriteTransceiverStatus(StringTable.Get(18840));
                }
            }
        }

        private void OnSpaceKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpaceBarTransmit)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Space)
                {
                    DeviceCommands.WriteTransceiverStatus(StringTable.Get(18922));
                }
            }
        }

        private void OnStartPttClick(object sender, System.EventArgs e)
        {
            // Shares the boundsEnabled guard with OnStartClick but sends a different fixed-mode
            // value.
            if (!boundsEnabled)
            {
                DeviceCommands.WriteScopeCenterFixedMode(StringTable.Get(21223), StringTable.Get(77016));
            }
        }

        /// <summary>
        /// This handler, OnResetClick and OnStatusClick set the scope speed to three different
        /// table values.
        /// </summary>
        private void OnRefreshClick(object sender, System.EventArgs e)
        {
            DeviceCommands.WriteScopeSpeed(StringTable.Get(21223), StringTable.Get(37986));
        }

        private void OnResetClick(object sender, System.EventArgs e)
        {
            DeviceCommands.WriteScopeSpeed(StringTable.Get(21223), StringTable.Get(39784));
        }

        private void OnStatusClick(object sender, System.EventArgs e)
        {
            string reply = DeviceCommands.WriteScopeSpeed(StringTable.Get(21223), StringTable.Get(39791));
        }

        /// <summary>
        /// Picks one of four fixed-mode values from autoMode and connectButton2's text color.
        /// </summary>
        private void OnConnectionStateChanged(object sender, System.EventArgs e)
        {
            if (autoMode)
            {
                // In auto mode the test is against popupButtonColor; in manual mode it is against
                // standardButtonColor, so the same color can lead to different commands depending
                // on the mode.
                if (connectButton2.ForeColor == popupButtonColor)
                {
                    string reply = DeviceCommands.WriteScopeCenterFixedMode(StringTable.Get(21223), StringTable.Get(75697));
                }
                else
                {
                    string reply = DeviceCommands.WriteScopeCenterFixedMode(StringTable.Get(21223), StringTable.Get(50546));
                }
            }
            else
            {
                if (connectButton2.ForeColor == standardButtonColor)
                {
                    string reply = DeviceCommands.WriteScopeCenterFixedMode(StringTable.Get(21223), StringTable.Get(50559));
                }
                else
                {
                    string reply = DeviceCommands.WriteScopeCenterFixedMode(StringTable.Get(21223), StringTable.Get(75712));
                }
            }
        }

        private void OnAveragingChanged(object sender, System.EventArgs e)
        {
            // The spinner value is truncated to int, stored in averagingCount, and saved to
            // settings at once, so it persists even if the form later closes abnormally.
            averagingCount = (int)averagingUpDown.Value;
            WelveTor.Properties.Settings.Default.LanScopeAveraging = (decimal)averagingCount;
            WelveTor.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Releases the designer's components container only on an explicit dispose, not on
        /// finalization, and then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
