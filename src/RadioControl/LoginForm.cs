// Stand-in for the spot window's first-run sign-in dialog, which is not part of the source. The
// account itself is entered in SettingsForm3 afterwards, so this dialog only lets the user go on
// (OK) or give up (Cancel, which closes the spot window).
using System.Windows.Forms;

namespace RadioControl
{
    public class LoginForm : Form
    {
        public LoginForm(SpotForm owner)
        {
            Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(12, 12) };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(96, 12) };
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(184, 48);
        }
    }
}
