namespace RadioControl
{
    /// <summary>
    /// What the child windows ask of the main window that owns them. MainForm6 and MainForm4
    /// implement it; its older twin is WelveTor's ControlRadio.
    /// </summary>
    public interface IDocumentModel
    {
        string GetActiveBand();
        string GetAddress();
        string GetAlternateFrequency();
        string GetAuxState();
        string GetBandName();
        string GetCaption();
        string GetCode();
        int GetCount();
        string GetDatabase();
        string GetDescription();
        double GetDragPosition();
        string GetFilePath();
        string GetFilterName();
        string GetFilterWidth();
        string GetFooter();
        string GetFormat();
        string GetFrequency();
        double GetHeight();
        string GetHost();
        string GetKey();
        string GetLabel();
        double GetLowerEdge();
        string GetPassbandHigh();
        string GetPassbandLow();
        string GetPassword();
        string GetPrefix();
        double GetRatio();
        string GetSignature();
        string GetSplitState();
        string GetStatus();
        string GetSubtitle();
        string GetSuffix();
        string GetText();
        string GetTitle();
        string GetToken();
        string GetUnit();
        double GetUpperEdge();
        string GetUserName();
        string GetVersion();
        string GetVfoState();
        double GetWidth();
        bool IsActive();
        bool IsBusy();
        bool IsDragActive();
        bool IsEnabled();
        bool IsOpen();
        bool IsRadioOff();
        bool IsReady();
        bool IsValid();
        void Refresh();
        void Register(string frequency, string key, string value);
        void Release();
        void SendCode(int code);
        void SendCommand(string command);
        void SendKeys(string keys);
        void SetAutoSave(bool value);
        void SetBold(bool value);
        void SetCategory(string frequency);
        void SetComment(string value);
        void SetConnected(bool value);
        void SetEnabled(bool value);
        void SetFrequency(double frequency);
        void SetHeader(string value, string kind);
        void SetHighlighted(bool value);
        void SetIdentifier(string identifier);
        void SetIndex(int index);
        void SetLevel(int level);
        void SetLocation(string band);
        void SetMode(int level);
        void SetName(string value);
        void SetOffset(double value);
        void SetPath(string value);
        void SetReadOnly(bool value);
        void SetScale(double value);
        void SetSource(string frequency);
        void SetSubFrequency(double frequency);
        void SetTimerInterval(int interval);
        void SetTitle(string cmdString);
        void SetVisible(bool value);
        void Shutdown();
        void Start();
        string TuneUnit();
        void Unregister(string frequency, string key, string value);
        void Wait();
    }
}
