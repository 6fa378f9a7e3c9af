namespace RadioControl
{
    /// <summary>
    /// The 32-bit FNV-1a hash that ScopeForm's string switches test before comparing the text
    /// itself; "AM" hashes to 534056211.
    /// </summary>
    internal static class FnvHasher
    {
        public static uint ComputeFnvHash(string text)
        {
            uint hash = 2166136261;
            if (text != null)
            {
                for (int i = 0; i < text.Length; i++)
                    hash = (text[i] ^ hash) * 16777619;
            }
            return hash;
        }
    }
}
