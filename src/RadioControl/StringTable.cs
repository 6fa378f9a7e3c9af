// Stand-in for the program's hidden string table. The table that the original read is not part
// of the source, so every id gives a stable, distinct placeholder made from its number; nothing is
// decoded. The placeholder has the "name|pattern" form, so that the many file dialogs whose Filter
// is a hidden string accept it. Static fields call it during start-up, so it holds no state.
// Code that hands a hidden string to Encoding.GetEncoding as an encoding name gets
// Encoding.Default: the table registers an EncodingProvider under which every placeholder, the
// same for every id, resolves to Encoding.Default.
namespace RadioControl
{
    internal static class StringTable
    {
        static StringTable()
        {
            System.Text.Encoding.RegisterProvider(new PlaceholderEncodingProvider());
        }

        public static string Get(int id)
        {
            return "S" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "|*";
        }

        public static string GetString(int id) { return Get(id); }

        public static string GetMessage(int id) { return Get(id); }

        public static string Decode(int id) { return Get(id); }

        private sealed class PlaceholderEncodingProvider : System.Text.EncodingProvider
        {
            public override System.Text.Encoding GetEncoding(string name)
            {
                int id;
                if (name.Length > 3 && name[0] == 'S' && name.EndsWith("|*")
                    && int.TryParse(name.Substring(1, name.Length - 3), System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out id))
                {
                    return System.Text.Encoding.Default;
                }
                return null;
            }

            public override System.Text.Encoding GetEncoding(int codepage) { return null; }
        }
    }
}
