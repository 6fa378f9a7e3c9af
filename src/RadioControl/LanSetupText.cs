namespace RadioControl
{
    /// <summary>
    /// Captions of the LAN connection. They are hidden strings like the others, so each comes from
    /// the StringTable stand-in under its number.
    /// </summary>
    internal static class LanSetupText
    {
        internal static string Text162 => StringTable.Get(162);
    }
}
