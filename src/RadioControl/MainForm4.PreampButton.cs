/*
 * Advances the preamp button one step per click and sends the matching preamp setting through
 * DeviceCommands.WritePreamp. The button's own Text is the only record of the current step: each
 * click compares it with StringTable labels, picks the next label and writes it back. Which cycle
 * applies depends on currentMode2, which band button shows activeColor, a state read from
 * DeviceCommands, and bnBand.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Drawing.Imaging;
using Microsoft.Win32;
using System.Speech;
using System.Speech.Synthesis;
namespace RadioControl {
    public partial class MainForm4 : Form, IDocumentModel {
        /// <summary>
        /// Every branch pairs a label with one command id: 48803 with 18625, 48810 with 18471,
        /// 48819 with 18448, and 48828 with 18474. This keeps the shown label matched to the last
        /// value written. The label is set before the write, and the next click reads it back to
        /// find its step.
        /// </summary>
        private void HandleClick(object sender, EventArgs e) {
            // In this mode the cycle length depends on which of the three band buttons is lit. If
            // none shows activeColor, the click changes nothing.
            if (currentMode2 == StringTable.Get(20791)) {
                if (band2mButton.ForeColor == activeColor) {
                    // When the read state equals id 18632 the button runs through four steps,
                    // 48803 to 48810 to 48819 to 48828 and back; otherwise it uses only two.
                    if (DeviceCommands.ReadTrialState() == StringTable.Get(18632)) {
                        if (PreAmpButton.Text == StringTable.Get(48803)) {
                            PreAmpButton.Text = StringTable.Get(48810);
                            DeviceCommands.WritePreamp(StringTable.Get(18471));
                        } else if (PreAmpButton.Text == StringTable.Get(48810)) {
                            PreAmpButton.Text = StringTable.Get(48819);
                            DeviceCommands.WritePreamp(StringTable.Get(18448));
                        } else if (PreAmpButton.Text == StringTable.Get(48819)) {
                            PreAmpButton.Text = StringTable.Get(48828);
                            DeviceCommands.WritePreamp(StringTable.Get(18474));
                        } else {
                            PreAmpButton.Text = StringTable.Get(48803);
                            DeviceCommands.WritePreamp(StringTable.Get(18625));
                        }
                    } else {
                        // In the two-step cycle, 48803 and 48810 alternate. A label left at 48819
                        // or 48828 from the four-step cycle matches neither test, so the click
                        // leaves it as it is and writes nothing.
                        if (PreAmpButton.Text == StringTable.Get(48803)) {
                            PreAmpButton.Text = StringTable.Get(48810);
                            DeviceCommands.WritePreamp(StringTable.Get(18471));
                        } else if (PreAmpButton.Text == StringTable.Get(48810)) {
                            PreAmpButton.Text = StringTable.Get(48803);
                            DeviceCommands.WritePreamp(StringTable.Get(18625));
                        }
                    }
                } else if (band70cmButton.ForeColor == activeColor) {
                    // This makes the same choice as for the first band, but the deciding state
                    // comes from ReadSubscriptionState.
                    if (DeviceCommands.ReadSubscriptionState() == StringTable.Get(18632)) {
                        if (PreAmpButton.Text == StringTable.Get(48803)) {
                            PreAmpButton.Text = StringTable.Get(48810);
                            DeviceCommands.WritePreamp(StringTable.Get(18471));
                        } else if (PreAmpButton.Text == StringTable.Get(48810)) {
                            PreAmpButton.Text = StringTable.Get(48819);
                            DeviceCommands.WritePreamp(StringTable.Get(18448));
                        } else if (PreAmpButton.Text == StringTable.Get(48819)) {
                            PreAmpButton.Text = StringTable.Get(48828);
                            DeviceCommands.WritePreamp(StringTable.Get(18474));
                        } else {
                            PreAmpButton.Text = StringTable.Get(48803);
                            DeviceCommands.WritePreamp(StringTable.Get(18625));
                        }
                    } else {
                        if (PreAmpButton.Text == StringTable.Get(48803)) {
                            PreAmpButton.Text = StringTable.Get(48810);
                            DeviceCommands.WritePreamp(StringTable.Get(18471));
                        } else if (PreAmpButton.Text == StringTable.Get(48810)) {
                            PreAmpButton.Text = StringTable.Get(48803);
                            DeviceCommands.WritePreamp(StringTable.Get(18625));
                        }
                    }
                } else if (band23cmButton.ForeColor == activeColor) {
                    // This makes the same choice again, with the deciding state read from
                    // ReadSupportState.
                    if (DeviceCommands.ReadSupportState() == StringTable.Get(18632)) {
                        if (PreAmpButton.Text == StringTable.Get(48803)) {
                            PreAmpButton.Text = StringTable.Get(48810);
                            DeviceCommands.WritePreamp(StringTable.Get(18471));
                        } else if (PreAmpButton.Text == StringTable.Get(48810)) {
                            PreAmpButton.Text = StringTable.Get(48819);
                            DeviceCommands.WritePreamp(StringTable.Get(18448));
                        } else if (PreAmpButton.Text == StringTable.Get(48819)) {
                            PreAmpButton.Text = StringTable.Get(48828);
                            DeviceCommands.WritePreamp(StringTable.Get(18474));
                        } else {
                            PreAmpButton.Text = StringTable.Get(48803);
                            DeviceCommands.WritePreamp(StringTable.Get(18625));
                        }
                    } else {
                        if (PreAmpButton.Text == StringTable.Get(48803)) {
                            PreAmpButton.Text = StringTable.Get(48810);
                            DeviceCommands.WritePreamp(StringTable.Get(18471));
                        } else if (PreAmpButton.Text == StringTable.Get(48810)) {
                            PreAmpButton.Text = StringTable.Get(48803);
                            DeviceCommands.WritePreamp(StringTable.Get(18625));
                        }
                    }
                }
            } else if (currentMode2 != StringTable.Get(42260) && currentMode2 != StringTable.Get(38262)) {
                if (PreAmpButton.Text == StringTable.Get(48803)) {
                    PreAmpButton.Text = StringTable.Get(48810);
                    DeviceCommands.WritePreamp(StringTable.Get(18471));
                } else if (PreAmpButton.Text == StringTable.Get(48810)) {
                    PreAmpButton.Text = StringTable.Get(48819);
                    DeviceCommands.WritePreamp(StringTable.Get(18448));
                } else {
                    PreAmpButton.Text = StringTable.Get(48803);
                    DeviceCommands.WritePreamp(StringTable.Get(18625));
                }
            } else {
                // For modes 42260 and 38262 the cycle is normally three steps, shortened to two on
                // some bands.
                if (PreAmpButton.Text == StringTable.Get(48803)) {
                    PreAmpButton.Text = StringTable.Get(48810);
                    DeviceCommands.WritePreamp(StringTable.Get(18471));
                } else if (PreAmpButton.Text == StringTable.Get(48810)) {
                    // When bnBand matches one of these three ids, the 48819 step is skipped. For
                    // example, from 48810 the click goes straight back to 48803 and writes 18625
                    // instead of 18448.
                    if (bnBand == StringTable.Get(46656) || bnBand == StringTable.Get(46789) || bnBand == StringTable.Get(48222)) {
                        PreAmpButton.Text = StringTable.Get(48803);
                        DeviceCommands.WritePreamp(StringTable.Get(18625));
                    } else {
                        PreAmpButton.Text = StringTable.Get(48819);
                        DeviceCommands.WritePreamp(StringTable.Get(18448));
                    }
                } else {
                    // Labels 48819, 48828 or anything unmatched end here and restart the cycle at
                    // 48803.
                    PreAmpButton.Text = StringTable.Get(48803);
                    DeviceCommands.WritePreamp(StringTable.Get(18625));
                }
            }
        }
    }
}
