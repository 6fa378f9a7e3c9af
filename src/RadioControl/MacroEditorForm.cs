    /*
     * Edits twenty macro slots, each with a Left and a Right key/value pair of text boxes, and
     * stores them in a line-based text file. Reading clears every box, checks the first line
     * against a header string from StringTable, then fills the pairs in slot order from the next
     * forty lines. Saving writes the same header and the same forty pairs in the same order, so
     * the read and write sequences must stay in step. CurrentFilePath and the MacroFileName
     * setting, together with the saved window position, let Load reopen the last file. The
     * macrosChanged flag is set by key presses and cleared after a successful save or a No answer,
     * and it decides whether closing asks to save.
     */
    using System; using System.Collections.Generic; using System.Linq; using System.IO; using System.Text;
using System.Windows.Forms;
using System.Timers;

namespace RadioControl
{
    public partial class MacroEditorForm : Form
    {
        /// <summary>
        /// Path of the file last chosen for opening or saving. FormClosing copies it into the
        /// MacroFileName setting, so the next Load reopens it; it stays empty until a file is
        /// picked.
        /// </summary>
        public string CurrentFilePath = "";
        /// <summary>
        /// Set by every key press the KeyPress handler receives. Both the Close button and
        /// FormClosing read it to decide whether to ask about saving, and loading a file never sets
        /// it.
        /// </summary>
        private bool macrosChanged = false;
        /// <summary>
        /// Outcome of the most recent SaveMacroFile call. It is reset to false at the start of each
        /// call and set true only after the writer closes, so a cancelled dialog or a write error
        /// leaves it false.
        /// </summary>
        private bool macrosSaved = false;

        public MacroEditorForm()
        {
            this.InitializeComponent();
        }

        private void OpenItem_Click(object sender, EventArgs e)
        {
            // The menu item uses the parameterless overload, which does not write MacroFileName
            // itself; FormClosing stores CurrentFilePath into the setting later.
            OpenMacroFile();
        }

        private void OpenMacroFile() // Open
        {
            string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The folder name comes from StringTable entry 222. CreateDirectory does nothing when
            // the folder already exists, so repeated opens are harmless.
            string macroFolder = System.IO.Path.Combine(documentsPath, StringTable.Get(222));

            System.IO.Directory.CreateDirectory(macroFolder);

            // Clearing FileName stops the dialog from pre-filling the previous selection.
            macroOpenDialog.FileName = string.Empty;
            string fileName;
            DialogResult result = macroOpenDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                fileName = macroOpenDialog.FileName;
                // CurrentFilePath is assigned here, before ReadMacroFile runs. ReadMacroFile
                // assigns it again only when the header check passes.
                CurrentFilePath = fileName;
                ReadMacroFile(fileName);
            }
        }

