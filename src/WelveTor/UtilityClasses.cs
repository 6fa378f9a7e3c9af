/*
 * Declares UtilityClasses, an internal class with no members.
 */
using System.Windows.Forms;

namespace WelveTor
{
    class UtilityClasses
    {
    }
}
