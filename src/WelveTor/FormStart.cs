using System.Windows.Forms;
using Newtonsoft.Json;

namespace WelveTor
{
}
