using System;

namespace RadioControl
{
    /// <summary>Handler of the main window's StateChanged event (MainForm9.OnTextCopied).</summary>
    public delegate void AnalyzerHandler(object sender, KeyValueEventArgs e);

    /// <summary>A key and its value, as the main window's TuneVfoAToSpot and TuneVfoBToSpot report them.</summary>
    public class KeyValueEventArgs : EventArgs
    {
        public string Key { get; }
        public string Value { get; }

        public KeyValueEventArgs(string key, string value)
        {
            Key = key;
            Value = value;
        }
    }
}
