// Stand-in: the audio scope window that the main windows open by the setting AudioScope_Open. It
// shows the sound card's input, a device that this build has no reach to, so the window only
// stands in for it.
using System.Windows.Forms;

namespace RadioControl
{
    public class LogForm2 : Form
    {
        public LogForm2(IDocumentModel owner)
        {
            Name = nameof(LogForm2);
            Text = nameof(LogForm2);
        }
    }
}
