using System;

namespace RadioControl
{
    /// <summary>
    /// A key and its value, handed from a main window to the windows that follow its changes
    /// (the terminal's OnTextCopied reads Key; nothing reads the value).
    /// </summary>
    public class KeyValueEventArgs : EventArgs
    {
        public string Key { get; private set; }

        public KeyValueEventArgs(string key, string value)
        {
            Key = key;
        }
    }
}
