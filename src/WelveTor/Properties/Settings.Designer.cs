namespace WelveTor.Properties {
    
    
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        public string KX3Waterfall80 {
            get {
                return ((string)(this["KX3Waterfall80"]));
            }
            set {
                this["KX3Waterfall80"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        public string KX3Waterfall60 {
            get {
                return ((string)(this["KX3Waterfall60"]));
            }
            set {
                this["KX3Waterfall60"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        public string KX3Waterfall40 {
            get {
                return ((string)(this["KX3Waterfall40"]));
            }
            set {
                this["KX3Waterfall40"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        public string KX3Waterfall30 {
            get {
                return ((string)(this["KX3Waterfall30"]));
            }
            set {
                this["KX3Waterfall30"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        public string KX3Waterfall20 {
            get {
                return ((string)(this["KX3Waterfall20"]));
            }
            set {
                this["KX3Waterfall20"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        public string KX3Waterfall17 {
            get {
                return ((string)(this["KX3Waterfall17"]));
            }
            set {
                this["KX3Waterfall17"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        public string KX3Waterfall15 {
            get {
                return ((string)(this["KX3Waterfall15"]));
            }
            set {
                this["KX3Waterfall15"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        public string KX3Waterfall12 {
            get {
                return ((string)(this["KX3Waterfall12"]));
            }
            set {
                this["KX3Waterfall12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        public string KX3Waterfall10 {
            get {
                return ((string)(this["KX3Waterfall10"]));
            }
            set {
                this["KX3Waterfall10"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        public string KX3Waterfall6 {
            get {
                return ((string)(this["KX3Waterfall6"]));
            }
            set {
                this["KX3Waterfall6"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        public string KX3Waterfall2 {
            get {
                return ((string)(this["KX3Waterfall2"]));
            }
            set {
                this["KX3Waterfall2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AUXComPort2 {
            get {
                return ((string)(this["AUXComPort2"]));
            }
            set {
                this["AUXComPort2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AUXComPort3 {
            get {
                return ((string)(this["AUXComPort3"]));
            }
            set {
                this["AUXComPort3"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AUXComPort4 {
            get {
                return ((string)(this["AUXComPort4"]));
            }
            set {
                this["AUXComPort4"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("38400")]
        public string AUXBaudRate2 {
            get {
                return ((string)(this["AUXBaudRate2"]));
            }
            set {
                this["AUXBaudRate2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("38400")]
        public string AUXBaudRate3 {
            get {
                return ((string)(this["AUXBaudRate3"]));
            }
            set {
                this["AUXBaudRate3"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("38400")]
        public string AUXBaudRate4 {
            get {
                return ((string)(this["AUXBaudRate4"]));
            }
            set {
                this["AUXBaudRate4"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AUXPresent2 {
            get {
                return ((bool)(this["AUXPresent2"]));
            }
            set {
                this["AUXPresent2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AUXPresent3 {
            get {
                return ((bool)(this["AUXPresent3"]));
            }
            set {
                this["AUXPresent3"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AUXPresent4 {
            get {
                return ((bool)(this["AUXPresent4"]));
            }
            set {
                this["AUXPresent4"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("None")]
        public string K3Scope {
            get {
                return ((string)(this["K3Scope"]));
            }
            set {
                this["K3Scope"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double globalOffset {
            get {
                return ((double)(this["globalOffset"]));
            }
            set {
                this["globalOffset"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MiniInterface {
            get {
                return ((bool)(this["MiniInterface"]));
            }
            set {
                this["MiniInterface"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#ffffff")]
        public string SpectrumColor {
            get {
                return ((string)(this["SpectrumColor"]));
            }
            set {
                this["SpectrumColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#808080")]
        public string SpectrumFillColor {
            get {
                return ((string)(this["SpectrumFillColor"]));
            }
            set {
                this["SpectrumFillColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool clFirstRun {
            get {
                return ((bool)(this["clFirstRun"]));
            }
            set {
                this["clFirstRun"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3/1/1990")]
        public string clLastEntityUpdate {
            get {
                return ((string)(this["clLastEntityUpdate"]));
            }
            set {
                this["clLastEntityUpdate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string clUserid {
            get {
                return ((string)(this["clUserid"]));
            }
            set {
                this["clUserid"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string clPassword {
            get {
                return ((string)(this["clPassword"]));
            }
            set {
                this["clPassword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string clEmail {
            get {
                return ((string)(this["clEmail"]));
            }
            set {
                this["clEmail"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#ffff00")]
        public string clNewSpotColor {
            get {
                return ((string)(this["clNewSpotColor"]));
            }
            set {
                this["clNewSpotColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#ff8000")]
        public string clWorkedSpotColor {
            get {
                return ((string)(this["clWorkedSpotColor"]));
            }
            set {
                this["clWorkedSpotColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#00ff00")]
        public string clVerifiedSpotColor {
            get {
                return ((string)(this["clVerifiedSpotColor"]));
            }
            set {
                this["clVerifiedSpotColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#00ff00")]
        public string clConfirmedSpotColor {
            get {
                return ((string)(this["clConfirmedSpotColor"]));
            }
            set {
                this["clConfirmedSpotColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        public int clFormXPosition {
            get {
                return ((int)(this["clFormXPosition"]));
            }
            set {
                this["clFormXPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        public int clFormYPosition {
            get {
                return ((int)(this["clFormYPosition"]));
            }
            set {
                this["clFormYPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool clUseDXCluster {
            get {
                return ((bool)(this["clUseDXCluster"]));
            }
            set {
                this["clUseDXCluster"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string clClusterCallSign {
            get {
                return ((string)(this["clClusterCallSign"]));
            }
            set {
                this["clClusterCallSign"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("dxcluster.us")]
        public string clClusterNode {
            get {
                return ((string)(this["clClusterNode"]));
            }
            set {
                this["clClusterNode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFormOpen {
            get {
                return ((bool)(this["clFormOpen"]));
            }
            set {
                this["clFormOpen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("870")]
        public int clFormWidth {
            get {
                return ((int)(this["clFormWidth"]));
            }
            set {
                this["clFormWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("648")]
        public int clFormHeight {
            get {
                return ((int)(this["clFormHeight"]));
            }
            set {
                this["clFormHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool clFilterAll {
            get {
                return ((bool)(this["clFilterAll"]));
            }
            set {
                this["clFilterAll"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter160 {
            get {
                return ((bool)(this["clFilter160"]));
            }
            set {
                this["clFilter160"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter80 {
            get {
                return ((bool)(this["clFilter80"]));
            }
            set {
                this["clFilter80"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter60 {
            get {
                return ((bool)(this["clFilter60"]));
            }
            set {
                this["clFilter60"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter40 {
            get {
                return ((bool)(this["clFilter40"]));
            }
            set {
                this["clFilter40"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter30 {
            get {
                return ((bool)(this["clFilter30"]));
            }
            set {
                this["clFilter30"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter20 {
            get {
                return ((bool)(this["clFilter20"]));
            }
            set {
                this["clFilter20"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter17 {
            get {
                return ((bool)(this["clFilter17"]));
            }
            set {
                this["clFilter17"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter15 {
            get {
                return ((bool)(this["clFilter15"]));
            }
            set {
                this["clFilter15"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter12 {
            get {
                return ((bool)(this["clFilter12"]));
            }
            set {
                this["clFilter12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter10 {
            get {
                return ((bool)(this["clFilter10"]));
            }
            set {
                this["clFilter10"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilter6 {
            get {
                return ((bool)(this["clFilter6"]));
            }
            set {
                this["clFilter6"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clFilterVHF {
            get {
                return ((bool)(this["clFilterVHF"]));
            }
            set {
                this["clFilterVHF"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool clFilterNew {
            get {
                return ((bool)(this["clFilterNew"]));
            }
            set {
                this["clFilterNew"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool clFilterWorked {
            get {
                return ((bool)(this["clFilterWorked"]));
            }
            set {
                this["clFilterWorked"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool clFilterConfirmed {
            get {
                return ((bool)(this["clFilterConfirmed"]));
            }
            set {
                this["clFilterConfirmed"] = value;
            }
        }
    }
}