        /// <summary>
        /// Parses the file into the eighty text boxes and never rethrows: the empty catch at the
        /// end absorbs every exception, including a missing file, which leaves the boxes as far as
        /// they had been filled.
        /// </summary>
        private void ReadMacroFile(string filePath)
        { // Read file
            // Clearing first means a file with fewer lines leaves the remaining slots blank
            // instead of keeping values from the previous file.
            ClearMacros();

            try
            {
                string line;
                string[] parts;
                System.IO.StreamReader reader = new System.IO.StreamReader(filePath);
                // On an empty file ReadLine returns null and the Contains call throws, so control
                // jumps to the catch and every box stays cleared.
                line = reader.ReadLine();
                // Contains, not equality, so the header text only has to appear somewhere within
                // the first line.
                if (line.Contains(StringTable.Get(54215)))
                {
                    CurrentFilePath = filePath;
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        // Splitting on ',' puts the key in parts[0] and the value in parts[1], and
                        // any text after a second comma is dropped. A line with no comma yields
                        // one part, so parts[1] throws and the catch ends the read, leaving every
                        // later slot empty.
                        parts = line.Split(',');
                        Slot1LeftKey.Text = parts[0];
                        Slot1LeftValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot1RightKey.Text = parts[0];
                        Slot1RightValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot2LeftKey.Text = parts[0];
                        Slot2LeftValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot2RightKey.Text = parts[0];
                        Slot2RightValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot3LeftKey.Text = parts[0];
                        Slot3LeftValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot3RightKey.Text = parts[0];
                        Slot3RightValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot4LeftKey.Text = parts[0];
                        Slot4LeftValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot4RightKey.Text = parts[0];
                        Slot4RightValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot5LeftKey.Text = parts[0];
                        Slot5LeftValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot5RightKey.Text = parts[0];
                        Slot5RightValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot6LeftKey.Text = parts[0];
                        Slot6LeftValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot6RightKey.Text = parts[0];
                        Slot6RightValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot7LeftKey.Text = parts[0];
                        Slot7LeftValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot7RightKey.Text = parts[0];
                        Slot7RightValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot8LeftKey.Text = parts[0];
                        Slot8LeftValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot8RightKey.Text = parts[0];
                        Slot8RightValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot9LeftKey.Text = parts[0];
                        Slot9LeftValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot9RightKey.Text = parts[0];
                        Slot9RightValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot10LeftKey.Text = parts[0];
                        Slot10LeftValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot10RightKey.Text = parts[0];
                        Slot10RightValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot11LeftKey.Text = parts[0];
                        Slot11LeftValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot11RightKey.Text = parts[0];
                        Slot11RightValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot12LeftKey.Text = parts[0];
                        Slot12LeftValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot12RightKey.Text = parts[0];
                        Slot12RightValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot13LeftKey.Text = parts[0];
                        Slot13LeftValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot13RightKey.Text = parts[0];
                        Slot13RightValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot14LeftKey.Text = parts[0];
                        Slot14LeftValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot14RightKey.Text = parts[0];
                        Slot14RightValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot15LeftKey.Text = parts[0];
                        Slot15LeftValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot15RightKey.Text = parts[0];
                        Slot15RightValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot16LeftKey.Text = parts[0];
                        Slot16LeftValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot16RightKey.Text = parts[0];
                        Slot16RightValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot17LeftKey.Text = parts[0];
                        Slot17LeftValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot17RightKey.Text = parts[0];
                        Slot17RightValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot18LeftKey.Text = parts[0];
                        Slot18LeftValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot18RightKey.Text = parts[0];
                        Slot18RightValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot19LeftKey.Text = parts[0];
                        Slot19LeftValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot19RightKey.Text = parts[0];
                        Slot19RightValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot20LeftKey.Text = parts[0];
                        Slot20LeftValue.Text = parts[1];
                    }
                    line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        parts = line.Split(',');
                        Slot20RightKey.Text = parts[0];
                        Slot20RightValue.Text = parts[1];
                    }
                }
                else
                {
                    // When the header does not match, only the message is shown; the boxes stay
                    // cleared and CurrentFilePath is not set inside this method.
                    DialogResult invalidFileResult = MessageBox.Show(StringTable.Get(54264));
                }
                // The reader is closed here only on the normal path.
                reader.Close();
                // Settings are saved after every read that gets this far. This persists values
                // assigned before the read, such as the MacroFileName set in
                // OpenMacroFile(string).
                WelveTor.Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

