using System;
using System.Windows.Forms;

namespace RadioControl
{
    internal static class Launcher
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm2());
        }
    }
}
