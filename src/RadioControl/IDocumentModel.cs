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
        bool IsBusy();
        bool IsEnabled();
        bool IsOpen();
        bool IsRadioOff();
        bool IsReady();
        bool IsValid();
        void Refresh();
        void Release();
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
        void Shutdown();
        void Start();
        string TuneUnit();
        void Unregister(string frequency, string key, string value);
        void Wait();
    }

    /// <summary>
    /// The names under which the scopes, the memories and the terminal call members of
    /// IDocumentModel, as in WelveTor's ControlRadio. Each one is the member that does that work.
    /// </summary>
    public static class DocumentModelNames
    {
        // GetFAFrequency, GetFBFrequency
        public static string GetFrequency(this IDocumentModel model) => model.GetTitle();
        public static string GetAlternateFrequency(this IDocumentModel model) => model.GetDescription();

        // GetCWSideTone, GetCurrentBandwidth, GetCurrentSubBandwidth, GetCurrentIFShift, GetCurrentIFSubShift
        public static string GetFilterName(this IDocumentModel model) => model.GetFilePath();
        public static string GetFilterWidth(this IDocumentModel model) => model.GetAddress();
        public static string GetSplitState(this IDocumentModel model) => model.GetUserName();
        public static string GetPassbandLow(this IDocumentModel model) => model.GetPassword();
        public static string GetPassbandHigh(this IDocumentModel model) => model.GetDatabase();

        // GetbnBand, GetNewMode, GetNewSubMode, getFTSplit, typeOfRadio
        public static string GetActiveBand(this IDocumentModel model) => model.GetVersion();
        public static string GetBandName(this IDocumentModel model) => model.GetUnit();
        public static string GetAuxState(this IDocumentModel model) => model.GetFormat();
        public static string GetVfoState(this IDocumentModel model) => model.GetStatus();

        // GetTransverterStatus, GetTransverterOffset, GetMinTransverter, GetMaxTransverter
        public static bool IsDragActive(this IDocumentModel model) => model.IsActive();
        public static double GetDragPosition(this IDocumentModel model) => model.GetWidth();
        public static double GetLowerEdge(this IDocumentModel model) => model.GetHeight();
        public static double GetUpperEdge(this IDocumentModel model) => model.GetRatio();

        // UpdateToolStrips: clears the menu check of the scope window that closes.
        public static void SendCode(this IDocumentModel model, int code) => model.SetLevel(code);
        public static void SetTimerInterval(this IDocumentModel model, int interval) => model.SetLevel(interval);
        public static void SetMode(this IDocumentModel model, int level) => model.SetLevel(level);

        // QSYVFOA, QSYVFOB
        public static void SetFrequency(this IDocumentModel model, double frequency) => model.SetScale(frequency);
        public static void SetSubFrequency(this IDocumentModel model, double frequency) => model.SetOffset(frequency);

        // sendMacro
        public static void SendCommand(this IDocumentModel model, string command) => model.SetTitle(command);
        public static void SendKeys(this IDocumentModel model, string keys) => model.SetTitle(keys);
    }
}
