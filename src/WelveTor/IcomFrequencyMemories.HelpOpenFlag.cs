/*
 * Adds one public static boolean flag to the IcomFrequencyMemories form.
 */
using System.Windows.Forms;

namespace WelveTor
{
    public partial class IcomFrequencyMemories : Form
    {
        /// <summary>
        /// Static, so every form instance shares one value; it starts false.
        /// </summary>
        public static bool frequencyMemoryHelpOpen = false;
    }
}
