/*
 * Handles the keyboard and the twenty macro buttons on the main form, using
 * Properties.Settings.Default as the shared store for each macro's label and command text. Key
 * events go to DeviceCommands: the space bar writes one transceiver status on press and another on
 * release, and S calls SetSpeechOut. A macro click reads its command from settings at click time
 * and passes it to SendCommand, while ApplyMacroLabels copies only the labels onto the buttons.
 * LoadMacroFile fills all twenty label and command pairs from a text file, and OpenMacroSettings
 * runs the macro editor and then hands the stored file name to ChooseMacroFile.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Media;
using Newtonsoft.Json;
using Properties = WelveTor.Properties;

namespace RadioControl
{
    public partial class MainForm4 : Form, IDocumentModel
    {
        /// <summary>
        /// Two independent checks run here. The space bar keys transmit only while SpaceBarTransmit
        /// is on. The S key always calls SetSpeechOut, whatever that setting is, and it is
        /// not marked handled.
        /// </summary>
        private void HandleKeyDown2(object sender, KeyEventArgs e)
        {
            if (Properties.Settings.Default.SpaceBarTransmit)
            {
                if (e.KeyCode == Keys.Space)
                {
                    DeviceCommands.WriteTransceiverStatus(StringTable.Get(18840));
                    // Marking the space key handled keeps it from being processed further, so a
                    // focused control does not also act on it. The S branch below has no such
                    // line.
                    e.Handled = true;
                }
            }

            // This check is outside the SpaceBarTransmit block, so S works even when space-bar
            // transmit is turned off.
            if (e.KeyCode == Keys.S)
            {
                DeviceCommands.SetSpeechOut();
            }
        }

        /// <summary>
        /// This is the release half of the space-bar pair. It writes a different StringTable entry
        /// from the one HandleKeyDown2 writes on press. It reads SpaceBarTransmit again, so if the
        /// setting is switched off while space is held, no release status is written.
        /// </summary>
        private void HandleKeyUp(object sender, KeyEventArgs e)
        {
            if (Properties.Settings.Default.SpaceBarTransmit)
            {
                if (e.KeyCode == Keys.Space)
                {
                    // The key-up event is not marked handled, unlike the key-down event.
                    string Text1 = DeviceCommands.WriteTransceiverStatus(StringTable.Get(18922));
                }
            }
        }

        /// <summary>
        /// The body is empty, so any event wired to this handler has no effect.
        /// </summary>
        private void HandleNoOp(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies the twenty stored labels onto the buttons, pairing slot N with button N. Only the
        /// caption text changes. Each macro's command is read from settings when its button is
        /// clicked, so it needs no refresh here.
        /// </summary>
        private void ApplyMacroLabels()
        {
            // The first button field is spelled MacroButton1, with a capital M, while the other
            // nineteen use macroButton.
            MacroButton1.Text = Properties.Settings.Default.Macro1Label;
            macroButton2.Text = Properties.Settings.Default.Macro2Label;
            macroButton3.Text = Properties.Settings.Default.Macro3Label;
            macroButton4.Text = Properties.Settings.Default.Macro4Label;
            macroButton5.Text = Properties.Settings.Default.Macro5Label;
            macroButton6.Text = Properties.Settings.Default.Macro6Label;
            macroButton7.Text = Properties.Settings.Default.Macro7Label;
            macroButton8.Text = Properties.Settings.Default.Macro8Label;
            macroButton9.Text = Properties.Settings.Default.Macro9Label;
            macroButton10.Text = Properties.Settings.Default.Macro10Label;
            macroButton11.Text = Properties.Settings.Default.Macro11Label;
            macroButton12.Text = Properties.Settings.Default.Macro12Label;
            macroButton13.Text = Properties.Settings.Default.Macro13Label;
            macroButton14.Text = Properties.Settings.Default.Macro14Label;
            macroButton15.Text = Properties.Settings.Default.Macro15Label;
            macroButton16.Text = Properties.Settings.Default.Macro16Label;
            macroButton17.Text = Properties.Settings.Default.Macro17Label;
            macroButton18.Text = Properties.Settings.Default.Macro18Label;
            macroButton19.Text = Properties.Settings.Default.Macro19Label;
            macroButton20.Text = Properties.Settings.Default.Macro20Label;
        }

        /// <summary>
        /// Each RunMacroN handler follows the same pattern: highlight the button, pass the stored
        /// text to SendCommand, then restore the idle look. Everything runs on the UI thread, so the
        /// highlight is repainted only if something processes paint messages during SendCommand. If
        /// SendCommand throws, the button stays highlighted.
        /// </summary>
        private void RunMacro1(object sender, EventArgs e)
        {
            MacroButton1.ForeColor = activeColor;
            MacroButton1.FlatStyle = FlatStyle.Standard;
            // The command is read from settings on every click, so a command changed by
            // LoadMacroFile or the editor applies on the next click even if the button captions
            // were not refreshed.
            string Macro = Properties.Settings.Default.Macro1;
            // Whatever the setting holds is passed to SendCommand unchanged, including an empty
            // string.
            SendCommand(Macro);
            // The idle look is restored only after SendCommand returns, so the button is
            // highlighted for as long as the send blocks the UI thread.
            MacroButton1.ForeColor = inactiveColor;
            MacroButton1.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// This and the handlers after it repeat RunMacro1 exactly, changing only the button field
        /// and the MacroN setting index. An edit to the pattern has to be made in all twenty.
        /// </summary>
        private void RunMacro2(object sender, EventArgs e)
        {
            macroButton2.ForeColor = activeColor;
            macroButton2.FlatStyle = FlatStyle.Standard;
            string Macro = Properties.Settings.Default.Macro2;
            SendCommand(Macro);
            macroButton2.ForeColor = inactiveColor;
            macroButton2.FlatStyle = FlatStyle.Popup;

        }

        private void RunMacro3(object sender, EventArgs e)
        {
            macroButton3.ForeColor = activeColor;
            macroButton3.FlatStyle = FlatStyle.Standard;
            string Macro = Properties.Settings.Default.Macro3;
            SendCommand(Macro);
            macroButton3.ForeColor = inactiveColor;
            macroButton3.FlatStyle = FlatStyle.Popup;

        }

        private void RunMacro4(object sender, EventArgs e)
        {
            macroButton4.ForeColor = activeColor;
            macroButton4.FlatStyle = FlatStyle.Standard;
            string Macro = Properties.Settings.Default.Macro4;
            SendCommand(Macro);
            macroButton4.ForeColor = inactiveColor;
            macroButton4.FlatStyle = FlatStyle.Popup;

        }

        private void RunMacro5(object sender, EventArgs e)
        {
            macroButton5.ForeColor = activeColor;
            macroButton5.FlatStyle = FlatStyle.Standard;
            string Macro = Properties.Settings.Default.Macro5;
            SendCommand(Macro);
            macroButton5.ForeColor = inactiveColor;
            macroButton5.FlatStyle = FlatStyle.Popup;

        }

        private void RunMacro6(object sender, EventArgs e)
        {
            macroButton6.ForeColor = activeColor;
            macroButton6.FlatStyle = FlatStyle.Standard;
            string Macro = Properties.Settings.Default.Macro6;
            SendCommand(Macro);
            macroButton6.ForeColor = inactiveColor;
            macroButton6.FlatStyle = FlatStyle.Popup;

        }

        private void RunMacro7(object sender, EventArgs e)
        {
            macroButton7.ForeColor = activeColor;
            macroButton7.FlatStyle = FlatStyle.Standard;
            string Macro = Properties.Settings.Default.Macro7;
            SendCommand(Macro);
            macroButton7.ForeColor = inactiveColor;
            macroButton7.FlatStyle = FlatStyle.Popup;

        }

        private void RunMacro8(object sender, EventArgs e)
        {
            macroButton8.ForeColor = activeColor;
            macroButton8.FlatStyle = FlatStyle.Standard;
            string Macro = Properties.Settings.Default.Macro8;
            SendCommand(Macro);
            macroButton8.ForeColor = inactiveColor;
            macroButton8.FlatStyle = FlatStyle.Popup;

        }

        private void RunMacro9(object sender, EventArgs e)
        {
            macroButton9.ForeColor = activeColor;
            macroButton9.FlatStyle = FlatStyle.Standard;
            string Macro = Properties.Settings.Default.Macro9;
            SendCommand(Macro);
            macroButton9.ForeColor = inactiveColor;
            macroButton9.FlatStyle = FlatStyle.Popup;

        }

        private void RunMacro10(object sender, EventArgs e)
        {
            macroButton10.ForeColor = activeColor;
            macroButton10.FlatStyle = FlatStyle.Standard;
            string Macro = Properties.Settings.Default.Macro10;
            SendCommand(Macro);
            macroButton10.ForeColor = inactiveColor;
            macroButton10.FlatStyle = FlatStyle.Popup;

        }

        private void RunMacro11(object sender, EventArgs e)
        {
            macroButton11.ForeColor = activeColor;
            macroButton11.FlatStyle = FlatStyle.Standard;
            string Macro = Properties.Settings.Default.Macro11;
            SendCommand(Macro);
            macroButton11.ForeColor = inactiveColor;
            macroButton11.FlatStyle = FlatStyle.Popup;

        }

        private void RunMacro12(object sender, EventArgs e)
        {
            macroButton12.ForeColor = activeColor;
            macroButton12.FlatStyle = FlatStyle.Standard;
            string Macro = Properties.Settings.Default.Macro12;
            SendCommand(Macro);
            macroButton12.ForeColor = inactiveColor;
            macroButton12.FlatStyle = FlatStyle.Popup;

        }

        private void RunMacro13(object sender, EventArgs e)
        {
            macroButton13.ForeColor = activeColor;
            macroButton13.FlatStyle = FlatStyle.Standard;
            string Macro = Properties.Settings.Default.Macro13;
            SendCommand(Macro);
            macroButton13.ForeColor = inactiveColor;
            macroButton13.FlatStyle = FlatStyle.Popup;

        }

        private void RunMacro14(object sender, EventArgs e)
        {
            macroButton14.ForeColor = activeColor;
            macroButton14.FlatStyle = FlatStyle.Standard;
            string Macro = Properties.Settings.Default.Macro14;
            SendCommand(Macro);
            macroButton14.ForeColor = inactiveColor;
            macroButton14.FlatStyle = FlatStyle.Popup;

        }

        private void RunMacro15(object sender, EventArgs e)
        {
            macroButton15.ForeColor = activeColor;
            macroButton15.FlatStyle = FlatStyle.Standard;
            string Macro = Properties.Settings.Default.Macro15;
            SendCommand(Macro);
            macroButton15.ForeColor = inactiveColor;
            macroButton15.FlatStyle = FlatStyle.Popup;

        }

        private void RunMacro16(object sender, EventArgs e)
        {
            macroButton16.ForeColor = activeColor;
            macroButton16.FlatStyle = FlatStyle.Standard;
            string Macro = Properties.Settings.Default.Macro16;
            SendCommand(Macro);
            macroButton16.ForeColor = inactiveColor;
            macroButton16.FlatStyle = FlatStyle.Popup;

        }

        private void RunMacro17(object sender, EventArgs e)
        {
            macroButton17.ForeColor = activeColor;
            macroButton17.FlatStyle = FlatStyle.Standard;
            string Macro = Properties.Settings.Default.Macro17;
            SendCommand(Macro);
            macroButton17.ForeColor = inactiveColor;
            macroButton17.FlatStyle = FlatStyle.Popup;

        }

        private void RunMacro18(object sender, EventArgs e)
        {
            macroButton18.ForeColor = activeColor;
            macroButton18.FlatStyle = FlatStyle.Standard;
            string Macro = Properties.Settings.Default.Macro18;
            SendCommand(Macro);
            macroButton18.ForeColor = inactiveColor;
            macroButton18.FlatStyle = FlatStyle.Popup;

        }

        private void RunMacro19(object sender, EventArgs e)
        {
            macroButton19.ForeColor = activeColor;
            macroButton19.FlatStyle = FlatStyle.Standard;
            string Macro = Properties.Settings.Default.Macro19;
            SendCommand(Macro);
            macroButton19.ForeColor = inactiveColor;
            macroButton19.FlatStyle = FlatStyle.Popup;

        }

        private void RunMacro20(object sender, EventArgs e)
        {
            macroButton20.ForeColor = activeColor;
            macroButton20.FlatStyle = FlatStyle.Standard;
            string Macro = Properties.Settings.Default.Macro20;
            // The last slot, like the rest, gets its command from settings at click time.
            SendCommand(Macro);
            macroButton20.ForeColor = inactiveColor;
            macroButton20.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Reads a macro file with one header line and then twenty lines of label,command, filling
        /// settings slots 1 to 20 in file order. Any read or parse error is caught and reported
        /// with a message box.
        /// </summary>
        private void LoadMacroFile(object sender, EventArgs e)
        {
            // Clearing FileName first means the dialog never opens with the previous selection
            // filled in.
            macroFileDialog.FileName = string.Empty;
            DialogResult r1 = macroFileDialog.ShowDialog();
            // Cancelling the dialog leaves every setting and button as it was.
            if (r1 == DialogResult.OK)
            {
                try
                {
                    string filename = macroFileDialog.FileName;
                    string line;
                    string[] fields;

                    // The reader is closed only by the explicit Close call further down, which is
                    // inside the try block.
                    StreamReader sr = new StreamReader(filename);

                    // For an empty file ReadLine returns null, so the Contains call throws and
                    // control goes to the catch block.
                    line = sr.ReadLine();
                    // The header only has to contain the StringTable marker text, not equal it, so
                    // other text may sit around the marker on that line.
                    if (line.Contains(StringTable.Get(54215)))
                    {
                        // Each slot reads exactly one line in order, and nothing skips blank
                        // lines. A blank line at this point leaves fields with a single empty
                        // element, so reading fields[1] throws.
                        line = sr.ReadLine();

                        // The line is split on every comma. Field 0 becomes the label and field 1
                        // the command, and anything after a second comma is dropped. Example:
                        // "CQ,CQ DE ME" gives label "CQ" and command "CQ DE ME", while "A,B,C"
                        // gives label "A" and command "B".
                        fields = line.Split(',');
                        // The button text is set before fields[1] is read. On a line with no
                        // comma, this slot's caption and label setting are already changed when
                        // the exception is thrown.
                        MacroButton1.Text = fields[0];
                        Properties.Settings.Default.Macro1Label = fields[0];
                        Properties.Settings.Default.Macro1 = fields[1];

                        // The same read, split and assign steps repeat for slots 2 to 20. If the
                        // file ends early, ReadLine returns null, Split throws, and the slots
                        // already filled keep their new values.
                        line = sr.ReadLine();
                        fields = line.Split(',');
                        macroButton2.Text = fields[0];
                        Properties.Settings.Default.Macro2Label = fields[0];
                        Properties.Settings.Default.Macro2 = fields[1];

                        line = sr.ReadLine();
                        fields = line.Split(',');
                        macroButton3.Text = fields[0];
                        Properties.Settings.Default.Macro3Label = fields[0];
                        Properties.Settings.Default.Macro3 = fields[1];

                        line = sr.ReadLine();
                        fields = line.Split(',');
                        macroButton4.Text = fields[0];
                        Properties.Settings.Default.Macro4Label = fields[0];
                        Properties.Settings.Default.Macro4 = fields[1];

                        line = sr.ReadLine();
                        fields = line.Split(',');
                        macroButton5.Text = fields[0];
                        Properties.Settings.Default.Macro5Label = fields[0];
                        Properties.Settings.Default.Macro5 = fields[1];

                        line = sr.ReadLine();
                        fields = line.Split(',');
                        macroButton6.Text = fields[0];
                        Properties.Settings.Default.Macro6Label = fields[0];
                        Properties.Settings.Default.Macro6 = fields[1];

                        line = sr.ReadLine();
                        fields = line.Split(',');
                        macroButton7.Text = fields[0];
                        Properties.Settings.Default.Macro7Label = fields[0];
                        Properties.Settings.Default.Macro7 = fields[1];

                        line = sr.ReadLine();
                        fields = line.Split(',');
                        macroButton8.Text = fields[0];
                        Properties.Settings.Default.Macro8Label = fields[0];
                        Properties.Settings.Default.Macro8 = fields[1];

                        line = sr.ReadLine();
                        fields = line.Split(',');
                        macroButton9.Text = fields[0];
                        Properties.Settings.Default.Macro9Label = fields[0];
                        Properties.Settings.Default.Macro9 = fields[1];

                        line = sr.ReadLine();
                        fields = line.Split(',');
                        macroButton10.Text = fields[0];
                        Properties.Settings.Default.Macro10Label = fields[0];
                        Properties.Settings.Default.Macro10 = fields[1];

                        line = sr.ReadLine();
                        fields = line.Split(',');
                        macroButton11.Text = fields[0];
                        Properties.Settings.Default.Macro11Label = fields[0];
                        Properties.Settings.Default.Macro11 = fields[1];

                        line = sr.ReadLine();
                        fields = line.Split(',');
                        macroButton12.Text = fields[0];
                        Properties.Settings.Default.Macro12Label = fields[0];
                        Properties.Settings.Default.Macro12 = fields[1];

                        line = sr.ReadLine();
                        fields = line.Split(',');
                        macroButton13.Text = fields[0];
                        Properties.Settings.Default.Macro13Label = fields[0];
                        Properties.Settings.Default.Macro13 = fields[1];

                        line = sr.ReadLine();
                        fields = line.Split(',');
                        macroButton14.Text = fields[0];
                        Properties.Settings.Default.Macro14Label = fields[0];
                        Properties.Settings.Default.Macro14 = fields[1];

                        line = sr.ReadLine();
                        fields = line.Split(',');
                        macroButton15.Text = fields[0];
                        Properties.Settings.Default.Macro15Label = fields[0];
                        Properties.Settings.Default.Macro15 = fields[1];

                        line = sr.ReadLine();
                        fields = line.Split(',');
                        macroButton16.Text = fields[0];
                        Properties.Settings.Default.Macro16Label = fields[0];
                        Properties.Settings.Default.Macro16 = fields[1];

                        line = sr.ReadLine();
                        fields = line.Split(',');
                        macroButton17.Text = fields[0];
                        Properties.Settings.Default.Macro17Label = fields[0];
                        Properties.Settings.Default.Macro17 = fields[1];

                        line = sr.ReadLine();
                        fields = line.Split(',');
                        macroButton18.Text = fields[0];
                        Properties.Settings.Default.Macro18Label = fields[0];
                        Properties.Settings.Default.Macro18 = fields[1];

                        line = sr.ReadLine();
                        fields = line.Split(',');
                        macroButton19.Text = fields[0];
                        Properties.Settings.Default.Macro19Label = fields[0];
                        Properties.Settings.Default.Macro19 = fields[1];

                        line = sr.ReadLine();
                        fields = line.Split(',');
                        macroButton20.Text = fields[0];
                        Properties.Settings.Default.Macro20Label = fields[0];
                        Properties.Settings.Default.Macro20 = fields[1];

                        // macroFilePath changes only after all twenty lines have parsed. This
                        // method does not write the MacroFileName setting on success.
                        macroFilePath = filename;
                    }
                    else
                    {
                        // A file whose first line lacks the marker is rejected before any slot is
                        // touched.
                        DialogResult r = MessageBox.Show(StringTable.Get(54264));
                        // On rejection the stored macro file name is cleared, and the Save call
                        // below makes that persistent.
                        Properties.Settings.Default.MacroFileName = "";
                    }
                    // Both branches reach this Close call, but an exception thrown earlier in the
                    // block skips it.
                    sr.Close();
                    // Save persists the forty label and command values from a successful load, or
                    // the cleared file name from a rejected one. Because it runs after all
                    // parsing, a failed load never reaches it.
                    Properties.Settings.Default.Save();
                }
                catch
                {
                    // Every exception in the block lands here, including a null line, a missing
                    // comma field and a file open failure. Settings already assigned before the
                    // failure remain changed in memory, and this method does not save them.
                    DialogResult dr1 = MessageBox.Show(StringTable.Get(54333));
                }
            }
        }

        /// <summary>
        /// Reapplies the stored labels to the buttons, for example after settings have changed
        /// elsewhere.
        /// </summary>
        private void HandleMacroLabelsRefresh(object sender, EventArgs e)
        {
            ApplyMacroLabels();
        }

        /// <summary>
        /// Opens a new macro editor as a modal dialog. After it closes, the form picks up the
        /// stored file name whichever way the dialog was closed.
        /// </summary>
        private void OpenMacroSettings(object sender, EventArgs e)
        {
            // A new MacroEditorForm is created on every call and kept in the settingsDialog field,
            // replacing any earlier one.
            settingsDialog = new MacroEditorForm();
            DialogResult r = settingsDialog.ShowDialog();
            // The field is refreshed from settings before ChooseMacroFile runs, so both hold the
            // same file name at that point.
            macroFilePath = Properties.Settings.Default.MacroFileName;
            // The setting is read again for the argument rather than the field, and the value is
            // the same because nothing runs in between.
            ChooseMacroFile(Properties.Settings.Default.MacroFileName);

        }
    }

}
