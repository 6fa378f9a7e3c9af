using System;

namespace RadioControl
{
    /// <summary>
    /// Source of the reports a main window hands to the terminal (MainForm9.AttachEventSource);
    /// each report resets the terminal's call button.
    /// </summary>
    public class EventSource
    {
        public delegate void ReportHandler(EventSource source, EventArgs e);

        public event ReportHandler Reported;
    }
}
