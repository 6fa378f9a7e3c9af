namespace WelveTor.Properties {
    
    
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("479")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV630High {
            get {
                return ((string)(this["TV630High"]));
            }
            set {
                this["TV630High"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV6Ant {
            get {
                return ((string)(this["TV6Ant"]));
            }
            set {
                this["TV6Ant"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV6Rf {
            get {
                return ((string)(this["TV6Rf"]));
            }
            set {
                this["TV6Rf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV6Low {
            get {
                return ((string)(this["TV6Low"]));
            }
            set {
                this["TV6Low"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("54000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV6High {
            get {
                return ((string)(this["TV6High"]));
            }
            set {
                this["TV6High"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV4Ant {
            get {
                return ((string)(this["TV4Ant"]));
            }
            set {
                this["TV4Ant"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV4Rf {
            get {
                return ((string)(this["TV4Rf"]));
            }
            set {
                this["TV4Rf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("69900")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV4Low {
            get {
                return ((string)(this["TV4Low"]));
            }
            set {
                this["TV4Low"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("72000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV4High {
            get {
                return ((string)(this["TV4High"]));
            }
            set {
                this["TV4High"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV2Ant {
            get {
                return ((string)(this["TV2Ant"]));
            }
            set {
                this["TV2Ant"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV2Rf {
            get {
                return ((string)(this["TV2Rf"]));
            }
            set {
                this["TV2Rf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("144000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV2Low {
            get {
                return ((string)(this["TV2Low"]));
            }
            set {
                this["TV2Low"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("146000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV2High {
            get {
                return ((string)(this["TV2High"]));
            }
            set {
                this["TV2High"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV23Ant {
            get {
                return ((string)(this["TV23Ant"]));
            }
            set {
                this["TV23Ant"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV23Rf {
            get {
                return ((string)(this["TV23Rf"]));
            }
            set {
                this["TV23Rf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1296000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV23Low {
            get {
                return ((string)(this["TV23Low"]));
            }
            set {
                this["TV23Low"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1298000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV23High {
            get {
                return ((string)(this["TV23High"]));
            }
            set {
                this["TV23High"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV9Ant {
            get {
                return ((string)(this["TV9Ant"]));
            }
            set {
                this["TV9Ant"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV9Rf {
            get {
                return ((string)(this["TV9Rf"]));
            }
            set {
                this["TV9Rf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3456000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV9Low {
            get {
                return ((string)(this["TV9Low"]));
            }
            set {
                this["TV9Low"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3458000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV9High {
            get {
                return ((string)(this["TV9High"]));
            }
            set {
                this["TV9High"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV6cmAnt {
            get {
                return ((string)(this["TV6cmAnt"]));
            }
            set {
                this["TV6cmAnt"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV6cmRf {
            get {
                return ((string)(this["TV6cmRf"]));
            }
            set {
                this["TV6cmRf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5760000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV6cmLow {
            get {
                return ((string)(this["TV6cmLow"]));
            }
            set {
                this["TV6cmLow"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5762000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV6cmHigh {
            get {
                return ((string)(this["TV6cmHigh"]));
            }
            set {
                this["TV6cmHigh"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV47Ant {
            get {
                return ((string)(this["TV47Ant"]));
            }
            set {
                this["TV47Ant"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV47Rf {
            get {
                return ((string)(this["TV47Rf"]));
            }
            set {
                this["TV47Rf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("47088000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV47Low {
            get {
                return ((string)(this["TV47Low"]));
            }
            set {
                this["TV47Low"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("47090000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV47High {
            get {
                return ((string)(this["TV47High"]));
            }
            set {
                this["TV47High"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV24Ant {
            get {
                return ((string)(this["TV24Ant"]));
            }
            set {
                this["TV24Ant"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV24Rf {
            get {
                return ((string)(this["TV24Rf"]));
            }
            set {
                this["TV24Rf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("24192000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV24Low {
            get {
                return ((string)(this["TV24Low"]));
            }
            set {
                this["TV24Low"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("24194000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV24High {
            get {
                return ((string)(this["TV24High"]));
            }
            set {
                this["TV24High"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool TV24Enabled {
            get {
                return ((bool)(this["TV24Enabled"]));
            }
            set {
                this["TV24Enabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("144000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV24RadioKhz {
            get {
                return ((string)(this["TV24RadioKhz"]));
            }
            set {
                this["TV24RadioKhz"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int TransmitTimeOut {
            get {
                return ((int)(this["TransmitTimeOut"]));
            }
            set {
                this["TransmitTimeOut"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int PowerLimit160 {
            get {
                return ((int)(this["PowerLimit160"]));
            }
            set {
                this["PowerLimit160"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int PowerLimit80 {
            get {
                return ((int)(this["PowerLimit80"]));
            }
            set {
                this["PowerLimit80"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int PowerLimit60 {
            get {
                return ((int)(this["PowerLimit60"]));
            }
            set {
                this["PowerLimit60"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int PowerLimit40 {
            get {
                return ((int)(this["PowerLimit40"]));
            }
            set {
                this["PowerLimit40"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int PowerLimit30 {
            get {
                return ((int)(this["PowerLimit30"]));
            }
            set {
                this["PowerLimit30"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int PowerLimit20 {
            get {
                return ((int)(this["PowerLimit20"]));
            }
            set {
                this["PowerLimit20"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int PowerLimit17 {
            get {
                return ((int)(this["PowerLimit17"]));
            }
            set {
                this["PowerLimit17"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int PowerLimit15 {
            get {
                return ((int)(this["PowerLimit15"]));
            }
            set {
                this["PowerLimit15"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int PowerLimit12 {
            get {
                return ((int)(this["PowerLimit12"]));
            }
            set {
                this["PowerLimit12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int PowerLimit10 {
            get {
                return ((int)(this["PowerLimit10"]));
            }
            set {
                this["PowerLimit10"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int PowerLimit6 {
            get {
                return ((int)(this["PowerLimit6"]));
            }
            set {
                this["PowerLimit6"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int PowerLimit4 {
            get {
                return ((int)(this["PowerLimit4"]));
            }
            set {
                this["PowerLimit4"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool PowerLimitsChanged {
            get {
                return ((bool)(this["PowerLimitsChanged"]));
            }
            set {
                this["PowerLimitsChanged"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool TV2mmEnabled {
            get {
                return ((bool)(this["TV2mmEnabled"]));
            }
            set {
                this["TV2mmEnabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool TV1mmEnabled {
            get {
                return ((bool)(this["TV1mmEnabled"]));
            }
            set {
                this["TV1mmEnabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1240000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV2mmRadioKhz {
            get {
                return ((string)(this["TV2mmRadioKhz"]));
            }
            set {
                this["TV2mmRadioKhz"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1240000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV1mmRadioKhz {
            get {
                return ((string)(this["TV1mmRadioKhz"]));
            }
            set {
                this["TV1mmRadioKhz"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV2mmAnt {
            get {
                return ((string)(this["TV2mmAnt"]));
            }
            set {
                this["TV2mmAnt"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV2mmRf {
            get {
                return ((string)(this["TV2mmRf"]));
            }
            set {
                this["TV2mmRf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("134000000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV2mmLow {
            get {
                return ((string)(this["TV2mmLow"]));
            }
            set {
                this["TV2mmLow"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("136000000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV2mmHigh {
            get {
                return ((string)(this["TV2mmHigh"]));
            }
            set {
                this["TV2mmHigh"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TV1mmAnt {
            get {
                return ((string)(this["TV1mmAnt"]));
            }
            set {
                this["TV1mmAnt"] = value;
            }
        }
    }
}
