/*
 * Cycles the mode shown on actionButton one step per click, sends the matching setting to the
 * device through DeviceCommands.WritePreamp and, if enabled, announces it through SpeechService.
 * The button text is the only state the cycle keeps: each click compares it with StringTable
 * entries and replaces it with the next one. Which cycle applies, and how many steps it has, is
 * chosen from currentBand, from which of three band buttons shows activeColor, from a device state
 * read, and for one group of bands from bnBand. Each displayed text is paired with the same
 * WritePreamp argument and the same spoken string in every branch.
 */
using System;
using System.Speech.Synthesis;
using System.Windows.Forms;
using WelveTor;
using Action = System.Action;
using Application = System.Windows.Forms.Application;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using Control = System.Windows.Forms.Control;
using Cursors = System.Windows.Forms.Cursors;

namespace RadioControl
{
    public partial class MainForm6 : Form, IDocumentModel
    {
        /// <summary>
        /// Handles a click by reading actionButton.Text, picking the next entry of one cycle and
        /// applying it in three steps: set the text, send the device command, then speak if
        /// enabled. The StringTable keys are paired as 48803 with 18625 and 227469, 48810 with
        /// 18471 and 227364, 48819 with 18448 and 227399, and 48828 with 18474 and 227434. A change
        /// to one branch has to keep this pairing in all the others, because the next click is
        /// decided from the text alone.
        /// </summary>
        private void HandleModeClick(object sender, EventArgs e)
        {
            // When currentBand equals this entry, the cycle depends on which of btnBand70cm,
            // btnBand33cm or btnBand23cm has activeColor as its ForeColor, tested in that order.
            // If none of them does, the click changes nothing at all.
            if (currentBand == StringTable.Get(20791))
            {
                if (btnBand70cm.ForeColor == activeColor)
                {
                    // A device read equal to entry 18632 enables the four-step cycle 48803, 48810,
                    // 48819, 48828 and back to 48803; any other result gives the two-step cycle in
                    // the else branch. The read is made on every click, so the chosen cycle can
                    // change from one click to the next.
                    if (DeviceCommands.ReadTrialState() == StringTable.Get(18632))
                    {
                        // The text is set before WritePreamp is called, and the response is kept
                        // in a local that is not read afterwards, so the button shows the new step
                        // whatever the device replies.
                        if (actionButton.Text == StringTable.Get(48803))
                        {
                            actionButton.Text = StringTable.Get(48810);
                            var response = DeviceCommands.WritePreamp(StringTable.Get(18471));

                            // Speech
                            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                            {
                                // SpeechEnable is checked on each click, so changing the setting
                                // takes effect on the next press. When it is off, only the text
                                // and the device change. StopSpeaking is called before Speak in
                                // every branch.
                                SpeechService.StopSpeaking();
                                SpeechService.Speak(StringTable.Get(227364));
                            }
                        }
                        else if (actionButton.Text == StringTable.Get(48810))
                        {
                            // Example: with the 18632 read and the text at entry 48810, the click
                            // sets entry 48819 and sends 18448. In the two-step branch below, the
                            // same text goes back to 48803 instead.
                            actionButton.Text = StringTable.Get(48819);
                            var response = DeviceCommands.WritePreamp(StringTable.Get(18448));

                            // Speech

                            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak(StringTable.Get(227399));
                            }



                        }
                        else if (actionButton.Text == StringTable.Get(48819))
                        {
                            // Fourth step, reachable only in the 18632 case. The next click falls
                            // into the else branch and returns to 48803.
                            actionButton.Text = StringTable.Get(48828);
                            var response = DeviceCommands.WritePreamp(StringTable.Get(18474));

                            // Speech
                            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak(StringTable.Get(227434));
                            }
                        }
                        else
                        {
                            // The else branch catches 48828 and also any text outside the four
                            // entries, so an unrecognised label resets the cycle to its first
                            // step, 48803, and sends 18625.
                            actionButton.Text = StringTable.Get(48803);
                            var response = DeviceCommands.WritePreamp(StringTable.Get(18625));

                            // Speech
                            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak(StringTable.Get(227469));
                            }
                        }
                    }
                    else
                    {
                        // Two-step cycle between 48803 and 48810, with no else branch. If the text
                        // is 48819 or 48828, for instance left over from a click made while the
                        // device read matched, neither test holds and the click sends and speaks
                        // nothing.
                        if (actionButton.Text == StringTable.Get(48803))
                        {
                            actionButton.Text = StringTable.Get(48810);
                            var response = DeviceCommands.WritePreamp(StringTable.Get(18471));

                            // Speech
                            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak(StringTable.Get(227364));
                            }
                        }
                        else if (actionButton.Text == StringTable.Get(48810))
                        {
                            // Second step of the short cycle: it sends the same 18625 setting that
                            // the four-step cycle's else branch sends when it returns to 48803.
                            actionButton.Text = StringTable.Get(48803);
                            var response = DeviceCommands.WritePreamp(StringTable.Get(18625));

                            // Speech
                            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak(StringTable.Get(227469));
                            }
                        }
                    }
                }
                else if (btnBand33cm.ForeColor == activeColor)
                {
                    // Same structure as the btnBand70cm branch, except that the four-step cycle is
                    // enabled by ReadSubscriptionState instead of ReadTrialState, compared with
                    // the same entry 18632.
                    if (DeviceCommands.ReadSubscriptionState() == StringTable.Get(18632))
                    {
                        // The four steps and their WritePreamp and speech arguments match the
                        // btnBand70cm branch exactly.
                        if (actionButton.Text == StringTable.Get(48803))
                        {
                            actionButton.Text = StringTable.Get(48810);
                            var response = DeviceCommands.WritePreamp(StringTable.Get(18471));

                            // Speech
                            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak(StringTable.Get(227364));
                            }
                        }
                        else if (actionButton.Text == StringTable.Get(48810))
                        {
                            actionButton.Text = StringTable.Get(48819);
                            var response = DeviceCommands.WritePreamp(StringTable.Get(18448));

                            // Speech
                            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak(StringTable.Get(227399));
                            }
                        }
                        else if (actionButton.Text == StringTable.Get(48819))
                        {
                            actionButton.Text = StringTable.Get(48828);
                            var response = DeviceCommands.WritePreamp(StringTable.Get(18474));

                            // Speech
                            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak(StringTable.Get(227434));
                            }
                        }
                        else
                        {
                            actionButton.Text = StringTable.Get(48803);
                            var response = DeviceCommands.WritePreamp(StringTable.Get(18625));

                            // Speech
                            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak(StringTable.Get(227469));
                            }
                        }
                    }
                    else
                    {
                        // As in the btnBand70cm branch, texts other than 48803 and 48810 leave
                        // this block without any change.
                        if (actionButton.Text == StringTable.Get(48803))
                        {
                            actionButton.Text = StringTable.Get(48810);
                            var response = DeviceCommands.WritePreamp(StringTable.Get(18471));

                            // Speech
                            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak(StringTable.Get(227364));
                            }
                        }
                        else if (actionButton.Text == StringTable.Get(48810))
                        {
                            actionButton.Text = StringTable.Get(48803);
                            var response = DeviceCommands.WritePreamp(StringTable.Get(18625));

                            // Speech
                            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak(StringTable.Get(227469));
                            }
                        }
                    }
                }
                else if (btnBand23cm.ForeColor == activeColor)
                {
                    // Same cycles again, driven by a third device read. Here the return value of
                    // WritePreamp is discarded.
                    if (DeviceCommands.ReadSupportState() == StringTable.Get(18632))
                    {
                        // Step pairing is the same as in the two branches above.
                        if (actionButton.Text == StringTable.Get(48803))
                        {
                            actionButton.Text = StringTable.Get(48810);
                            DeviceCommands.WritePreamp(StringTable.Get(18471));

                            // Speech
                            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak(StringTable.Get(227364));
                            }
                        }
                        else if (actionButton.Text == StringTable.Get(48810))
                        {
                            actionButton.Text = StringTable.Get(48819);
                            DeviceCommands.WritePreamp(StringTable.Get(18448));

                            // Speech
                            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak(StringTable.Get(227399));
                            }

                        }
                        else if (actionButton.Text == StringTable.Get(48819))
                        {
                            actionButton.Text = StringTable.Get(48828);
                            DeviceCommands.WritePreamp(StringTable.Get(18474));

                            // Speech
                            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak(StringTable.Get(227434));
                            }
                        }
                        else
                        {
                            actionButton.Text = StringTable.Get(48803);
                            DeviceCommands.WritePreamp(StringTable.Get(18625));

                            // Speech
                            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak(StringTable.Get(227469));
                            }
                        }
                    }
                    else
                    {
                        // Same two-step cycle without an else branch, so 48819 or 48828 left on
                        // the button makes the click do nothing.
                        if (actionButton.Text == StringTable.Get(48803))
                        {
                            actionButton.Text = StringTable.Get(48810);
                            DeviceCommands.WritePreamp(StringTable.Get(18471));

                            // Speech
                            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak(StringTable.Get(227364));
                            }
                        }
                        else if (actionButton.Text == StringTable.Get(48810))
                        {
                            actionButton.Text = StringTable.Get(48803);
                            DeviceCommands.WritePreamp(StringTable.Get(18625));

                            // Speech
                            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak(StringTable.Get(227469));
                            }
                        }
                    }
                }
            }
            else if (currentBand != StringTable.Get(42260) &&
                     currentBand != StringTable.Get(38262))

            {
                // Reached for any currentBand other than entries 20791, 42260 and 38262, with no
                // band button or device read involved. The cycle has three steps: 48803 to 48810
                // to 48819, then back.
                if (actionButton.Text == StringTable.Get(48803))
                {
                    actionButton.Text = StringTable.Get(48810);
                    var response = DeviceCommands.WritePreamp(StringTable.Get(18471));

                    // Speech
                    if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(227364));
                    }
                }
                else if (actionButton.Text == StringTable.Get(48810))
                {
                    // Here 48819 is the last step, and 48828 is never set; the next click lands in
                    // the else branch.
                    actionButton.Text = StringTable.Get(48819);
                    var response = DeviceCommands.WritePreamp(StringTable.Get(18448));


                    // Speech
                    if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(227399));
                    }


                }
                else
                {
                    // Catches 48819, 48828 left over from a four-step band, and any unrecognised
                    // text, and resets to 48803 with 18625.
                    actionButton.Text = StringTable.Get(48803);
                    var response = DeviceCommands.WritePreamp(StringTable.Get(18625));

                    // Speech
                    if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(227469));
                    }
                }
            }
            else
            {
                // Reached only when currentBand is entry 42260 or 38262. The first step is the
                // same as in every other cycle: 48803 moves to 48810 and sends 18471.
                if (actionButton.Text == StringTable.Get(48803))
                {
                    actionButton.Text = StringTable.Get(48810);
                    var response = DeviceCommands.WritePreamp(StringTable.Get(18471));

                    // Speech
                    if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(227364));
                    }
                }
                else if (actionButton.Text == StringTable.Get(48810))
                {
                    // From 48810 the next step depends on bnBand, a field separate from
                    // currentBand. For the three listed entries the cycle has two steps and
                    // returns to 48803; for any other bnBand, including null, it continues to
                    // 48819. Example: with bnBand equal to entry 46789 and the text at 48810, the
                    // click sets 48803, sends 18625 and speaks 227469.
                    if (bnBand == StringTable.Get(46656) ||
                        bnBand == StringTable.Get(46789) ||
                        bnBand == StringTable.Get(48222))
                    {
                        actionButton.Text = StringTable.Get(48803);
                        var response =
                            DeviceCommands.WritePreamp(
                                StringTable.Get(18625));

                        // Speech
                        if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechService.StopSpeaking();
                            SpeechService.Speak(StringTable.Get(227469));
                        }
                    }
                    else
                    {
                        // Third step for bnBand values outside the three entries. The following
                        // click reaches the final else and returns to 48803.
                        actionButton.Text = StringTable.Get(48819);
                        var response = DeviceCommands.WritePreamp(StringTable.Get(18448));

                        // Speech
                        if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechService.StopSpeaking();
                            SpeechService.Speak(StringTable.Get(227399));
                        }
                    }
                }
                else
                {
                    // Catches 48819 and any other text and returns to 48803, so for these bands
                    // the longest cycle is three steps.
                    actionButton.Text = StringTable.Get(48803);
                    var response = DeviceCommands.WritePreamp(StringTable.Get(18625));

                    // Speech

                    if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(227469));
                    }
                }
            }
        }
    }
}
