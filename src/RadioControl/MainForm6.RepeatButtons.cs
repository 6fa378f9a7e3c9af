/*
 * Turns button, checkbox and timer events on the main form into commands written through
 * DeviceCommands, each followed by a spoken announcement when the SpeechEnable user setting is on.
 * Several handlers choose their command from state shared across the form: modeVFO_A, activeVFO,
 * alternateMode and dataModeMode decide which VFO and which mode-filter write is used, and the
 * text of checkApfOn records the current step of the APF cycle. The three repeat-toggle handlers
 * share the isInitialized flag with repeatTimer. A click starts the timer and sets the flag, a
 * second click clears it and stops the timer, and the timer's Elapsed handler can also clear the
 * flag.
 */
using System;
using System.Windows.Forms;
using System.Timers;

namespace RadioControl
{
    public partial class MainForm6 : Form, IDocumentModel
    {
        /// <summary>
        /// Sets isPressed while a mouse button is held on the wired control; OnButtonMouseUp clears
        /// it, so the flag is true only between a press and its release.
        /// </summary>
        private void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            isPressed = true;
        }
        private void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            isPressed = false;
        }
        /// <summary>
        /// Writes the alarm state from the checkbox. The value used when checked is the same one
        /// CycleApfOrTwinPeak writes in its two-state branch.
        /// </summary>
        private void OnCompressionCheckedChanged(object sender, EventArgs e)
        {
            // The unchecked value is the one both cycles in CycleApfOrTwinPeak start from and
            // return to.
            if (checkBoxChannelE.Checked == true)
            {
                string hex = DeviceCommands.WriteCompressionStatus(StringTable.Get(18632));

                // Every announcement in this file sits behind the SpeechEnable setting, and
                // StopSpeaking is called before each Speak.
                if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(230260));
                }
            }
            else
            {
                string hex = DeviceCommands.WriteCompressionStatus(StringTable.Get(18625));

                if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(230319));
                }
            }
        }

        private void OnVfoColorCheck(object sender, EventArgs e)
        {
            // The IT frequency is written only when either send button shows activeColor, but the
            // announcement below sits outside that test and is spoken in every case.
            if (buttonSendText.ForeColor == activeColor || buttonSendCw.ForeColor == activeColor)
            {
                DeviceCommands.WriteItFrequency(StringTable.Get(39394));
            }

            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(230382));
            }
        }

        private void OnVfoDataModeClick(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(230435));
            }
            // With alternateMode off, activeVFO picks the VFO. A value equal to the A key writes A
            // with modeVFO_A, and any other value, including an unexpected one, falls through to B
            // with modeVFO_B.
            if (!alternateMode)
            {
                if (activeVFO == StringTable.Get(21223))
                {
                    // Both VFO branches pass dataModeMode and the same final argument. That final
                    // argument is the same start value OnRepeatToggleClick sends.
                    string hex = DeviceCommands.WriteModeFilter(StringTable.Get(21223), modeVFO_A, dataModeMode, StringTable.Get(21367));
                }
                else
                {
                    string hex = DeviceCommands.WriteModeFilter(StringTable.Get(21226), modeVFO_B, dataModeMode, StringTable.Get(21367));
                }
            }
            else
            {
                // In alternateMode the basic write is used with modeVFO_A whatever activeVFO
                // holds, and dataModeMode is not sent.
                DeviceCommands.WriteBasicModeFilter(modeVFO_A, StringTable.Get(21367));
            }
        }

        /// <summary>
        /// Uses the same routing as OnVfoDataModeClick and differs only in the final argument,
        /// which is the start value OnRepeatToggleAltClick uses.
        /// </summary>
        private void OnVfoDataModeAltClick(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(230472));
            }
            if (!alternateMode)
            {
                if (activeVFO == StringTable.Get(21223))
                {
                    string hex = DeviceCommands.WriteModeFilter(StringTable.Get(21223), modeVFO_A, dataModeMode, StringTable.Get(37679));
                }
                else
                {
                    DeviceCommands.WriteModeFilter(StringTable.Get(21226), modeVFO_B, dataModeMode, StringTable.Get(37679));
                }
            }
            else
            {
                string hex = DeviceCommands.WriteBasicModeFilter(modeVFO_A, StringTable.Get(37679));
            }
        }

        /// <summary>
        /// Uses the same routing again, and its final argument matches the start value of
        /// OnRepeatToggleExtraClick.
        /// </summary>
        private void OnVfoDataModeExtraClick(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(230509));
            }
            if (!alternateMode)
            {
                if (activeVFO == StringTable.Get(21223))
                {
                    string hex = DeviceCommands.WriteModeFilter(StringTable.Get(21223), modeVFO_A, dataModeMode, StringTable.Get(39598));
                }
                else
                {
                    DeviceCommands.WriteModeFilter(StringTable.Get(21226), modeVFO_B, dataModeMode, StringTable.Get(39598));
                }
            }
            else
            {
                string hex = DeviceCommands.WriteBasicModeFilter(modeVFO_A, StringTable.Get(39598));
            }
        }

        /// <summary>
        /// The status value sent here is the same one OnApfTypeACheckChanged writes as its region when
        /// checked.
        /// </summary>
        private void OnStatusRefresh(object sender, EventArgs e)
        {
            DeviceCommands.WriteStatus(StringTable.Get(43125));

            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(230546));
            }
        }

        /// <summary>
        /// Sends the other of the two status values: the one OnApfTypeBCheckChanged writes when
        /// checked.
        /// </summary>
        private void OnStatusQuery(object sender, EventArgs e)
        {
            string hex = DeviceCommands.WriteStatus(StringTable.Get(42892));

            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(230581));
            }
        }

        /// <summary>
        /// The region value follows the checkbox state. It is the mirror image of
        /// OnApfTypeBCheckChanged: each checkbox sends opposite values for checked and unchecked.
        /// </summary>
        private void OnApfTypeACheckChanged(object sender, EventArgs e)
        {
            // The two APF checkboxes are not synchronised here, so whichever changed last decides
            // the value on the device. For example, checking A and then checking B leaves B's
            // checked value written.
            if (checkApfTypeA.Checked == true)
            {
                string hex = DeviceCommands.WriteApfType(StringTable.Get(43125));

                if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(230614));
                }
            }
            else
            {
                DeviceCommands.WriteApfType(StringTable.Get(42892));

                if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(230665));
                }
            }
        }

        /// <summary>
        /// Checked here sends the value that OnApfTypeACheckChanged sends when unchecked, and the
        /// reverse. Each choice is paired with the matching announcement.
        /// </summary>
        private void OnApfTypeBCheckChanged(object sender, EventArgs e)
        {
            // Each of the two values is always spoken with the same announcement in both handlers,
            // so what is heard matches what was written.
            if (checkApfTypeB.Checked == true)
            {
                string hex = DeviceCommands.WriteApfType(StringTable.Get(42892));

                if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(230665));
                }
            }
            else
            {
                DeviceCommands.WriteApfType(StringTable.Get(43125));

                if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(230614));
                }
            }
        }

        /// <summary>
        /// Steps checkApfOn through a fixed cycle of values, and only when VFO A is in one of the
        /// two listed mode pairs. The first pair cycles through four values using WriteApfStatus. The
        /// second pair flips between two values using WriteTwinPeak. If the button text matches no
        /// value in the current cycle, nothing is sent or spoken.
        /// </summary>
        private void CycleApfOrTwinPeak(object sender, EventArgs e)
        {
            // Modes are matched by exact string equality against table entries. A modeVFO_A that
            // matches neither pair makes the click do nothing, not even speak.
            if (modeVFO_A == StringTable.Get(7230) || modeVFO_A == StringTable.Get(11235))
            {
                // A four-step cycle. Starting from the shared start value, three clicks move
                // through the other three values, and a fourth click wraps back to the start. The
                // button text and the device write always take the same new value.
                if (checkApfOn.Text == StringTable.Get(18625))
                {
                    checkApfOn.Text = StringTable.Get(42901);
                    string hex = DeviceCommands.WriteApfStatus(StringTable.Get(42901));
                    if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(230714));
                    }
                }
                else if (checkApfOn.Text == StringTable.Get(42901))
                {
                    checkApfOn.Text = StringTable.Get(39784);
                    string hex = DeviceCommands.WriteApfStatus(StringTable.Get(39784));
                    if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(230763));
                    }
                }
                else if (checkApfOn.Text == StringTable.Get(39784))
                {
                    checkApfOn.Text = StringTable.Get(42910);
                    string hex = DeviceCommands.WriteApfStatus(StringTable.Get(42910));
                    if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(230810));
                    }
                }
                else if (checkApfOn.Text == StringTable.Get(42910))
                {
                    // The wrap back to the start value speaks the same announcement that the
                    // two-state branch uses when it switches back.
                    checkApfOn.Text = StringTable.Get(18625);
                    string hex = DeviceCommands.WriteApfStatus(StringTable.Get(18625));
                    if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(230863));
                    }
                }
            }
            else if (modeVFO_A == StringTable.Get(7260) || modeVFO_A == StringTable.Get(11244))
            {
                // If the text holds a value from the four-step cycle other than the shared start,
                // for example after VFO A changed mode mid-cycle, neither test matches and clicks
                // do nothing until the mode or the text changes. The reverse holds for the
                // two-state value under the four-step pair.
                if (checkApfOn.Text == StringTable.Get(18625))
                {
                    checkApfOn.Text = StringTable.Get(18632);
                    string hex = DeviceCommands.WriteTwinPeak(StringTable.Get(18632));
                    if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(230910));
                    }
                }
                else if (checkApfOn.Text == StringTable.Get(18632))
                {
                    checkApfOn.Text = StringTable.Get(18625);
                    DeviceCommands.WriteTwinPeak(StringTable.Get(18625));
                    if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(230863));
                    }
                }
            }
        }

        /// <summary>
        /// Clears the flag but sends no stop command and does not stop the timer itself, so the
        /// next toggle click takes the start path again.
        /// </summary>
        private void OnRepeatTimerElapsed(object sender, ElapsedEventArgs e)
        {
            isInitialized = false;
        }

        /// <summary>
        /// Toggles on isInitialized. The first click starts repeatTimer, sets the flag and starts
        /// the memory, and a second click before the timer fires takes the stop path.
        /// </summary>
        private void OnRepeatToggleClick(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(230955));
            }
            // Copied once so that every comparison below sees the same mode value.
            string mode = modeVFO_A;
            // Four mode values use SendVoice and one other uses the keyer memory read. Any other
            // mode gets only the announcement, and the flag and timer are left untouched.
            if (mode == StringTable.Get(7205) || mode == StringTable.Get(7439) || mode == StringTable.Get(8365) || mode == StringTable.Get(8370))
            {
                if (isInitialized == true)
                {
                    isInitialized = false;
                    // The stop value is the same in all three toggle handlers; only the start
                    // value differs.
                    DeviceCommands.SendVoice(StringTable.Get(21362));
                    repeatTimer.Stop();
                }
                else
                {
                    // The timer is started before the flag is set, and on stop the flag is cleared
                    // before the timer stops.
                    repeatTimer.Start();
                    isInitialized = true;
                    DeviceCommands.SendVoice(StringTable.Get(21367));
                }
            }
            else if (mode == StringTable.Get(7230))
            {
                if (isInitialized == true)
                {
                    isInitialized = false;
                    // In the keyer mode, stopping speaks a fixed table string through
                    // SpeakInChunks and sends no device command.
                    SpeakInChunks(StringTable.Get(50714));
                    repeatTimer.Stop();
                }
                else
                {
                    repeatTimer.Start();
                    isInitialized = true;
                    // The start value selects which keyer memory is read, and its reply is spoken
                    // back through SpeakInChunks after trailing whitespace is trimmed.
                    string reply = DeviceCommands.ReadKeyerMemory(StringTable.Get(21367));
                    string trimmed = reply.TrimEnd();
                    SpeakInChunks(trimmed);
                }
            }
        }

        /// <summary>
        /// Same as OnRepeatToggleClick but with its own announcement and start value.
        /// </summary>
        private void OnRepeatToggleAltClick(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(231000));
            }
            string mode = modeVFO_A;
            // isInitialized is shared by all three toggles. A click on this toggle while another
            // one is running takes the stop path and sends the common stop value instead of
            // starting this toggle's memory.
            if (mode == StringTable.Get(7205) || mode == StringTable.Get(7439) || mode == StringTable.Get(8365) || mode == StringTable.Get(8370))
            {
                if (isInitialized == true)
                {
                    isInitialized = false;
                    string hex = DeviceCommands.SendVoice(StringTable.Get(21362));
                    repeatTimer.Stop();
                }
                else
                {
                    repeatTimer.Start();
                    isInitialized = true;
                    DeviceCommands.SendVoice(StringTable.Get(37679));
                }
            }
            else if (mode == StringTable.Get(7230))
            {
                if (isInitialized == true)
                {
                    isInitialized = false;
                    SpeakInChunks(StringTable.Get(50714));
                    repeatTimer.Stop();
                }
                else
                {
                    repeatTimer.Start();
                    isInitialized = true;
                    string reply = DeviceCommands.ReadKeyerMemory(StringTable.Get(37679));
                    string trimmed = reply.TrimEnd();
                    SpeakInChunks(trimmed);
                }
            }
        }

        /// <summary>
        /// Same as OnRepeatToggleClick, with the third start value, which is also the final
        /// argument of OnVfoDataModeExtraClick.
        /// </summary>
        private void OnRepeatToggleExtraClick(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(231045));
            }
            string mode = modeVFO_A;
            if (mode == StringTable.Get(7205) || mode == StringTable.Get(7439) || mode == StringTable.Get(8365) || mode == StringTable.Get(8370))
            {
                if (isInitialized == true)
                {
                    isInitialized = false;
                    DeviceCommands.SendVoice(StringTable.Get(21362));
                    repeatTimer.Stop();
                }
                else
                {
                    repeatTimer.Start();
                    isInitialized = true;
                    string hex = DeviceCommands.SendVoice(StringTable.Get(39598));
                }
            }
            else if (mode == StringTable.Get(7230))
            {
                if (isInitialized == true)
                {
                    isInitialized = false;
                    SpeakInChunks(StringTable.Get(50714));
                    repeatTimer.Stop();
                }
                else
                {
                    repeatTimer.Start();
                    isInitialized = true;
                    // Reads the third keyer memory and speaks its trimmed reply, matching the
                    // pattern of the other two toggles.
                    string reply = DeviceCommands.ReadKeyerMemory(StringTable.Get(39598));
                    string trimmed = reply.TrimEnd();
                    SpeakInChunks(trimmed);
                }
            }
        }
    }
}
