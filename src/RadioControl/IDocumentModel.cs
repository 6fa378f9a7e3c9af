namespace RadioControl
{
    /// <summary>
    /// What the child windows ask of the main window that owns them. MainForm6 and MainForm4
    /// implement it; its older twin is WelveTor's ControlRadio.
    /// </summary>
    public interface IDocumentModel
    {
        string GetAddress();
        string GetCaption();
        string GetCode();
        int GetCount();
        string GetDatabase();
        string GetDescription();
        string GetFilePath();
        string GetFooter();
        string GetFormat();
        double GetHeight();
        string GetHost();
        string GetKey();
        string GetLabel();
        string GetPassword();
        string GetPrefix();
        double GetRatio();
        string GetSignature();
        string GetStatus();
        string GetSubtitle();
        string GetSuffix();
        string GetText();
        string GetTitle();
        string GetToken();
        string GetUnit();
        string GetUserName();
        string GetVersion();
        double GetWidth();
        bool IsActive();
        bool IsEnabled();
        bool IsOpen();
        bool IsReady();
        bool IsValid();
        void Refresh();
        void Register(string frequency, string key, string value);
        void SetAutoSave(bool value);
        void SetBold(bool value);
        void SetCategory(string frequency);
        void SetComment(string value);
        void SetConnected(bool value);
        void SetEnabled(bool value);
        void SetHeader(string value, string kind);
        void SetHighlighted(bool value);
        void SetIdentifier(string identifier);
        void SetIndex(int index);
        void SetLevel(int level);
        void SetLocation(string band);
        void SetName(string value);
        void SetOffset(double value);
        void SetPath(string value);
        void SetReadOnly(bool value);
        void SetScale(double value);
        void SetSource(string frequency);
        void SetTitle(string cmdString);
        void SetVisible(bool value);
        void Start();
        void Unregister(string frequency, string key, string value);
        // Called by ImportForm (SendCommand) and the terminal MainForm9 (Wait, Release, Shutdown).
        void SendCommand(string command);
        void Wait();
        void Release();
        void Shutdown();
        // Called by the scope windows (MainForm7, ScopeForm); added by the scopes part.
        string GetActiveBand();
        string GetAlternateFrequency();
        string GetAuxState();
        string GetBandName();
        string GetFilterName();
        string GetFilterWidth();
        string GetFrequency();
        double GetLowerEdge();
        string GetPassbandHigh();
        string GetPassbandLow();
        string GetSplitState();
        double GetUpperEdge();
        string GetVfoState();
        bool IsBusy();
        bool IsRadioOff();
        void SendKeys(string macro);
        void SetFrequency(double frequency);
        void SetSubFrequency(double frequency);
        void SetTimerInterval(int interval);
        string TuneUnit();
    }
}