		/// <summary>
		/// Blanks all eighty boxes: 20 slots times Left/Right times Key/Value. The order of the
		/// assignments has no effect.
		/// </summary>
		private void ClearMacros() {
			this.Slot1LeftKey.Text = "";
			this.Slot1RightKey.Text = "";
			this.Slot2LeftKey.Text = "";
			this.Slot2RightKey.Text = "";
			this.Slot3LeftKey.Text = "";
			this.Slot3RightKey.Text = "";
			this.Slot4LeftKey.Text = "";
			this.Slot4RightKey.Text = "";
			this.Slot5LeftKey.Text = "";
			this.Slot5RightKey.Text = "";
			this.Slot6LeftKey.Text = "";
			this.Slot6RightKey.Text = "";
			this.Slot7LeftKey.Text = "";
			this.Slot7RightKey.Text = "";
			this.Slot8LeftKey.Text = "";
			this.Slot8RightKey.Text = "";
			this.Slot9LeftKey.Text = "";
			this.Slot9RightKey.Text = "";
			this.Slot10LeftKey.Text = "";
			this.Slot10RightKey.Text = "";
            this.Slot1LeftValue.Text = "";
            this.Slot1RightValue.Text = "";
            this.Slot2LeftValue.Text = "";
            this.Slot2RightValue.Text = "";
            this.Slot3LeftValue.Text = "";
            this.Slot3RightValue.Text = "";
            this.Slot4LeftValue.Text = "";
            this.Slot4RightValue.Text = "";
            this.Slot5LeftValue.Text = "";
            this.Slot5RightValue.Text = "";
            this.Slot6LeftValue.Text = "";
            this.Slot6RightValue.Text = "";
            this.Slot7LeftValue.Text = "";
            this.Slot7RightValue.Text = "";
            this.Slot8LeftValue.Text = "";
            this.Slot8RightValue.Text = "";
            this.Slot9LeftValue.Text = "";
            this.Slot9RightValue.Text = "";
            this.Slot10LeftValue.Text = "";
            this.Slot10RightValue.Text = "";
            this.Slot11LeftKey.Text = "";
            this.Slot11RightKey.Text = "";
            this.Slot12LeftKey.Text = "";
            this.Slot12RightKey.Text = "";
            this.Slot13LeftKey.Text = "";
            this.Slot13RightKey.Text = "";
            this.Slot14LeftKey.Text = "";
            this.Slot14RightKey.Text = "";
            this.Slot15LeftKey.Text = "";
            this.Slot15RightKey.Text = "";
            this.Slot16LeftKey.Text = "";
            this.Slot16RightKey.Text = "";
            this.Slot17LeftKey.Text = "";
            this.Slot17RightKey.Text = "";
            this.Slot18LeftKey.Text = "";
            this.Slot18RightKey.Text = "";
            this.Slot19LeftKey.Text = "";
            this.Slot19RightKey.Text = "";
            this.Slot20LeftKey.Text = "";
            this.Slot20RightKey.Text = "";
            this.Slot11LeftValue.Text = "";
            this.Slot11RightValue.Text = "";
            this.Slot12LeftValue.Text = "";
            this.Slot12RightValue.Text = "";
            this.Slot13LeftValue.Text = "";
            this.Slot13RightValue.Text = "";
            this.Slot14LeftValue.Text = "";
            this.Slot14RightValue.Text = "";
            this.Slot15LeftValue.Text = "";
            this.Slot15RightValue.Text = "";
            this.Slot16LeftValue.Text = "";
            this.Slot16RightValue.Text = "";
            this.Slot17LeftValue.Text = "";
            this.Slot17RightValue.Text = "";
            this.Slot18LeftValue.Text = "";
            this.Slot18RightValue.Text = "";
            this.Slot19LeftValue.Text = "";
            this.Slot19RightValue.Text = "";
            this.Slot20LeftValue.Text = "";
            this.Slot20RightValue.Text = "";
        }

