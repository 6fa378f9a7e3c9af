namespace RadioControl
{
    /// <summary>
    /// What the child windows ask of the main window that owns them. MainForm6 and MainForm4
    /// implement it; its older twin is WelveTor's ControlRadio.
    /// </summary>
    public interface IDocumentModel
    {
        string GetFilterWidth();
        string GetSplit();
        string GetTransceiverStatus();
        int GetCwSpeed();
        string GetSubIfShift();
        string GetAlternateFrequency();
        string GetCwSideTone();
        string GetAlternateDisplayFrequency();
        string GetSubMode();
        double GetLowerEdge();
        string GetFilter();
        string GetAttenuator();
        string GetSubBand();
        string GetIfShift();
        string GetAgc();
        double GetUpperEdge();
        string GetPreamp();
        string GetSplitStatus();
        string GetDisplayFrequency();
        string GetSuffix();
        string GetRadioMode();
        string GetFrequency();
        string GetDataMode();
        string GetMode();
        string GetSubFilterWidth();
        string GetActiveBand();
        double GetTransverterOffset();
        bool IsTransverterActive();
        bool IsBusy();
        bool IsInitialized();
        bool IsOpen();
        bool IsRadioOff();
        bool IsReady();
        bool IsVfoBSpectrumOpen();
        void KeypadClosed();
        void ResumePollingLoop();
        void TuneVfoAToSpot(string frequency, string key, string value);
        void UncheckMacroMenu(bool value);
        void UncheckScanningMenu(bool value);
        void SetDisplayFrequency(string frequency);
        void TuneVfoB(string value);
        void UncheckKeyerMemoryMenu(bool value);
        void UncheckMemoryMenu(bool value);
        void SetDataMode(string value, string kind);
        void UncheckInputOutputMenu(bool value);
        void SetIdentifier(string identifier);
        void RemoveRow(int index);
        void SetLevel(int level);
        void SetBand(string band);
        void TuneVfoA(string value);
        void SetSubFrequency(double value);
        void SetModeFilter(string value);
        void UncheckPageCacheMenu(bool value);
        void SetFrequency(double value);
        void SetAlternateDisplayFrequency(string frequency);
        void SendCommand(string cmdString);
        void UncheckDStarMenu(bool value);
        void UncheckTerminalMenu();
        void UncheckSpotMenu();
        string TuneUnit();
        void TuneVfoBToSpot(string frequency, string key, string value);
        void PausePollingLoop();
    }

    /// <summary>
    /// The names under which the scopes call SetLevel, the IDocumentModel member that answers
    /// for WelveTor's UpdateToolStrips.
    /// </summary>
    public static class DocumentModelNames
    {
        // UpdateToolStrips: clears the menu check of the scope window that closes.
        public static void SendCode(this IDocumentModel model, int code) => model.SetLevel(code);
        public static void SetTimerInterval(this IDocumentModel model, int interval) => model.SetLevel(interval);
        public static void SetMode(this IDocumentModel model, int level) => model.SetLevel(level);
    }
}
