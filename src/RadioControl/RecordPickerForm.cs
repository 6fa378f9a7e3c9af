using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// Asks for a callsign for the D-STAR panel; returnedData holds it after OK.
    /// </summary>
    public class RecordPickerForm : Form
    {
        public string returnedData = "";

        public RecordPickerForm()
        {
            TextBox callTextBox = new TextBox();
            callTextBox.Dock = DockStyle.Top;
            callTextBox.CharacterCasing = CharacterCasing.Upper;
            callTextBox.MaxLength = 8;
            Button okButton = new Button();
            okButton.Text = "OK";
            okButton.Dock = DockStyle.Bottom;
            okButton.DialogResult = DialogResult.OK;
            okButton.Click += (sender, e) => returnedData = callTextBox.Text;
            Controls.Add(callTextBox);
            Controls.Add(okButton);
            AcceptButton = okButton;
            Height = 100;
        }
    }

    /// <summary>
    /// Picks a heard station for the D-STAR panel, entered the same way as in RecordPickerForm.
    /// </summary>
    public class RxHistoryForm : RecordPickerForm
    {
    }
}
