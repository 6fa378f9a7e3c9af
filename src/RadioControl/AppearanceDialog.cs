using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// Picks the font and colours of the terminal's text; save is set once the user confirms.
    /// </summary>
    public class AppearanceDialog : Form
    {
        public bool save = false;
        public Font sendFont = SystemFonts.DefaultFont;
        public Color sendForeColor = Color.Black;
        public Color sendBackColor = Color.White;

        public AppearanceDialog()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Fill;
            AddButton(panel, "Font", () => { using (FontDialog dialog = new FontDialog()) { dialog.Font = sendFont; if (dialog.ShowDialog() == DialogResult.OK) sendFont = dialog.Font; } });
            AddButton(panel, "Text colour", () => sendForeColor = PickColor(sendForeColor));
            AddButton(panel, "Background", () => sendBackColor = PickColor(sendBackColor));
            AddButton(panel, "OK", () => { save = true; DialogResult = DialogResult.OK; });
            Controls.Add(panel);
        }

        static void AddButton(Panel panel, string text, System.Action action)
        {
            Button button = new Button();
            button.Text = text;
            button.Click += (sender, e) => action();
            panel.Controls.Add(button);
        }

        static Color PickColor(Color color)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = color;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.Color : color;
            }
        }
    }
}
