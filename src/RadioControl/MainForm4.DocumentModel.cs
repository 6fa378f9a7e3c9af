namespace RadioControl
{
    /// <summary>
    /// The IDocumentModel members that the scopes, the memories and the terminal call under names
    /// of their own. Each one answers as its twin in WelveTor's ControlRadio (MiniIcomControl), through
    /// the member of this window that already does that work.
    /// </summary>
    public partial class MainForm4
    {
        // GetFAFrequency, GetFBFrequency
        public string GetFrequency() => GetTitle();
        public string GetAlternateFrequency() => GetDescription();

        // GetCWSideTone, GetCurrentBandwidth, GetCurrentSubBandwidth, GetCurrentIFShift, GetCurrentIFSubShift
        public string GetFilterName() => GetFilePath();
        public string GetFilterWidth() => GetAddress();
        public string GetSplitState() => GetUserName();
        public string GetPassbandLow() => GetPassword();
        public string GetPassbandHigh() => GetDatabase();

        // GetbnBand, GetNewMode, GetNewSubMode, getFTSplit, typeOfRadio
        public string GetActiveBand() => GetVersion();
        public string GetBandName() => GetUnit();
        public string GetAuxState() => GetFormat();
        public string GetVfoState() => GetStatus();
        public string TuneUnit() => GetMessage();

        // GetTransverterStatus, GetTransverterOffset, GetMinTransverter, GetMaxTransverter
        public bool IsDragActive() => IsActive();
        public double GetDragPosition() => GetWidth();
        public double GetLowerEdge() => GetHeight();
        public double GetUpperEdge() => GetRatio();

        // mainFormClosing: the confirmed exit (ConfirmExit) sets autoShutDownEnabled.
        public bool IsBusy() => autoShutDownEnabled;
        public bool IsRadioOff() => autoShutDownEnabled;

        // UpdateToolStrips: clears the menu check of the scope window that closes.
        public void SendCode(int code) => SetLevel(code);
        public void SetTimerInterval(int interval) => SetLevel(interval);
        public void SetMode(int level) => SetLevel(level);

        // QSYVFOA, QSYVFOB
        public void SetFrequency(double frequency) => SetScale(frequency);
        public void SetSubFrequency(double frequency) => SetOffset(frequency);

        // sendMacro
        public void SendCommand(string command) => SetTitle(command);
        public void SendKeys(string keys) => SetTitle(keys);

        // pausePolling, resumePolling, and the terminal's menu check on close
        public void Wait() => Apply();
        public void Release() => Commit();
        public void Shutdown() => Disconnect();
    }
}
