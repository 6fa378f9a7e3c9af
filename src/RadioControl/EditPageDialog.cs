using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// Edits the text of one F-key message page of the terminal (its PageText).
    /// </summary>
    public class EditPageDialog : Form
    {
        public EditPageDialog(MainForm9 owner)
        {
            TextBox pageTextBox = new TextBox();
            pageTextBox.Multiline = true;
            pageTextBox.Dock = DockStyle.Fill;
            pageTextBox.Text = owner.PageText;
            Button okButton = new Button();
            okButton.Text = "OK";
            okButton.Dock = DockStyle.Bottom;
            okButton.DialogResult = DialogResult.OK;
            okButton.Click += (sender, e) => owner.PageText = pageTextBox.Text;
            Controls.Add(pageTextBox);
            Controls.Add(okButton);
            AcceptButton = okButton;
        }
    }
}
