namespace WelveTor.Properties {
    
    
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5358500 CW")]
        public string Channel8_60m {
            get {
                return ((string)(this["Channel8_60m"]));
            }
            set {
                this["Channel8_60m"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("5373000 CW")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Channel9_60m {
            get {
                return ((string)(this["Channel9_60m"]));
            }
            set {
                this["Channel9_60m"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("5405000 CW")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Channel10_60m {
            get {
                return ((string)(this["Channel10_60m"]));
            }
            set {
                this["Channel10_60m"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("150")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int YaesuCWMemoryXPosition {
            get {
                return ((int)(this["YaesuCWMemoryXPosition"]));
            }
            set {
                this["YaesuCWMemoryXPosition"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("150")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int YaesuCWMemoryYPosition {
            get {
                return ((int)(this["YaesuCWMemoryYPosition"]));
            }
            set {
                this["YaesuCWMemoryYPosition"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool YaesuCWMemoryFormOpen {
            get {
                return ((bool)(this["YaesuCWMemoryFormOpen"]));
            }
            set {
                this["YaesuCWMemoryFormOpen"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("None")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string ASIODeviceName {
            get {
                return ((string)(this["ASIODeviceName"]));
            }
            set {
                this["ASIODeviceName"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("75")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SdrPlayGain160 {
            get {
                return ((int)(this["SdrPlayGain160"]));
            }
            set {
                this["SdrPlayGain160"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("75")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SdrPlayGain80 {
            get {
                return ((int)(this["SdrPlayGain80"]));
            }
            set {
                this["SdrPlayGain80"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("75")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SdrPlayGain60 {
            get {
                return ((int)(this["SdrPlayGain60"]));
            }
            set {
                this["SdrPlayGain60"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("75")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SdrPlayGain40 {
            get {
                return ((int)(this["SdrPlayGain40"]));
            }
            set {
                this["SdrPlayGain40"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("75")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SdrPlayGain30 {
            get {
                return ((int)(this["SdrPlayGain30"]));
            }
            set {
                this["SdrPlayGain30"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("75")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SdrPlayGain20 {
            get {
                return ((int)(this["SdrPlayGain20"]));
            }
            set {
                this["SdrPlayGain20"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("75")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SdrPlayGain17 {
            get {
                return ((int)(this["SdrPlayGain17"]));
            }
            set {
                this["SdrPlayGain17"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("75")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SdrPlayGain15 {
            get {
                return ((int)(this["SdrPlayGain15"]));
            }
            set {
                this["SdrPlayGain15"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("75")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SdrPlayGain12 {
            get {
                return ((int)(this["SdrPlayGain12"]));
            }
            set {
                this["SdrPlayGain12"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("75")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SdrPlayGain10 {
            get {
                return ((int)(this["SdrPlayGain10"]));
            }
            set {
                this["SdrPlayGain10"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("75")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SdrPlayGain6 {
            get {
                return ((int)(this["SdrPlayGain6"]));
            }
            set {
                this["SdrPlayGain6"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string modelOfIcom {
            get {
                return ((string)(this["modelOfIcom"]));
            }
            set {
                this["modelOfIcom"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("434")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int MacroFormXSize {
            get {
                return ((int)(this["MacroFormXSize"]));
            }
            set {
                this["MacroFormXSize"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("183")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int MacroFormYSize {
            get {
                return ((int)(this["MacroFormYSize"]));
            }
            set {
                this["MacroFormYSize"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool AutoUpdateCheck {
            get {
                return ((bool)(this["AutoUpdateCheck"]));
            }
            set {
                this["AutoUpdateCheck"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string FilterPreset1 {
            get {
                return ((string)(this["FilterPreset1"]));
            }
            set {
                this["FilterPreset1"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("WelveTor")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string UDP_StreamName {
            get {
                return ((string)(this["UDP_StreamName"]));
            }
            set {
                this["UDP_StreamName"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string UDP_IPAddress {
            get {
                return ((string)(this["UDP_IPAddress"]));
            }
            set {
                this["UDP_IPAddress"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("13064")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int UDP_Port {
            get {
                return ((int)(this["UDP_Port"]));
            }
            set {
                this["UDP_Port"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("2048")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string UDP_DataPoints {
            get {
                return ((string)(this["UDP_DataPoints"]));
            }
            set {
                this["UDP_DataPoints"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("Full")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string UDP_FrameRate {
            get {
                return ((string)(this["UDP_FrameRate"]));
            }
            set {
                this["UDP_FrameRate"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("-30")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int UDP_ReferenceLevel {
            get {
                return ((int)(this["UDP_ReferenceLevel"]));
            }
            set {
                this["UDP_ReferenceLevel"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int UDP_FormStartPositionX {
            get {
                return ((int)(this["UDP_FormStartPositionX"]));
            }
            set {
                this["UDP_FormStartPositionX"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int UDP_FormStartPositionY {
            get {
                return ((int)(this["UDP_FormStartPositionY"]));
            }
            set {
                this["UDP_FormStartPositionY"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool AssignTerminalFileToMode {
            get {
                return ((bool)(this["AssignTerminalFileToMode"]));
            }
            set {
                this["AssignTerminalFileToMode"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string DXKeeperIP {
            get {
                return ((string)(this["DXKeeperIP"]));
            }
            set {
                this["DXKeeperIP"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("52001")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string DXKeeperPort {
            get {
                return ((string)(this["DXKeeperPort"]));
            }
            set {
                this["DXKeeperPort"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string CWTerminalFile {
            get {
                return ((string)(this["CWTerminalFile"]));
            }
            set {
                this["CWTerminalFile"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TerminalMessageFileName {
            get {
                return ((string)(this["TerminalMessageFileName"]));
            }
            set {
                this["TerminalMessageFileName"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string RTTYTerminalFile {
            get {
                return ((string)(this["RTTYTerminalFile"]));
            }
            set {
                this["RTTYTerminalFile"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string PSKTerminalFile {
            get {
                return ((string)(this["PSKTerminalFile"]));
            }
            set {
                this["PSKTerminalFile"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 12pt")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Font SendFont {
            get {
                return ((global::System.Drawing.Font)(this["SendFont"]));
            }
            set {
                this["SendFont"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Color SendFontBackColor {
            get {
                return ((global::System.Drawing.Color)(this["SendFontBackColor"]));
            }
            set {
                this["SendFontBackColor"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("Lime")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Color SendFontColor {
            get {
                return ((global::System.Drawing.Color)(this["SendFontColor"]));
            }
            set {
                this["SendFontColor"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("Regular")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.FontStyle SendFontStyle {
            get {
                return ((global::System.Drawing.FontStyle)(this["SendFontStyle"]));
            }
            set {
                this["SendFontStyle"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int TerminalFormHeight {
            get {
                return ((int)(this["TerminalFormHeight"]));
            }
            set {
                this["TerminalFormHeight"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("750")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int TerminalFormWidth {
            get {
                return ((int)(this["TerminalFormWidth"]));
            }
            set {
                this["TerminalFormWidth"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int TerminalFormXPosition {
            get {
                return ((int)(this["TerminalFormXPosition"]));
            }
            set {
                this["TerminalFormXPosition"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int TerminalFormYPosition {
            get {
                return ((int)(this["TerminalFormYPosition"]));
            }
            set {
                this["TerminalFormYPosition"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int LogFormXPosition {
            get {
                return ((int)(this["LogFormXPosition"]));
            }
            set {
                this["LogFormXPosition"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int LogFormYPosition {
            get {
                return ((int)(this["LogFormYPosition"]));
            }
            set {
                this["LogFormYPosition"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool LogOpen {
            get {
                return ((bool)(this["LogOpen"]));
            }
            set {
                this["LogOpen"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("107")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int LogSize {
            get {
                return ((int)(this["LogSize"]));
            }
            set {
                this["LogSize"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\PROGRAMDATA\\HRDLLC\\HRD LOGBOOK\\HRD MY LOGBOOK.MDB")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string HRDPath {
            get {
                return ((string)(this["HRDPath"]));
            }
            set {
                this["HRDPath"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("1100")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string N3FJPPort {
            get {
                return ((string)(this["N3FJPPort"]));
            }
            set {
                this["N3FJPPort"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int TerminalKeyerSpeed {
            get {
                return ((int)(this["TerminalKeyerSpeed"]));
            }
            set {
                this["TerminalKeyerSpeed"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("ADIF")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TypeOfLogging {
            get {
                return ((string)(this["TypeOfLogging"]));
            }
            set {
                this["TypeOfLogging"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool terminalFormOpen {
            get {
                return ((bool)(this["terminalFormOpen"]));
            }
            set {
                this["terminalFormOpen"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool AutoShutDown {
            get {
                return ((bool)(this["AutoShutDown"]));
            }
            set {
                this["AutoShutDown"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool ShowVFOBOnlyInSplit {
            get {
                return ((bool)(this["ShowVFOBOnlyInSplit"]));
            }
            set {
                this["ShowVFOBOnlyInSplit"] = value;
            }
        }
    }
}
