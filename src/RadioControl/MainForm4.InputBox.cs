/*
 * Builds a modal prompt dialog with a label, a text box and an OK button, and returns the typed
 * text once the dialog closes.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RadioControl
{
    public partial class MainForm4 : Form, IDocumentModel
    {
        public static class InputBox
        {
            public static string ShowInputBox(string prompt, string title)
            {
                Form dialog = new Form();
                dialog.Width = 500;
                dialog.Height = 200;
                dialog.Text = title;
                Label promptLabel = new Label() { Left = 50, Top = 20, Width = 500, Text = prompt };
                TextBox inputTextBox = new TextBox() { Left = 50, Top = 50, Width = 400 };
                // The OK caption comes from the localized string table rather than a literal.
                Button okButton = new Button() { Text = StringTable.Get(4551), Left = 350, Width = 100, Top = 80 };
                // Clicking OK only closes the dialog and sets no DialogResult.
                okButton.Click += (object sender, EventArgs e) =>
                {
                    dialog.Close();
                };
                dialog.Controls.Add(okButton);
                dialog.Controls.Add(promptLabel);
                dialog.Controls.Add(inputTextBox);
                DialogResult result = dialog.ShowDialog();
                // The text is returned however the dialog was closed, including by the title-bar
                // close button. It can still be read because a form shown with ShowDialog is not
                // disposed when it closes.
                return inputTextBox.Text;
            }
        }

        public delegate void FormState(object obj, KeyValueEventArgs e);
    }
}
