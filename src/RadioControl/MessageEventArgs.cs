using System;

namespace RadioControl
{
    /// <summary>Handler of the main window's Notified event: one message from the game pad.</summary>
    public delegate void InputEventHandler(object sender, MessageEventArgs e);

    public class MessageEventArgs : EventArgs
    {
        public string Message { get; }

        public MessageEventArgs(string message)
        {
            Message = message;
        }
    }
}
