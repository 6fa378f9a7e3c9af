using System;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// Callsign lookup window of the terminal: shows what the online database holds for the
    /// callsign the terminal handed over in terminalText.
    /// </summary>
    public class LogWriter : Form
    {
        readonly MainForm9 terminal;
        readonly TextBox resultTextBox = new TextBox();

        public LogWriter(MainForm9 owner)
        {
            terminal = owner;
            Text = owner.terminalText;
            resultTextBox.Multiline = true;
            resultTextBox.ReadOnly = true;
            resultTextBox.Dock = DockStyle.Fill;
            Controls.Add(resultTextBox);
            Load += new EventHandler(LookupOnLoad);
            FormClosed += new FormClosedEventHandler((sender, e) => terminal.OnQrzClosed());
        }

        private void LookupOnLoad(object sender, EventArgs e)
        {
            string[] fields = new QrzClient().LookupCallsign(WelveTor.Properties.Settings.Default.QRZUserID, WelveTor.Properties.Settings.Default.QRZPassword, "", terminal.terminalText);
            resultTextBox.Lines = Array.ConvertAll(fields, field => field ?? "");
        }
    }
}
