/*
 * Handlers on the main form that react to three band buttons, step a keyer setting through three
 * values, and open or close an options window. Each band handler may announce itself by speech,
 * clears the button styles and highlights its own button, then picks a setting string: the first
 * time it comes from a band-stack write and after that from a stored entry field. It calls
 * SaveBandState, sends the setting to the device by a route that depends on currentMode and
 * activeVFO, and fills eight info labels. The initialLoadA, initialLoadB and initialLoadC flags
 * are per-handler state that make the first call differ from later ones.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : Form, IDocumentModel
    {
        /// <summary>
        /// Speech runs before the mode test, so it is heard on every call, but the rest happens
        /// only when currentMode equals one of three StringTable values. In any other mode nothing
        /// else changes.
        /// </summary>
        private void UpdateVfoA(object sender, System.EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(232246));
            }

            if (currentMode == StringTable.Get(42260) || currentMode == StringTable.Get(38262))
            {
                // The reset comes first so that the highlight given to btnBand70cm below is the
                // last style written to that button.
                ResetButtonStyles2();
                btnBand70cm.ForeColor = activeColor;
                btnBand70cm.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                string bandSetting;
                // initialLoadA is shared by both mode branches, so the first call in either mode
                // clears it for both. Every later call reads entry13 instead of writing the band
                // stack again.
                if (initialLoadA)
                {
                    bandSetting = DeviceCommands.WriteBandStack(StringTable.Get(18448), 1);
                    initialLoadA = false;
                }
                else
                {
                    // entry13 is used as it stands, so the setting sent is whatever that field
                    // holds at the moment of the click.
                    bandSetting = entry13;
                }

                // SaveBandState runs after the setting is chosen but before any frequency write
                // reaches the device.
                SaveBandState();

                string command;
                // When activeVFO equals StringTable.Get(21223), the setting goes through
                // WriteCounterValue and the mode filter gets that same string. Otherwise it goes
                // through WriteVfoBFrequency and the mode filter gets StringTable.Get(21226). Both
                // routes pass bindingKeyA, B and C.
                if (activeVFO == StringTable.Get(21223))
                {
                    string response = DeviceCommands.WriteCounterValue(bandSetting);
                    command = DeviceCommands.WriteModeFilter(StringTable.Get(21223), bindingKeyA, bindingKeyB, bindingKeyC);
                }
                else
                {
                    string response = DeviceCommands.WriteVfoBFrequency(bandSetting);
                    command = DeviceCommands.WriteModeFilter(StringTable.Get(21226), bindingKeyA, bindingKeyB, bindingKeyC);
                }

                // The label set is chosen by currentBand, not currentMode. If currentBand matches
                // neither value, the eight labels keep their earlier text.
                if (currentBand == StringTable.Get(42260))
                {
                    // Labels 5 to 8 repeat labels 1 to 4 in the same order, so the two groups of
                    // four always show identical text.
                    infoLabel1.Text = StringTable.Get(18440);
                    infoLabel2.Text = StringTable.Get(48380);
                    infoLabel3.Text = StringTable.Get(48269);
                    infoLabel4.Text = StringTable.Get(48385);
                    infoLabel5.Text = StringTable.Get(18440);
                    infoLabel6.Text = StringTable.Get(48380);
                    infoLabel7.Text = StringTable.Get(48269);
                    infoLabel8.Text = StringTable.Get(48385);
                }
                else if (currentBand == StringTable.Get(38262))
                {
                    infoLabel1.Text = StringTable.Get(18471);
                    infoLabel2.Text = StringTable.Get(40033);
                    infoLabel3.Text = StringTable.Get(18440);
                    infoLabel4.Text = StringTable.Get(18430);
                    infoLabel5.Text = StringTable.Get(18471);
                    infoLabel6.Text = StringTable.Get(40033);
                    infoLabel7.Text = StringTable.Get(18440);
                    infoLabel8.Text = StringTable.Get(18430);
                }
            }
            else if (currentMode == StringTable.Get(20791))
            {
                // The third mode has no activeVFO split: one WriteBasicVfoFrequency call sends the
                // setting, and no mode-filter write is made.
                ResetButtonStyles2();
                btnBand70cm.ForeColor = activeColor;
                btnBand70cm.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                // This path does a single WriteBasicVfoFrequency instead of the VFO-specific pair of writes
                // used above.
                string dualSetting;
                if (initialLoadA)
                {
                    // This band-stack write uses a different key (18393) from the two-mode branch
                    // above (18448). Whichever branch runs first decides which one is used,
                    // because initialLoadA is then cleared.
                    dualSetting = DeviceCommands.WriteBandStack(StringTable.Get(18393), 1);
                    initialLoadA = false;
                }
                else
                {
                    dualSetting = entry13;
                }

                SaveBandState();
                DeviceCommands.WriteBasicVfoFrequency(dualSetting);

                infoLabel1.Text = StringTable.Get(18440);
                infoLabel2.Text = StringTable.Get(48269);
                infoLabel3.Text = StringTable.Get(44179);
                infoLabel4.Text = StringTable.Get(48274);
                infoLabel5.Text = StringTable.Get(18440);
                infoLabel6.Text = StringTable.Get(48269);
                infoLabel7.Text = StringTable.Get(44179);
                infoLabel8.Text = StringTable.Get(48274);
            }
        }

        /// <summary>
        /// Unlike the other two handlers this one is public. It mirrors UpdateVfoA, using
        /// btnBand33cm, initialLoadB, entry14 and bindingKeyD, E and F in place of their A-side
        /// counterparts.
        /// </summary>
        public void UpdateVfoB(object sender, System.EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(232281));
            }

            if (currentMode == StringTable.Get(42260) || currentMode == StringTable.Get(38262))
            {
                ResetButtonStyles2();
                btnBand33cm.ForeColor = activeColor;
                btnBand33cm.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                string bandSetting;
                if (initialLoadB)
                {
                    // The result of WriteBandStack becomes the setting only on the first call.
                    // After that, entry14 supplies it.
                    bandSetting = DeviceCommands.WriteBandStack(StringTable.Get(46798), 1);
                    initialLoadB = false;
                }
                else
                {
                    bandSetting = entry14;
                }

                SaveBandState();

                string command;
                // The routing is the same as in UpdateVfoA: WriteCounterValue when activeVFO
                // matches 21223, otherwise WriteVfoBFrequency. Only the three binding keys differ.
                if (activeVFO == StringTable.Get(21223))
                {
                    string response = DeviceCommands.WriteCounterValue(bandSetting);
                    command = DeviceCommands.WriteModeFilter(StringTable.Get(21223), bindingKeyD, bindingKeyE, bindingKeyF);
                }
                else
                {
                    string response = DeviceCommands.WriteVfoBFrequency(bandSetting);
                    command = DeviceCommands.WriteModeFilter(StringTable.Get(21226), bindingKeyD, bindingKeyE, bindingKeyF);
                }

                // Here the second label set sits in a plain else, so any currentBand other than
                // the first value gets it. The labels are therefore rewritten on every call in
                // these two modes.
                if (currentBand == StringTable.Get(42260))
                {
                    infoLabel1.Text = StringTable.Get(18440);
                    infoLabel2.Text = StringTable.Get(18420);
                    infoLabel3.Text = StringTable.Get(48390);
                    infoLabel4.Text = StringTable.Get(48269);
                    infoLabel5.Text = StringTable.Get(18440);
                    infoLabel6.Text = StringTable.Get(18420);
                    infoLabel7.Text = StringTable.Get(48390);
                    infoLabel8.Text = StringTable.Get(48269);
                }
                else
                {
                    infoLabel1.Text = StringTable.Get(18471);
                    infoLabel2.Text = StringTable.Get(40033);
                    infoLabel3.Text = StringTable.Get(18440);
                    infoLabel4.Text = StringTable.Get(18430);
                    infoLabel5.Text = StringTable.Get(18471);
                    infoLabel6.Text = StringTable.Get(40033);
                    infoLabel7.Text = StringTable.Get(18440);
                    infoLabel8.Text = StringTable.Get(18430);
                }
            }
            else if (currentMode == StringTable.Get(20791))
            {
                ResetButtonStyles2();
                btnBand33cm.ForeColor = activeColor;
                btnBand33cm.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                string dualSetting = DeviceCommands.WriteBandStack(StringTable.Get(18400), 1);
                // initialLoadB is shared with the two-mode branch above. Once either branch has
                // run, this one takes entry14.
                if (initialLoadB)
                {
                    dualSetting = DeviceCommands.WriteBandStack(StringTable.Get(18400), 1);
                    initialLoadB = false;
                }
                else
                {
                    dualSetting = entry14;
                }

                SaveBandState();
                // As in UpdateVfoA's third-mode path, one basic frequency write is made, with no
                // activeVFO check.
                DeviceCommands.WriteBasicVfoFrequency(dualSetting);

                infoLabel1.Text = StringTable.Get(44200);
                infoLabel2.Text = StringTable.Get(48395);
                infoLabel3.Text = StringTable.Get(48385);
                infoLabel4.Text = StringTable.Get(48400);
                infoLabel5.Text = StringTable.Get(44200);
                infoLabel6.Text = StringTable.Get(48395);
                infoLabel7.Text = StringTable.Get(48385);
                infoLabel8.Text = StringTable.Get(48400);
            }
        }

        /// <summary>
        /// Only the third mode is handled here. The speech check sits inside that test, so in any
        /// other mode a click makes no sound and changes nothing.
        /// </summary>
        private void UpdateVfoC(object sender, System.EventArgs e)
        {
            if (currentMode == StringTable.Get(20791))
            {
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(232328));
                }

                ResetButtonStyles2();
                btnBand23cm.ForeColor = activeColor;
                btnBand23cm.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                string dualSetting;
                // initialLoadC is used by this handler alone. Its first call writes the band stack
                // with key 18410, and later calls use entry15.
                if (initialLoadC)
                {
                    dualSetting = DeviceCommands.WriteBandStack(StringTable.Get(18410), 1);
                    initialLoadC = false;
                }
                else
                {
                    dualSetting = entry15;
                }

                SaveBandState();
                DeviceCommands.WriteBasicVfoFrequency(dualSetting);

                infoLabel1.Text = StringTable.Get(18471);
                infoLabel2.Text = StringTable.Get(40033);
                infoLabel3.Text = StringTable.Get(18440);
                infoLabel4.Text = StringTable.Get(18430);
                infoLabel5.Text = StringTable.Get(18471);
                infoLabel6.Text = StringTable.Get(40033);
                infoLabel7.Text = StringTable.Get(18440);
                infoLabel8.Text = StringTable.Get(18430);
            }
        }

        /// <summary>
        /// Every click sets checkBoxChannelJ.Checked to true, then moves the text one step around a
        /// ring of three StringTable values (53042, then 53049, then 53056, then back to 53042). If
        /// the text matches none of them, only the checkbox is set and nothing is sent to the
        /// device.
        /// </summary>
        private void CycleKeyerType(object sender, System.EventArgs e)
        {
            checkBoxChannelJ.Checked = true;
            // The else-if chain allows exactly one step per click. Independent if tests would each
            // see the newly set text and carry the value all the way round the ring in one click.
            if (checkBoxChannelJ.Text == StringTable.Get(53042))
            {
                // The new value goes to the device first and then becomes the checkbox text, so
                // the text shown is always the value just sent.
                DeviceCommands.WriteKeyerType(StringTable.Get(53049));
                checkBoxChannelJ.Text = StringTable.Get(53049);
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(232375));
                }
            }
            else if (checkBoxChannelJ.Text == StringTable.Get(53049))
            {
                DeviceCommands.WriteKeyerType(StringTable.Get(53056));
                checkBoxChannelJ.Text = StringTable.Get(53056);
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(232422));
                }
            }
            else if (checkBoxChannelJ.Text == StringTable.Get(53056))
            {
                DeviceCommands.WriteKeyerType(StringTable.Get(53042));
                checkBoxChannelJ.Text = StringTable.Get(53042);
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(232475));
                }
            }
        }

        /// <summary>
        /// The check mark on optionsMenuItem records whether the window is open. A new
        /// InputOutputForm is made for each opening instead of reusing the previous one.
        /// </summary>
        private void ToggleOptionsWindow(object sender, System.EventArgs e)
        {
            if (!optionsMenuItem.Checked)
            {
                // The new window is given a reference to this form when it is built.
                optionsWindow = new InputOutputForm(this);
                optionsWindow.Show();
                optionsMenuItem.Checked = true;
            }
            else
            {
                // Closing goes through the stored optionsWindow instance, which must be the one
                // created by the earlier opening click.
                optionsWindow.Close();
                optionsMenuItem.Checked = false;
            }
        }
    }
}
