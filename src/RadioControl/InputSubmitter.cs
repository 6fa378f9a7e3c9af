namespace RadioControl
{
    /// <summary>
    /// Takes the text that the user submits from the connection window's command box and writes it
    /// to the program's log, which the window's other button opens.
    /// </summary>
    internal static class InputSubmitter
    {
        public static void Submit(string text)
        {
            FileLogger.Log(text);
        }
    }
}
