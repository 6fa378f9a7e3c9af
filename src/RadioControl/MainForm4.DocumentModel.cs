namespace RadioControl
{
    /// <summary>
    /// The IDocumentModel members that the scopes, the memories and the terminal call under names
    /// of their own. Each one answers as its twin in WelveTor's ControlRadio (MiniIcomControl),
    /// through the member of this window that already does that work. The names that need no
    /// member of this window are DocumentModelNames, beside IDocumentModel.
    /// </summary>
    public partial class MainForm4
    {
        // typeOfRadio
        public string TuneUnit() => GetMessage();

        // mainFormClosing: the confirmed exit (ConfirmExit) sets autoShutDownEnabled.
        public bool IsBusy() => autoShutDownEnabled;
        public bool IsRadioOff() => autoShutDownEnabled;

        // pausePolling, resumePolling, and the terminal's menu check on close
        public void PausePollingLoop() => Apply();
        public void ResumePollingLoop() => Commit();
        public void UncheckTerminalMenu() => Disconnect();
    }
}