        /// <summary>
        /// Restores the window position saved by FormClosing, then reloads the last file when the
        /// setting is non-empty. Because ReadMacroFile swallows errors, a file that has been moved
        /// or deleted just leaves the boxes empty.
        /// </summary>
        private void MacroEditorForm_Load(object sender, EventArgs e)
        {
            int x = WelveTor.Properties.Settings.Default.MacroEditXPosition;
            int y = WelveTor.Properties.Settings.Default.MacroEditYPosition;
            System.Drawing.Point location = new System.Drawing.Point(x, y);
            this.Location = location;

            // An empty setting, as on first use, skips the read entirely.
            if (WelveTor.Properties.Settings.Default.MacroFileName != "")
            {
                ReadMacroFile(WelveTor.Properties.Settings.Default.MacroFileName);
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // The flag is cleared only when the file was written, so a cancelled or failed save
            // still prompts on a later close.
            SaveMacroFile();
            if (macrosSaved) macrosChanged = false;
        }

        /// <summary>
        /// Always shows the save dialog, even when CurrentFilePath is already set. The chosen path
        /// is stored in settings and the settings are saved before the file is opened for writing.
        /// </summary>
        private void SaveMacroFile()
        { // Save
            string filePath;
            // Resetting the flag first makes a cancelled dialog report false to the callers that
            // check it.
            macrosSaved = false;
            DialogResult result = macroSaveDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                try
                {
                    filePath = macroSaveDialog.FileName;
                    CurrentFilePath = filePath;
                    WelveTor.Properties.Settings.Default.MacroFileName = filePath;
                    WelveTor.Properties.Settings.Default.Save();
                    System.IO.StreamWriter writer = new System.IO.StreamWriter(filePath);
                    // Writes the same header that ReadMacroFile looks for, so files saved here
                    // pass its check.
                    writer.WriteLine(StringTable.Get(54215));
                    // Each line holds the key, the separator from StringTable entry 18387, and the
                    // value. The order Slot1 Left, Slot1 Right, Slot2 Left and onward must match
                    // the read order exactly. Reading splits on ',', so a key or value containing
                    // a comma does not come back in the same form.
                    writer.WriteLine(Slot1LeftKey.Text + StringTable.Get(18387) + Slot1LeftValue.Text);
                    writer.WriteLine(Slot1RightKey.Text + StringTable.Get(18387) + Slot1RightValue.Text);
                    writer.WriteLine(Slot2LeftKey.Text + StringTable.Get(18387) + Slot2LeftValue.Text);
                    writer.WriteLine(Slot2RightKey.Text + StringTable.Get(18387) + Slot2RightValue.Text);
                    writer.WriteLine(Slot3LeftKey.Text + StringTable.Get(18387) + Slot3LeftValue.Text);
                    writer.WriteLine(Slot3RightKey.Text + StringTable.Get(18387) + Slot3RightValue.Text);
                    writer.WriteLine(Slot4LeftKey.Text + StringTable.Get(18387) + Slot4LeftValue.Text);
                    writer.WriteLine(Slot4RightKey.Text + StringTable.Get(18387) + Slot4RightValue.Text);
                    writer.WriteLine(Slot5LeftKey.Text + StringTable.Get(18387) + Slot5LeftValue.Text);
                    writer.WriteLine(Slot5RightKey.Text + StringTable.Get(18387) + Slot5RightValue.Text);
                    writer.WriteLine(Slot6LeftKey.Text + StringTable.Get(18387) + Slot6LeftValue.Text);
                    writer.WriteLine(Slot6RightKey.Text + StringTable.Get(18387) + Slot6RightValue.Text);
                    writer.WriteLine(Slot7LeftKey.Text + StringTable.Get(18387) + Slot7LeftValue.Text);
                    writer.WriteLine(Slot7RightKey.Text + StringTable.Get(18387) + Slot7RightValue.Text);
                    writer.WriteLine(Slot8LeftKey.Text + StringTable.Get(18387) + Slot8LeftValue.Text);
                    writer.WriteLine(Slot8RightKey.Text + StringTable.Get(18387) + Slot8RightValue.Text);
                    writer.WriteLine(Slot9LeftKey.Text + StringTable.Get(18387) + Slot9LeftValue.Text);
                    writer.WriteLine(Slot9RightKey.Text + StringTable.Get(18387) + Slot9RightValue.Text);
                    writer.WriteLine(Slot10LeftKey.Text + StringTable.Get(18387) + Slot10LeftValue.Text);
                    writer.WriteLine(Slot10RightKey.Text + StringTable.Get(18387) + Slot10RightValue.Text);
					// Slots 11 to 20 continue the same Left-then-Right order, for forty data lines
					// in total after the header.
					writer.WriteLine(this.Slot11LeftKey.Text + StringTable.Get(18387) + this.Slot11LeftValue.Text);
					writer.WriteLine(this.Slot11RightKey.Text + StringTable.Get(18387) + this.Slot11RightValue.Text);
					writer.WriteLine(this.Slot12LeftKey.Text + StringTable.Get(18387) + this.Slot12LeftValue.Text);
					writer.WriteLine(this.Slot12RightKey.Text + StringTable.Get(18387) + this.Slot12RightValue.Text);
					writer.WriteLine(this.Slot13LeftKey.Text + StringTable.Get(18387) + this.Slot13LeftValue.Text);
					writer.WriteLine(this.Slot13RightKey.Text + StringTable.Get(18387) + this.Slot13RightValue.Text);
					writer.WriteLine(this.Slot14LeftKey.Text + StringTable.Get(18387) + this.Slot14LeftValue.Text);
					writer.WriteLine(this.Slot14RightKey.Text + StringTable.Get(18387) + this.Slot14RightValue.Text);
					writer.WriteLine(this.Slot15LeftKey.Text + StringTable.Get(18387) + this.Slot15LeftValue.Text);
					writer.WriteLine(this.Slot15RightKey.Text + StringTable.Get(18387) + this.Slot15RightValue.Text);
					writer.WriteLine(this.Slot16LeftKey.Text + StringTable.Get(18387) + this.Slot16LeftValue.Text);
					writer.WriteLine(this.Slot16RightKey.Text + StringTable.Get(18387) + this.Slot16RightValue.Text);
					writer.WriteLine(this.Slot17LeftKey.Text + StringTable.Get(18387) + this.Slot17LeftValue.Text);
					writer.WriteLine(this.Slot17RightKey.Text + StringTable.Get(18387) + this.Slot17RightValue.Text);
					writer.WriteLine(this.Slot18LeftKey.Text + StringTable.Get(18387) + this.Slot18LeftValue.Text);
					writer.WriteLine(this.Slot18RightKey.Text + StringTable.Get(18387) + this.Slot18RightValue.Text);
					writer.WriteLine(this.Slot19LeftKey.Text + StringTable.Get(18387) + this.Slot19LeftValue.Text);
					writer.WriteLine(this.Slot19RightKey.Text + StringTable.Get(18387) + this.Slot19RightValue.Text);
					writer.WriteLine(this.Slot20LeftKey.Text + StringTable.Get(18387) + this.Slot20LeftValue.Text);
					writer.WriteLine(this.Slot20RightKey.Text + StringTable.Get(18387) + this.Slot20RightValue.Text);
					writer.Close();
					// Reached only after every line was written and the writer closed without
					// throwing.
					macrosSaved = true;
                }
                catch
                {
                    // Any exception raised while opening or writing shows this message, and
                    // macrosSaved stays false.
                    MessageBox.Show(StringTable.Get(54333));
                }
            }
        }

