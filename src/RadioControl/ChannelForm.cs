// Stand-in: the audio spectrum (FFT) window that the main windows open by the setting
// AudioFFT_Open. It shows the sound card's input, a device that this build has no reach to, so the
// window only stands in for it.
using System.Windows.Forms;

namespace RadioControl
{
    public class ChannelForm : Form
    {
        public ChannelForm(IDocumentModel owner)
        {
            Name = nameof(ChannelForm);
            Text = nameof(ChannelForm);
        }
    }
}
