using System.Drawing.Imaging;
using System.Windows.Forms;
using Mitov.BasicLab;

namespace WelveTor
{
}