        /// <summary>
        /// Asks about unsaved changes before closing. A No answer clears the flag so FormClosing
        /// does not ask again; Close then raises FormClosing, which persists the settings.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            if (macrosChanged)
            {
                // Yes opens the save dialog; the flag is cleared only when the file was written,
                // so the closing handler does not ask a second time after a successful save.
                DialogResult answer = MessageBox.Show(StringTable.Get(138237), StringTable.Get(9224), MessageBoxButtons.YesNo);
                if (answer == DialogResult.Yes)
                {
                    SaveMacroFile();
                    // When the save dialog is cancelled or the write fails, the flag stays true,
                    // so FormClosing asks once more.
                    if (macrosSaved) macrosChanged = false;
                }
                else if (answer == DialogResult.No)
                {
                    macrosChanged = false;
                }
            }
            this.Close();
        }

        /// <summary>
        /// An empty path shows the open dialog and records the choice in MacroFileName right away.
        /// A non-empty path is read directly, without the dialog and without changing
        /// CurrentFilePath here.
        /// </summary>
        private void OpenMacroFile(string filePath)
        {
            if (filePath == "")
            {
                macroOpenDialog.FileName = string.Empty;
                DialogResult result = macroOpenDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    filePath = macroOpenDialog.FileName;
                    CurrentFilePath = filePath;
                    WelveTor.Properties.Settings.Default.MacroFileName = CurrentFilePath;
                    ReadMacroFile(CurrentFilePath);
                }
                else if (result == DialogResult.Cancel)
                {
                    // Cancel leaves the current boxes and path unchanged.
                    return;
                }
                else
                {
                    // Any dialog result other than OK or Cancel shows the error message from
                    // StringTable entry 54333.
                    DialogResult errorResult = MessageBox.Show(StringTable.Get(54333));
                }
            }
            else
            {
                ReadMacroFile(filePath);
            }
        }

        /// <summary>
        /// Runs on every close, whether from the Close button or the window frame. It persists the
        /// path and position before any prompt, so they are saved even if the later save is
        /// cancelled.
        /// </summary>
        private void MacroEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WelveTor.Properties.Settings.Default.MacroFileName = CurrentFilePath;
            WelveTor.Properties.Settings.Default.MacroEditXPosition = this.Location.X;
            WelveTor.Properties.Settings.Default.MacroEditYPosition = this.Location.Y;
            WelveTor.Properties.Settings.Default.Save();
            if (macrosChanged)
            {
                DialogResult answer = MessageBox.Show(StringTable.Get(138237), StringTable.Get(9224), MessageBoxButtons.YesNo);
                if (answer == DialogResult.Yes)
                {
                    // When the user picks a new path in the save dialog, SaveMacroFile overwrites
                    // MacroFileName and saves the settings again, so the saved choice wins over
                    // the value written above.
                    SaveMacroFile();
                }
                else if (answer == DialogResult.No)
                {
                    // Do nothing
                }
            }
            // The close always proceeds, whatever the prompt answer or save outcome.
            e.Cancel = false;
        }

        /// <summary>
        /// Any key press that reaches this handler marks the macros as changed, even if the text
        /// ends up unchanged.
        /// </summary>
        private void MacroEditorForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            macrosChanged = true;
        }

        private void OpenButton_Click(object sender, EventArgs e)
        {
            // The empty string selects the dialog branch of OpenMacroFile(string), which also
            // stores the choice in the MacroFileName setting.
            OpenMacroFile("");
        }

        private void HelpButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts a process with the target from StringTable entry 138308; any failure is
                // ignored and nothing is shown.
                System.Diagnostics.Process helpProcess = System.Diagnostics.Process.Start(StringTable.Get(138308));
            }
            catch (Exception)
            {
            }
        }

        private void MacroEditorForm_Shown(object sender, EventArgs e)
        {
            // MacroTable Color
            System.Drawing.Color[] colors = new System.Drawing.Color[4];
            // Applies the skin to mainPanel after the form is visible. The four-element array
            // above is replaced by LoadSkin's return value and is not read again.
            colors = ColorPalette.LoadSkin(this.mainPanel);
        }
    }
}
