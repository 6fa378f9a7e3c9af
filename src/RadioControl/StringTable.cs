// Stand-in for the program's hidden string table. The table that the original read is not part
// of the source, so every id gives a stable, distinct placeholder made from its number; nothing is
// decoded. The placeholder has the "name|pattern" form, so that the many file dialogs whose Filter
// is a hidden string accept it. Static fields call it during start-up, so it holds no state.
namespace RadioControl
{
    internal static class StringTable
    {
        public static string Get(int id)
        {
            return "S" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "|*";
        }

        public static string GetString(int id) { return Get(id); }

        public static string GetMessage(int id) { return Get(id); }

        public static string Decode(int id) { return Get(id); }

        public static string c34ca6e6d54b4cd0769f094c6e3ce023a(int id) { return Get(id); }
    }
}
