using System;

namespace RadioControl
{
    /// <summary>A source of reports that other windows attach to (MainForm9.AttachEventSource).</summary>
    public class EventSource
    {
        public delegate void ReportHandler(EventSource source, EventArgs e);

        public event ReportHandler Reported;
    }

    /// <summary>The main window's radio state, handed to the windows that watch it.</summary>
    public class RadioState : EventSource
    {
    }
}
