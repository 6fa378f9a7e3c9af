namespace WelveTor.Properties {
    
    
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        // Settings.LastFrequenciesAndMacros.cs keys its properties by hidden strings, so the name that a getter reads
        // is not the property's own. Each getter is run once to learn the key it asks for, and the
        // property is registered under that key, so that reads, writes and Save meet.
        [global::System.ThreadStatic]
        private static bool probingKey;

        [global::System.ThreadStatic]
        private static string probedKey;

        public Settings() {
            foreach (global::System.Reflection.PropertyInfo info in typeof(Settings).GetProperties(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.DeclaredOnly)) {
                global::System.Configuration.SettingsProperty property = this.Properties[info.Name];
                if (property == null || info.GetIndexParameters().Length > 0) {
                    continue;
                }
                probedKey = null;
                probingKey = true;
                try {
                    info.GetValue(this, null);
                }
                catch (global::System.Reflection.TargetInvocationException) {
                }
                finally {
                    probingKey = false;
                }
                if (probedKey != null && probedKey != info.Name) {
                    global::System.Configuration.SettingsProperty alias = new global::System.Configuration.SettingsProperty(property);
                    alias.Name = probedKey;
                    this.Properties.Remove(info.Name);
                    this.Properties.Add(alias);
                }
            }
        }

        public override object this[string propertyName] {
            get {
                if (probingKey) {
                    probedKey = propertyName;
                    throw new global::System.InvalidOperationException(propertyName);
                }
                return base[propertyName];
            }
            set {
                base[propertyName] = value;
            }
        }

        // Mono's settings provider writes a blank value on Save for every setting still at its default,
        // so the next start loses it; setting each one to its own value has it written as it stands.
        public override void Save() {
            foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ActiveMainMeter {
            get {
                return ((string)(this["ActiveMainMeter"]));
            }
            set {
                this["ActiveMainMeter"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ActiveMemoryBank {
            get {
                return ((int)(this["ActiveMemoryBank"]));
            }
            set {
                this["ActiveMemoryBank"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ActiveMemoryView {
            get {
                return ((string)(this["ActiveMemoryView"]));
            }
            set {
                this["ActiveMemoryView"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AlwaysUseRxAnt1 {
            get {
                return ((bool)(this["AlwaysUseRxAnt1"]));
            }
            set {
                this["AlwaysUseRxAnt1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AlwaysUseRxAnt2 {
            get {
                return ((bool)(this["AlwaysUseRxAnt2"]));
            }
            set {
                this["AlwaysUseRxAnt2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AlwaysUseRxAnt3 {
            get {
                return ((bool)(this["AlwaysUseRxAnt3"]));
            }
            set {
                this["AlwaysUseRxAnt3"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AlwaysUseRxAnt4 {
            get {
                return ((bool)(this["AlwaysUseRxAnt4"]));
            }
            set {
                this["AlwaysUseRxAnt4"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int AudioBits {
            get {
                return ((int)(this["AudioBits"]));
            }
            set {
                this["AudioBits"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int AudioBufferMs {
            get {
                return ((int)(this["AudioBufferMs"]));
            }
            set {
                this["AudioBufferMs"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int AudioFFT_Height {
            get {
                return ((int)(this["AudioFFT_Height"]));
            }
            set {
                this["AudioFFT_Height"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AudioFFT_Open {
            get {
                return ((bool)(this["AudioFFT_Open"]));
            }
            set {
                this["AudioFFT_Open"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("800")]
        public int AudioFFT_Width {
            get {
                return ((int)(this["AudioFFT_Width"]));
            }
            set {
                this["AudioFFT_Width"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int AudioFFT_Xposition {
            get {
                return ((int)(this["AudioFFT_Xposition"]));
            }
            set {
                this["AudioFFT_Xposition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int AudioFFT_Yposition {
            get {
                return ((int)(this["AudioFFT_Yposition"]));
            }
            set {
                this["AudioFFT_Yposition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int AudioFFTAmplitude {
            get {
                return ((int)(this["AudioFFTAmplitude"]));
            }
            set {
                this["AudioFFTAmplitude"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AudioFFTDevice {
            get {
                return ((string)(this["AudioFFTDevice"]));
            }
            set {
                this["AudioFFTDevice"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AudioLevel {
            get {
                return ((string)(this["AudioLevel"]));
            }
            set {
                this["AudioLevel"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AudioLevelR {
            get {
                return ((string)(this["AudioLevelR"]));
            }
            set {
                this["AudioLevelR"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AudioMute {
            get {
                return ((bool)(this["AudioMute"]));
            }
            set {
                this["AudioMute"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AudioPlayBackDevice {
            get {
                return ((string)(this["AudioPlayBackDevice"]));
            }
            set {
                this["AudioPlayBackDevice"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int AudioScope_Height {
            get {
                return ((int)(this["AudioScope_Height"]));
            }
            set {
                this["AudioScope_Height"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AudioScope_Open {
            get {
                return ((bool)(this["AudioScope_Open"]));
            }
            set {
                this["AudioScope_Open"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("800")]
        public int AudioScope_Width {
            get {
                return ((int)(this["AudioScope_Width"]));
            }
            set {
                this["AudioScope_Width"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int AudioScope_Xposition {
            get {
                return ((int)(this["AudioScope_Xposition"]));
            }
            set {
                this["AudioScope_Xposition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int AudioScope_Yposition {
            get {
                return ((int)(this["AudioScope_Yposition"]));
            }
            set {
                this["AudioScope_Yposition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int AudioScopeAmplitude {
            get {
                return ((int)(this["AudioScopeAmplitude"]));
            }
            set {
                this["AudioScopeAmplitude"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AudioScopeDevice {
            get {
                return ((string)(this["AudioScopeDevice"]));
            }
            set {
                this["AudioScopeDevice"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int AudioScopeReferenceLevel {
            get {
                return ((int)(this["AudioScopeReferenceLevel"]));
            }
            set {
                this["AudioScopeReferenceLevel"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("250")]
        public int AudioScopeSplit {
            get {
                return ((int)(this["AudioScopeSplit"]));
            }
            set {
                this["AudioScopeSplit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AudioTransmitDevice {
            get {
                return ((string)(this["AudioTransmitDevice"]));
            }
            set {
                this["AudioTransmitDevice"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoLaunch1CommandLine {
            get {
                return ((string)(this["AutoLaunch1CommandLine"]));
            }
            set {
                this["AutoLaunch1CommandLine"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoLaunch2CommandLine {
            get {
                return ((string)(this["AutoLaunch2CommandLine"]));
            }
            set {
                this["AutoLaunch2CommandLine"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoLaunch3CommandLine {
            get {
                return ((string)(this["AutoLaunch3CommandLine"]));
            }
            set {
                this["AutoLaunch3CommandLine"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoLaunch4CommandLine {
            get {
                return ((string)(this["AutoLaunch4CommandLine"]));
            }
            set {
                this["AutoLaunch4CommandLine"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoLaunch5CommandLine {
            get {
                return ((string)(this["AutoLaunch5CommandLine"]));
            }
            set {
                this["AutoLaunch5CommandLine"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoLaunch6CommandLine {
            get {
                return ((string)(this["AutoLaunch6CommandLine"]));
            }
            set {
                this["AutoLaunch6CommandLine"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoLaunch7CommandLine {
            get {
                return ((string)(this["AutoLaunch7CommandLine"]));
            }
            set {
                this["AutoLaunch7CommandLine"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoLaunch8CommandLine {
            get {
                return ((string)(this["AutoLaunch8CommandLine"]));
            }
            set {
                this["AutoLaunch8CommandLine"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoLaunch9CommandLine {
            get {
                return ((string)(this["AutoLaunch9CommandLine"]));
            }
            set {
                this["AutoLaunch9CommandLine"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoStart1Checked {
            get {
                return ((bool)(this["AutoStart1Checked"]));
            }
            set {
                this["AutoStart1Checked"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoStart2Checked {
            get {
                return ((bool)(this["AutoStart2Checked"]));
            }
            set {
                this["AutoStart2Checked"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoStart3Checked {
            get {
                return ((bool)(this["AutoStart3Checked"]));
            }
            set {
                this["AutoStart3Checked"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoStart3Path {
            get {
                return ((string)(this["AutoStart3Path"]));
            }
            set {
                this["AutoStart3Path"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoStart4Checked {
            get {
                return ((bool)(this["AutoStart4Checked"]));
            }
            set {
                this["AutoStart4Checked"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoStart4Path {
            get {
                return ((string)(this["AutoStart4Path"]));
            }
            set {
                this["AutoStart4Path"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoStart5Checked {
            get {
                return ((bool)(this["AutoStart5Checked"]));
            }
            set {
                this["AutoStart5Checked"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoStart5Path {
            get {
                return ((string)(this["AutoStart5Path"]));
            }
            set {
                this["AutoStart5Path"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoStart6Checked {
            get {
                return ((bool)(this["AutoStart6Checked"]));
            }
            set {
                this["AutoStart6Checked"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoStart6Path {
            get {
                return ((string)(this["AutoStart6Path"]));
            }
            set {
                this["AutoStart6Path"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoStart7Checked {
            get {
                return ((bool)(this["AutoStart7Checked"]));
            }
            set {
                this["AutoStart7Checked"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoStart7Path {
            get {
                return ((string)(this["AutoStart7Path"]));
            }
            set {
                this["AutoStart7Path"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoStart8Checked {
            get {
                return ((bool)(this["AutoStart8Checked"]));
            }
            set {
                this["AutoStart8Checked"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoStart8Path {
            get {
                return ((string)(this["AutoStart8Path"]));
            }
            set {
                this["AutoStart8Path"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoStart9Checked {
            get {
                return ((bool)(this["AutoStart9Checked"]));
            }
            set {
                this["AutoStart9Checked"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AutoStart9Path {
            get {
                return ((string)(this["AutoStart9Path"]));
            }
            set {
                this["AutoStart9Path"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux1AutoBand {
            get {
                return ((bool)(this["Aux1AutoBand"]));
            }
            set {
                this["Aux1AutoBand"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux1AutoInf {
            get {
                return ((bool)(this["Aux1AutoInf"]));
            }
            set {
                this["Aux1AutoInf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public decimal Aux1AutoRate {
            get {
                return ((decimal)(this["Aux1AutoRate"]));
            }
            set {
                this["Aux1AutoRate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux1AutoVFOA {
            get {
                return ((bool)(this["Aux1AutoVFOA"]));
            }
            set {
                this["Aux1AutoVFOA"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux1AutoVFOB {
            get {
                return ((bool)(this["Aux1AutoVFOB"]));
            }
            set {
                this["Aux1AutoVFOB"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux2AutoBand {
            get {
                return ((bool)(this["Aux2AutoBand"]));
            }
            set {
                this["Aux2AutoBand"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux2AutoInf {
            get {
                return ((bool)(this["Aux2AutoInf"]));
            }
            set {
                this["Aux2AutoInf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public decimal Aux2AutoRate {
            get {
                return ((decimal)(this["Aux2AutoRate"]));
            }
            set {
                this["Aux2AutoRate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux2AutoVFOA {
            get {
                return ((bool)(this["Aux2AutoVFOA"]));
            }
            set {
                this["Aux2AutoVFOA"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux2AutoVFOB {
            get {
                return ((bool)(this["Aux2AutoVFOB"]));
            }
            set {
                this["Aux2AutoVFOB"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux3AutoBand {
            get {
                return ((bool)(this["Aux3AutoBand"]));
            }
            set {
                this["Aux3AutoBand"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux3AutoInf {
            get {
                return ((bool)(this["Aux3AutoInf"]));
            }
            set {
                this["Aux3AutoInf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public decimal Aux3AutoRate {
            get {
                return ((decimal)(this["Aux3AutoRate"]));
            }
            set {
                this["Aux3AutoRate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux3AutoVFOA {
            get {
                return ((bool)(this["Aux3AutoVFOA"]));
            }
            set {
                this["Aux3AutoVFOA"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux3AutoVFOB {
            get {
                return ((bool)(this["Aux3AutoVFOB"]));
            }
            set {
                this["Aux3AutoVFOB"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux4AutoBand {
            get {
                return ((bool)(this["Aux4AutoBand"]));
            }
            set {
                this["Aux4AutoBand"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux4AutoInf {
            get {
                return ((bool)(this["Aux4AutoInf"]));
            }
            set {
                this["Aux4AutoInf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public decimal Aux4AutoRate {
            get {
                return ((decimal)(this["Aux4AutoRate"]));
            }
            set {
                this["Aux4AutoRate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux4AutoVFOA {
            get {
                return ((bool)(this["Aux4AutoVFOA"]));
            }
            set {
                this["Aux4AutoVFOA"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Aux4AutoVFOB {
            get {
                return ((bool)(this["Aux4AutoVFOB"]));
            }
            set {
                this["Aux4AutoVFOB"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("38400")]
        public string AUXBaudRate {
            get {
                return ((string)(this["AUXBaudRate"]));
            }
            set {
                this["AUXBaudRate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("38400")]
        public string AUXBaudRate5 {
            get {
                return ((string)(this["AUXBaudRate5"]));
            }
            set {
                this["AUXBaudRate5"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("38400")]
        public string AUXBaudRate6 {
            get {
                return ((string)(this["AUXBaudRate6"]));
            }
            set {
                this["AUXBaudRate6"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AuxCat1Echo {
            get {
                return ((bool)(this["AuxCat1Echo"]));
            }
            set {
                this["AuxCat1Echo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AuxCat1Tag {
            get {
                return ((string)(this["AuxCat1Tag"]));
            }
            set {
                this["AuxCat1Tag"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AuxCat2Echo {
            get {
                return ((bool)(this["AuxCat2Echo"]));
            }
            set {
                this["AuxCat2Echo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AuxCat2Tag {
            get {
                return ((string)(this["AuxCat2Tag"]));
            }
            set {
                this["AuxCat2Tag"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AuxCat3Echo {
            get {
                return ((bool)(this["AuxCat3Echo"]));
            }
            set {
                this["AuxCat3Echo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AuxCat3Tag {
            get {
                return ((string)(this["AuxCat3Tag"]));
            }
            set {
                this["AuxCat3Tag"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AuxCat4Echo {
            get {
                return ((bool)(this["AuxCat4Echo"]));
            }
            set {
                this["AuxCat4Echo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AuxCat4Tag {
            get {
                return ((string)(this["AuxCat4Tag"]));
            }
            set {
                this["AuxCat4Tag"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AuxCat5Echo {
            get {
                return ((bool)(this["AuxCat5Echo"]));
            }
            set {
                this["AuxCat5Echo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AuxCat5Tag {
            get {
                return ((string)(this["AuxCat5Tag"]));
            }
            set {
                this["AuxCat5Tag"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AuxCat6Echo {
            get {
                return ((bool)(this["AuxCat6Echo"]));
            }
            set {
                this["AuxCat6Echo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AuxCat6Tag {
            get {
                return ((string)(this["AuxCat6Tag"]));
            }
            set {
                this["AuxCat6Tag"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AUXComPort {
            get {
                return ((string)(this["AUXComPort"]));
            }
            set {
                this["AUXComPort"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AUXComPort5 {
            get {
                return ((string)(this["AUXComPort5"]));
            }
            set {
                this["AUXComPort5"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AUXComPort6 {
            get {
                return ((string)(this["AUXComPort6"]));
            }
            set {
                this["AUXComPort6"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AUXPresent {
            get {
                return ((bool)(this["AUXPresent"]));
            }
            set {
                this["AUXPresent"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AUXPresent5 {
            get {
                return ((bool)(this["AUXPresent5"]));
            }
            set {
                this["AUXPresent5"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AUXPresent6 {
            get {
                return ((bool)(this["AUXPresent6"]));
            }
            set {
                this["AUXPresent6"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Average {
            get {
                return ((decimal)(this["Average"]));
            }
            set {
                this["Average"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal AverageValue {
            get {
                return ((decimal)(this["AverageValue"]));
            }
            set {
                this["AverageValue"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("28.000-29.700")]
        public string BandEdge10m {
            get {
                return ((string)(this["BandEdge10m"]));
            }
            set {
                this["BandEdge10m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("24.890-24.990")]
        public string BandEdge12m {
            get {
                return ((string)(this["BandEdge12m"]));
            }
            set {
                this["BandEdge12m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("21.000-21.450")]
        public string BandEdge15m {
            get {
                return ((string)(this["BandEdge15m"]));
            }
            set {
                this["BandEdge15m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.800-2.000")]
        public string BandEdge160m {
            get {
                return ((string)(this["BandEdge160m"]));
            }
            set {
                this["BandEdge160m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("18.068-18.168")]
        public string BandEdge17m {
            get {
                return ((string)(this["BandEdge17m"]));
            }
            set {
                this["BandEdge17m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("14.000-14.350")]
        public string BandEdge20m {
            get {
                return ((string)(this["BandEdge20m"]));
            }
            set {
                this["BandEdge20m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("144.000-148.000")]
        public string BandEdge2m {
            get {
                return ((string)(this["BandEdge2m"]));
            }
            set {
                this["BandEdge2m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10.100-10.150")]
        public string BandEdge30m {
            get {
                return ((string)(this["BandEdge30m"]));
            }
            set {
                this["BandEdge30m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7.000-7.300")]
        public string BandEdge40m {
            get {
                return ((string)(this["BandEdge40m"]));
            }
            set {
                this["BandEdge40m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5.351-5.367")]
        public string BandEdge60m {
            get {
                return ((string)(this["BandEdge60m"]));
            }
            set {
                this["BandEdge60m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50.000-54.000")]
        public string BandEdge6m {
            get {
                return ((string)(this["BandEdge6m"]));
            }
            set {
                this["BandEdge6m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3.500-4.000")]
        public string BandEdge80m {
            get {
                return ((string)(this["BandEdge80m"]));
            }
            set {
                this["BandEdge80m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#ffffff")]
        public string BandEdgeMarkerColor {
            get {
                return ((string)(this["BandEdgeMarkerColor"]));
            }
            set {
                this["BandEdgeMarkerColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int BandEdgeWidth {
            get {
                return ((int)(this["BandEdgeWidth"]));
            }
            set {
                this["BandEdgeWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BandFilterP1Selected {
            get {
                return ((bool)(this["BandFilterP1Selected"]));
            }
            set {
                this["BandFilterP1Selected"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BandFilterP2Selected {
            get {
                return ((bool)(this["BandFilterP2Selected"]));
            }
            set {
                this["BandFilterP2Selected"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BandFilterPresetI {
            get {
                return ((string)(this["BandFilterPresetI"]));
            }
            set {
                this["BandFilterPresetI"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BandFilterPresetII {
            get {
                return ((string)(this["BandFilterPresetII"]));
            }
            set {
                this["BandFilterPresetII"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BandPanel {
            get {
                return ((string)(this["BandPanel"]));
            }
            set {
                this["BandPanel"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("38400")]
        public string BaudRate {
            get {
                return ((string)(this["BaudRate"]));
            }
            set {
                this["BaudRate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#00ff00")]
        public string buttonOnBackColor {
            get {
                return ((string)(this["buttonOnBackColor"]));
            }
            set {
                this["buttonOnBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#00ff00")]
        public string ButtonOnColor {
            get {
                return ((string)(this["ButtonOnColor"]));
            }
            set {
                this["ButtonOnColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string Channel1 {
            get {
                return ((string)(this["Channel1"]));
            }
            set {
                this["Channel1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string Channel10 {
            get {
                return ((string)(this["Channel10"]));
            }
            set {
                this["Channel10"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Channel1_60m {
            get {
                return ((string)(this["Channel1_60m"]));
            }
            set {
                this["Channel1_60m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string Channel2 {
            get {
                return ((string)(this["Channel2"]));
            }
            set {
                this["Channel2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Channel2_60m {
            get {
                return ((string)(this["Channel2_60m"]));
            }
            set {
                this["Channel2_60m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string Channel3 {
            get {
                return ((string)(this["Channel3"]));
            }
            set {
                this["Channel3"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Channel3_60m {
            get {
                return ((string)(this["Channel3_60m"]));
            }
            set {
                this["Channel3_60m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string Channel4 {
            get {
                return ((string)(this["Channel4"]));
            }
            set {
                this["Channel4"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Channel4_60m {
            get {
                return ((string)(this["Channel4_60m"]));
            }
            set {
                this["Channel4_60m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string Channel5 {
            get {
                return ((string)(this["Channel5"]));
            }
            set {
                this["Channel5"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Channel5_60m {
            get {
                return ((string)(this["Channel5_60m"]));
            }
            set {
                this["Channel5_60m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string Channel6 {
            get {
                return ((string)(this["Channel6"]));
            }
            set {
                this["Channel6"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Channel6_60m {
            get {
                return ((string)(this["Channel6_60m"]));
            }
            set {
                this["Channel6_60m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string Channel7 {
            get {
                return ((string)(this["Channel7"]));
            }
            set {
                this["Channel7"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Channel7_60m {
            get {
                return ((string)(this["Channel7_60m"]));
            }
            set {
                this["Channel7_60m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string Channel8 {
            get {
                return ((string)(this["Channel8"]));
            }
            set {
                this["Channel8"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string Channel9 {
            get {
                return ((string)(this["Channel9"]));
            }
            set {
                this["Channel9"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://logbook.spotclient.example/importSpotdata.php")]
        public string clAccountCheckAddress {
            get {
                return ((string)(this["clAccountCheckAddress"]));
            }
            set {
                this["clAccountCheckAddress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string clCustomClusterAddress {
            get {
                return ((string)(this["clCustomClusterAddress"]));
            }
            set {
                this["clCustomClusterAddress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string clCustumClusterPort {
            get {
                return ((string)(this["clCustumClusterPort"]));
            }
            set {
                this["clCustumClusterPort"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://cdn.clublog.org/cty.php")]
        public string clEntityListAddress {
            get {
                return ((string)(this["clEntityListAddress"]));
            }
            set {
                this["clEntityListAddress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool clFilterVerified {
            get {
                return ((bool)(this["clFilterVerified"]));
            }
            set {
                this["clFilterVerified"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.clublog.org/prefixes.php")]
        public string clPrefixListAddress {
            get {
                return ((string)(this["clPrefixListAddress"]));
            }
            set {
                this["clPrefixListAddress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClubLogFirstSpots {
            get {
                return ((string)(this["ClubLogFirstSpots"]));
            }
            set {
                this["ClubLogFirstSpots"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int ClubLogNumSpots {
            get {
                return ((int)(this["ClubLogNumSpots"]));
            }
            set {
                this["ClubLogNumSpots"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool clUseCustomCluster {
            get {
                return ((bool)(this["clUseCustomCluster"]));
            }
            set {
                this["clUseCustomCluster"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ComPort {
            get {
                return ((string)(this["ComPort"]));
            }
            set {
                this["ComPort"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ComportReconnectInProgress {
            get {
                return ((bool)(this["ComportReconnectInProgress"]));
            }
            set {
                this["ComportReconnectInProgress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ConnectionType {
            get {
                return ((string)(this["ConnectionType"]));
            }
            set {
                this["ConnectionType"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#ffffff")]
        public string CrosshairColor {
            get {
                return ((string)(this["CrosshairColor"]));
            }
            set {
                this["CrosshairColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CustomPipeName {
            get {
                return ((string)(this["CustomPipeName"]));
            }
            set {
                this["CustomPipeName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CwApfPanel {
            get {
                return ((string)(this["CwApfPanel"]));
            }
            set {
                this["CwApfPanel"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CWSkimmer {
            get {
                return ((bool)(this["CWSkimmer"]));
            }
            set {
                this["CWSkimmer"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double DC_Correction_Alpha {
            get {
                return ((double)(this["DC_Correction_Alpha"]));
            }
            set {
                this["DC_Correction_Alpha"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double Default4MFrequency {
            get {
                return ((double)(this["Default4MFrequency"]));
            }
            set {
                this["Default4MFrequency"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Default60MChannel {
            get {
                return ((int)(this["Default60MChannel"]));
            }
            set {
                this["Default60MChannel"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultTerminalRST {
            get {
                return ((string)(this["DefaultTerminalRST"]));
            }
            set {
                this["DefaultTerminalRST"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DRModeOpen {
            get {
                return ((bool)(this["DRModeOpen"]));
            }
            set {
                this["DRModeOpen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DRModeXposition {
            get {
                return ((int)(this["DRModeXposition"]));
            }
            set {
                this["DRModeXposition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DRModeYposition {
            get {
                return ((int)(this["DRModeYposition"]));
            }
            set {
                this["DRModeYposition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DrRxHistoryXposition {
            get {
                return ((int)(this["DrRxHistoryXposition"]));
            }
            set {
                this["DrRxHistoryXposition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DrRxHistoryYposition {
            get {
                return ((int)(this["DrRxHistoryYposition"]));
            }
            set {
                this["DrRxHistoryYposition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DStarRepeaterFIlename {
            get {
                return ((string)(this["DStarRepeaterFIlename"]));
            }
            set {
                this["DStarRepeaterFIlename"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string F1Macro {
            get {
                return ((string)(this["F1Macro"]));
            }
            set {
                this["F1Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string F2Macro {
            get {
                return ((string)(this["F2Macro"]));
            }
            set {
                this["F2Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string F3Macro {
            get {
                return ((string)(this["F3Macro"]));
            }
            set {
                this["F3Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string F4Macro {
            get {
                return ((string)(this["F4Macro"]));
            }
            set {
                this["F4Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string F5Macro {
            get {
                return ((string)(this["F5Macro"]));
            }
            set {
                this["F5Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string F6Macro {
            get {
                return ((string)(this["F6Macro"]));
            }
            set {
                this["F6Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string F7Macro {
            get {
                return ((string)(this["F7Macro"]));
            }
            set {
                this["F7Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string F8Macro {
            get {
                return ((string)(this["F8Macro"]));
            }
            set {
                this["F8Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FillCB {
            get {
                return ((bool)(this["FillCB"]));
            }
            set {
                this["FillCB"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FirstRun {
            get {
                return ((bool)(this["FirstRun"]));
            }
            set {
                this["FirstRun"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FN1Label {
            get {
                return ((string)(this["FN1Label"]));
            }
            set {
                this["FN1Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FN1Macro {
            get {
                return ((string)(this["FN1Macro"]));
            }
            set {
                this["FN1Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FN2Label {
            get {
                return ((string)(this["FN2Label"]));
            }
            set {
                this["FN2Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FN2Macro {
            get {
                return ((string)(this["FN2Macro"]));
            }
            set {
                this["FN2Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FN3Label {
            get {
                return ((string)(this["FN3Label"]));
            }
            set {
                this["FN3Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FN3Macro {
            get {
                return ((string)(this["FN3Macro"]));
            }
            set {
                this["FN3Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FN4Label {
            get {
                return ((string)(this["FN4Label"]));
            }
            set {
                this["FN4Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FN4Macro {
            get {
                return ((string)(this["FN4Macro"]));
            }
            set {
                this["FN4Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FN5Label {
            get {
                return ((string)(this["FN5Label"]));
            }
            set {
                this["FN5Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FN5Macro {
            get {
                return ((string)(this["FN5Macro"]));
            }
            set {
                this["FN5Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FN6Label {
            get {
                return ((string)(this["FN6Label"]));
            }
            set {
                this["FN6Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FN6Macro {
            get {
                return ((string)(this["FN6Macro"]));
            }
            set {
                this["FN6Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FN7Label {
            get {
                return ((string)(this["FN7Label"]));
            }
            set {
                this["FN7Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FN7Macro {
            get {
                return ((string)(this["FN7Macro"]));
            }
            set {
                this["FN7Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FN8Label {
            get {
                return ((string)(this["FN8Label"]));
            }
            set {
                this["FN8Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FN8Macro {
            get {
                return ((string)(this["FN8Macro"]));
            }
            set {
                this["FN8Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int FormHeight {
            get {
                return ((int)(this["FormHeight"]));
            }
            set {
                this["FormHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FormStartPositionX {
            get {
                return ((int)(this["FormStartPositionX"]));
            }
            set {
                this["FormStartPositionX"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FormStartPositionY {
            get {
                return ((int)(this["FormStartPositionY"]));
            }
            set {
                this["FormStartPositionY"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("800")]
        public int FormWidth {
            get {
                return ((int)(this["FormWidth"]));
            }
            set {
                this["FormWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FreqFormOpen {
            get {
                return ((bool)(this["FreqFormOpen"]));
            }
            set {
                this["FreqFormOpen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FreqFormStartPositionX {
            get {
                return ((int)(this["FreqFormStartPositionX"]));
            }
            set {
                this["FreqFormStartPositionX"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FreqFormStartPositionY {
            get {
                return ((int)(this["FreqFormStartPositionY"]));
            }
            set {
                this["FreqFormStartPositionY"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("800")]
        public int FreqFormXSize {
            get {
                return ((int)(this["FreqFormXSize"]));
            }
            set {
                this["FreqFormXSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int FreqFormYSize {
            get {
                return ((int)(this["FreqFormYSize"]));
            }
            set {
                this["FreqFormYSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FrequencyFile {
            get {
                return ((string)(this["FrequencyFile"]));
            }
            set {
                this["FrequencyFile"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FrequencyFormColor {
            get {
                return ((string)(this["FrequencyFormColor"]));
            }
            set {
                this["FrequencyFormColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FTDIDeviceSerialNumber {
            get {
                return ((string)(this["FTDIDeviceSerialNumber"]));
            }
            set {
                this["FTDIDeviceSerialNumber"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double Gain {
            get {
                return ((double)(this["Gain"]));
            }
            set {
                this["Gain"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double HighInterval {
            get {
                return ((double)(this["HighInterval"]));
            }
            set {
                this["HighInterval"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HRD5RadioModel {
            get {
                return ((string)(this["HRD5RadioModel"]));
            }
            set {
                this["HRD5RadioModel"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HRDDM780Path {
            get {
                return ((string)(this["HRDDM780Path"]));
            }
            set {
                this["HRDDM780Path"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HRDLogBookPath {
            get {
                return ((string)(this["HRDLogBookPath"]));
            }
            set {
                this["HRDLogBookPath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HRDServerIP {
            get {
                return ((string)(this["HRDServerIP"]));
            }
            set {
                this["HRDServerIP"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int HRDServerPort {
            get {
                return ((int)(this["HRDServerPort"]));
            }
            set {
                this["HRDServerPort"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HRDVersion6 {
            get {
                return ((bool)(this["HRDVersion6"]));
            }
            set {
                this["HRDVersion6"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HRDVersion69 {
            get {
                return ((bool)(this["HRDVersion69"]));
            }
            set {
                this["HRDVersion69"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string IC705MemoryGroup {
            get {
                return ((string)(this["IC705MemoryGroup"]));
            }
            set {
                this["IC705MemoryGroup"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IcomCustomAddress {
            get {
                return ((string)(this["IcomCustomAddress"]));
            }
            set {
                this["IcomCustomAddress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IcomModel {
            get {
                return ((string)(this["IcomModel"]));
            }
            set {
                this["IcomModel"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int IcomSpectrumBHeight {
            get {
                return ((int)(this["IcomSpectrumBHeight"]));
            }
            set {
                this["IcomSpectrumBHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IcomSpectrumBOpen {
            get {
                return ((bool)(this["IcomSpectrumBOpen"]));
            }
            set {
                this["IcomSpectrumBOpen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int IcomSpectrumBPositionX {
            get {
                return ((int)(this["IcomSpectrumBPositionX"]));
            }
            set {
                this["IcomSpectrumBPositionX"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int IcomSpectrumBPositionY {
            get {
                return ((int)(this["IcomSpectrumBPositionY"]));
            }
            set {
                this["IcomSpectrumBPositionY"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("250")]
        public int IcomSpectrumBSplit {
            get {
                return ((int)(this["IcomSpectrumBSplit"]));
            }
            set {
                this["IcomSpectrumBSplit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("800")]
        public int IcomSpectrumBWidth {
            get {
                return ((int)(this["IcomSpectrumBWidth"]));
            }
            set {
                this["IcomSpectrumBWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int IcomSpectrumHeight {
            get {
                return ((int)(this["IcomSpectrumHeight"]));
            }
            set {
                this["IcomSpectrumHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IcomSpectrumOpen {
            get {
                return ((bool)(this["IcomSpectrumOpen"]));
            }
            set {
                this["IcomSpectrumOpen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int IcomSpectrumPositionX {
            get {
                return ((int)(this["IcomSpectrumPositionX"]));
            }
            set {
                this["IcomSpectrumPositionX"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int IcomSpectrumPositionY {
            get {
                return ((int)(this["IcomSpectrumPositionY"]));
            }
            set {
                this["IcomSpectrumPositionY"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("250")]
        public int IcomSpectrumSplit {
            get {
                return ((int)(this["IcomSpectrumSplit"]));
            }
            set {
                this["IcomSpectrumSplit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("800")]
        public int IcomSpectrumWidth {
            get {
                return ((int)(this["IcomSpectrumWidth"]));
            }
            set {
                this["IcomSpectrumWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IncludeCW {
            get {
                return ((bool)(this["IncludeCW"]));
            }
            set {
                this["IncludeCW"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int InputOutputFormXPosition {
            get {
                return ((int)(this["InputOutputFormXPosition"]));
            }
            set {
                this["InputOutputFormXPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int InputOutputFormYPosition {
            get {
                return ((int)(this["InputOutputFormYPosition"]));
            }
            set {
                this["InputOutputFormYPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IqOutDevice {
            get {
                return ((string)(this["IqOutDevice"]));
            }
            set {
                this["IqOutDevice"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IqOutEnable {
            get {
                return ((bool)(this["IqOutEnable"]));
            }
            set {
                this["IqOutEnable"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int IQS_KeyboardTuneIncrement {
            get {
                return ((int)(this["IQS_KeyboardTuneIncrement"]));
            }
            set {
                this["IQS_KeyboardTuneIncrement"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int K3FormStartPositionX {
            get {
                return ((int)(this["K3FormStartPositionX"]));
            }
            set {
                this["K3FormStartPositionX"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int K3FormStartPositionY {
            get {
                return ((int)(this["K3FormStartPositionY"]));
            }
            set {
                this["K3FormStartPositionY"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int KeyboardTuneIncrement {
            get {
                return ((int)(this["KeyboardTuneIncrement"]));
            }
            set {
                this["KeyboardTuneIncrement"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool KeyerMemoryFormOpen {
            get {
                return ((bool)(this["KeyerMemoryFormOpen"]));
            }
            set {
                this["KeyerMemoryFormOpen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int KeyerMemoryFormXPosition {
            get {
                return ((int)(this["KeyerMemoryFormXPosition"]));
            }
            set {
                this["KeyerMemoryFormXPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int KeyerMemoryFormYPosition {
            get {
                return ((int)(this["KeyerMemoryFormYPosition"]));
            }
            set {
                this["KeyerMemoryFormYPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double KX3ScopeAmplifierCoefficient {
            get {
                return ((double)(this["KX3ScopeAmplifierCoefficient"]));
            }
            set {
                this["KX3ScopeAmplifierCoefficient"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int KX3ScopeAveragingValue {
            get {
                return ((int)(this["KX3ScopeAveragingValue"]));
            }
            set {
                this["KX3ScopeAveragingValue"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public uint KX3ScopeFFTSamples {
            get {
                return ((uint)(this["KX3ScopeFFTSamples"]));
            }
            set {
                this["KX3ScopeFFTSamples"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public uint KX3ScopeFFTWindowSize {
            get {
                return ((uint)(this["KX3ScopeFFTWindowSize"]));
            }
            set {
                this["KX3ScopeFFTWindowSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int KX3ScopeHeight {
            get {
                return ((int)(this["KX3ScopeHeight"]));
            }
            set {
                this["KX3ScopeHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool KX3ScopeIQSwapped {
            get {
                return ((bool)(this["KX3ScopeIQSwapped"]));
            }
            set {
                this["KX3ScopeIQSwapped"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool KX3ScopeOpen {
            get {
                return ((bool)(this["KX3ScopeOpen"]));
            }
            set {
                this["KX3ScopeOpen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double KX3ScopeSamplingRate {
            get {
                return ((double)(this["KX3ScopeSamplingRate"]));
            }
            set {
                this["KX3ScopeSamplingRate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int KX3ScopeStartingPositionX {
            get {
                return ((int)(this["KX3ScopeStartingPositionX"]));
            }
            set {
                this["KX3ScopeStartingPositionX"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int KX3ScopeStartingPositionY {
            get {
                return ((int)(this["KX3ScopeStartingPositionY"]));
            }
            set {
                this["KX3ScopeStartingPositionY"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("800")]
        public int KX3ScopeWidth {
            get {
                return ((int)(this["KX3ScopeWidth"]));
            }
            set {
                this["KX3ScopeWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0,8191,0,120")]
        public string KX3Span {
            get {
                return ((string)(this["KX3Span"]));
            }
            set {
                this["KX3Span"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool KX3SpectrumFormOpened {
            get {
                return ((bool)(this["KX3SpectrumFormOpened"]));
            }
            set {
                this["KX3SpectrumFormOpened"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110,35")]
        public string KX3Waterfall160 {
            get {
                return ((string)(this["KX3Waterfall160"]));
            }
            set {
                this["KX3Waterfall160"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LanAudioPort {
            get {
                return ((string)(this["LanAudioPort"]));
            }
            set {
                this["LanAudioPort"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LanControlPort {
            get {
                return ((string)(this["LanControlPort"]));
            }
            set {
                this["LanControlPort"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LanHostAddress {
            get {
                return ((string)(this["LanHostAddress"]));
            }
            set {
                this["LanHostAddress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LanMicrophone {
            get {
                return ((string)(this["LanMicrophone"]));
            }
            set {
                this["LanMicrophone"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LanPassword {
            get {
                return ((string)(this["LanPassword"]));
            }
            set {
                this["LanPassword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal LanScopeAveraging {
            get {
                return ((decimal)(this["LanScopeAveraging"]));
            }
            set {
                this["LanScopeAveraging"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal LanScopeAveragingVFOB {
            get {
                return ((decimal)(this["LanScopeAveragingVFOB"]));
            }
            set {
                this["LanScopeAveragingVFOB"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LanSerialPort {
            get {
                return ((string)(this["LanSerialPort"]));
            }
            set {
                this["LanSerialPort"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LanSpeaker {
            get {
                return ((string)(this["LanSpeaker"]));
            }
            set {
                this["LanSpeaker"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LanSpeakerDriver {
            get {
                return ((string)(this["LanSpeakerDriver"]));
            }
            set {
                this["LanSpeakerDriver"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LanTransmitDriver {
            get {
                return ((string)(this["LanTransmitDriver"]));
            }
            set {
                this["LanTransmitDriver"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LanUserID {
            get {
                return ((string)(this["LanUserID"]));
            }
            set {
                this["LanUserID"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Launch1CloseOnExit {
            get {
                return ((bool)(this["Launch1CloseOnExit"]));
            }
            set {
                this["Launch1CloseOnExit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Launch2CloseOnExit {
            get {
                return ((bool)(this["Launch2CloseOnExit"]));
            }
            set {
                this["Launch2CloseOnExit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Launch3CloseOnExit {
            get {
                return ((bool)(this["Launch3CloseOnExit"]));
            }
            set {
                this["Launch3CloseOnExit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Launch4CloseOnExit {
            get {
                return ((bool)(this["Launch4CloseOnExit"]));
            }
            set {
                this["Launch4CloseOnExit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Launch5CloseOnExit {
            get {
                return ((bool)(this["Launch5CloseOnExit"]));
            }
            set {
                this["Launch5CloseOnExit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Launch6CloseOnExit {
            get {
                return ((bool)(this["Launch6CloseOnExit"]));
            }
            set {
                this["Launch6CloseOnExit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Launch7CloseOnExit {
            get {
                return ((bool)(this["Launch7CloseOnExit"]));
            }
            set {
                this["Launch7CloseOnExit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Launch8CloseOnExit {
            get {
                return ((bool)(this["Launch8CloseOnExit"]));
            }
            set {
                this["Launch8CloseOnExit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Launch9CloseOnExit {
            get {
                return ((bool)(this["Launch9CloseOnExit"]));
            }
            set {
                this["Launch9CloseOnExit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LocalOnly {
            get {
                return ((bool)(this["LocalOnly"]));
            }
            set {
                this["LocalOnly"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Log4OmIP {
            get {
                return ((string)(this["Log4OmIP"]));
            }
            set {
                this["Log4OmIP"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string Log4OmPort {
            get {
                return ((string)(this["Log4OmPort"]));
            }
            set {
                this["Log4OmPort"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro1 {
            get {
                return ((string)(this["Macro1"]));
            }
            set {
                this["Macro1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro10 {
            get {
                return ((string)(this["Macro10"]));
            }
            set {
                this["Macro10"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 10")]
        public string Macro10Label {
            get {
                return ((string)(this["Macro10Label"]));
            }
            set {
                this["Macro10Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro11 {
            get {
                return ((string)(this["Macro11"]));
            }
            set {
                this["Macro11"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 11")]
        public string Macro11Label {
            get {
                return ((string)(this["Macro11Label"]));
            }
            set {
                this["Macro11Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro12 {
            get {
                return ((string)(this["Macro12"]));
            }
            set {
                this["Macro12"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 12")]
        public string Macro12Label {
            get {
                return ((string)(this["Macro12Label"]));
            }
            set {
                this["Macro12Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro13 {
            get {
                return ((string)(this["Macro13"]));
            }
            set {
                this["Macro13"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 13")]
        public string Macro13Label {
            get {
                return ((string)(this["Macro13Label"]));
            }
            set {
                this["Macro13Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro14 {
            get {
                return ((string)(this["Macro14"]));
            }
            set {
                this["Macro14"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 14")]
        public string Macro14Label {
            get {
                return ((string)(this["Macro14Label"]));
            }
            set {
                this["Macro14Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro15 {
            get {
                return ((string)(this["Macro15"]));
            }
            set {
                this["Macro15"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 15")]
        public string Macro15Label {
            get {
                return ((string)(this["Macro15Label"]));
            }
            set {
                this["Macro15Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro16 {
            get {
                return ((string)(this["Macro16"]));
            }
            set {
                this["Macro16"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 16")]
        public string Macro16Label {
            get {
                return ((string)(this["Macro16Label"]));
            }
            set {
                this["Macro16Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro17 {
            get {
                return ((string)(this["Macro17"]));
            }
            set {
                this["Macro17"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 17")]
        public string Macro17Label {
            get {
                return ((string)(this["Macro17Label"]));
            }
            set {
                this["Macro17Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro18 {
            get {
                return ((string)(this["Macro18"]));
            }
            set {
                this["Macro18"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 18")]
        public string Macro18Label {
            get {
                return ((string)(this["Macro18Label"]));
            }
            set {
                this["Macro18Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro19 {
            get {
                return ((string)(this["Macro19"]));
            }
            set {
                this["Macro19"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 19")]
        public string Macro19Label {
            get {
                return ((string)(this["Macro19Label"]));
            }
            set {
                this["Macro19Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 1")]
        public string Macro1Label {
            get {
                return ((string)(this["Macro1Label"]));
            }
            set {
                this["Macro1Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro2 {
            get {
                return ((string)(this["Macro2"]));
            }
            set {
                this["Macro2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro20 {
            get {
                return ((string)(this["Macro20"]));
            }
            set {
                this["Macro20"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 20")]
        public string Macro20Label {
            get {
                return ((string)(this["Macro20Label"]));
            }
            set {
                this["Macro20Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 2")]
        public string Macro2Label {
            get {
                return ((string)(this["Macro2Label"]));
            }
            set {
                this["Macro2Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro3 {
            get {
                return ((string)(this["Macro3"]));
            }
            set {
                this["Macro3"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 3")]
        public string Macro3Label {
            get {
                return ((string)(this["Macro3Label"]));
            }
            set {
                this["Macro3Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro4 {
            get {
                return ((string)(this["Macro4"]));
            }
            set {
                this["Macro4"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 4")]
        public string Macro4Label {
            get {
                return ((string)(this["Macro4Label"]));
            }
            set {
                this["Macro4Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro5 {
            get {
                return ((string)(this["Macro5"]));
            }
            set {
                this["Macro5"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 5")]
        public string Macro5Label {
            get {
                return ((string)(this["Macro5Label"]));
            }
            set {
                this["Macro5Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro6 {
            get {
                return ((string)(this["Macro6"]));
            }
            set {
                this["Macro6"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 6")]
        public string Macro6Label {
            get {
                return ((string)(this["Macro6Label"]));
            }
            set {
                this["Macro6Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro7 {
            get {
                return ((string)(this["Macro7"]));
            }
            set {
                this["Macro7"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 7")]
        public string Macro7Label {
            get {
                return ((string)(this["Macro7Label"]));
            }
            set {
                this["Macro7Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro8 {
            get {
                return ((string)(this["Macro8"]));
            }
            set {
                this["Macro8"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 8")]
        public string Macro8Label {
            get {
                return ((string)(this["Macro8Label"]));
            }
            set {
                this["Macro8Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro9 {
            get {
                return ((string)(this["Macro9"]));
            }
            set {
                this["Macro9"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 9")]
        public string Macro9Label {
            get {
                return ((string)(this["Macro9Label"]));
            }
            set {
                this["Macro9Label"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MacroEditXPosition {
            get {
                return ((int)(this["MacroEditXPosition"]));
            }
            set {
                this["MacroEditXPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MacroEditYPosition {
            get {
                return ((int)(this["MacroEditYPosition"]));
            }
            set {
                this["MacroEditYPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MacroFileName {
            get {
                return ((string)(this["MacroFileName"]));
            }
            set {
                this["MacroFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MacroFormOpen {
            get {
                return ((bool)(this["MacroFormOpen"]));
            }
            set {
                this["MacroFormOpen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MacroFormStartPositionX {
            get {
                return ((int)(this["MacroFormStartPositionX"]));
            }
            set {
                this["MacroFormStartPositionX"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MacroFormStartPositionY {
            get {
                return ((int)(this["MacroFormStartPositionY"]));
            }
            set {
                this["MacroFormStartPositionY"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MainPortDisconnect {
            get {
                return ((bool)(this["MainPortDisconnect"]));
            }
            set {
                this["MainPortDisconnect"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MeterInUse {
            get {
                return ((string)(this["MeterInUse"]));
            }
            set {
                this["MeterInUse"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MinimizeP3 {
            get {
                return ((bool)(this["MinimizeP3"]));
            }
            set {
                this["MinimizeP3"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MiniScreenTab {
            get {
                return ((string)(this["MiniScreenTab"]));
            }
            set {
                this["MiniScreenTab"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MouseCursorEnabled {
            get {
                return ((bool)(this["MouseCursorEnabled"]));
            }
            set {
                this["MouseCursorEnabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string N3FJPIP {
            get {
                return ((string)(this["N3FJPIP"]));
            }
            set {
                this["N3FJPIP"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal NewChannel1 {
            get {
                return ((decimal)(this["NewChannel1"]));
            }
            set {
                this["NewChannel1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal NewChannel10 {
            get {
                return ((decimal)(this["NewChannel10"]));
            }
            set {
                this["NewChannel10"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal NewChannel2 {
            get {
                return ((decimal)(this["NewChannel2"]));
            }
            set {
                this["NewChannel2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal NewChannel3 {
            get {
                return ((decimal)(this["NewChannel3"]));
            }
            set {
                this["NewChannel3"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal NewChannel4 {
            get {
                return ((decimal)(this["NewChannel4"]));
            }
            set {
                this["NewChannel4"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal NewChannel5 {
            get {
                return ((decimal)(this["NewChannel5"]));
            }
            set {
                this["NewChannel5"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal NewChannel6 {
            get {
                return ((decimal)(this["NewChannel6"]));
            }
            set {
                this["NewChannel6"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal NewChannel7 {
            get {
                return ((decimal)(this["NewChannel7"]));
            }
            set {
                this["NewChannel7"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal NewChannel8 {
            get {
                return ((decimal)(this["NewChannel8"]));
            }
            set {
                this["NewChannel8"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal NewChannel9 {
            get {
                return ((decimal)(this["NewChannel9"]));
            }
            set {
                this["NewChannel9"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OperatorCallsign {
            get {
                return ((string)(this["OperatorCallsign"]));
            }
            set {
                this["OperatorCallsign"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool P3FormOpened {
            get {
                return ((bool)(this["P3FormOpened"]));
            }
            set {
                this["P3FormOpened"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#ffffff")]
        public string PeakHoldColor {
            get {
                return ((string)(this["PeakHoldColor"]));
            }
            set {
                this["PeakHoldColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double Phase {
            get {
                return ((double)(this["Phase"]));
            }
            set {
                this["Phase"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Port {
            get {
                return ((int)(this["Port"]));
            }
            set {
                this["Port"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Power10m {
            get {
                return ((decimal)(this["Power10m"]));
            }
            set {
                this["Power10m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Power12m {
            get {
                return ((decimal)(this["Power12m"]));
            }
            set {
                this["Power12m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Power15m {
            get {
                return ((decimal)(this["Power15m"]));
            }
            set {
                this["Power15m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Power160m {
            get {
                return ((decimal)(this["Power160m"]));
            }
            set {
                this["Power160m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Power17m {
            get {
                return ((decimal)(this["Power17m"]));
            }
            set {
                this["Power17m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Power20m {
            get {
                return ((decimal)(this["Power20m"]));
            }
            set {
                this["Power20m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Power30m {
            get {
                return ((decimal)(this["Power30m"]));
            }
            set {
                this["Power30m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Power40m {
            get {
                return ((decimal)(this["Power40m"]));
            }
            set {
                this["Power40m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Power60m {
            get {
                return ((decimal)(this["Power60m"]));
            }
            set {
                this["Power60m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Power6m {
            get {
                return ((decimal)(this["Power6m"]));
            }
            set {
                this["Power6m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal Power80m {
            get {
                return ((decimal)(this["Power80m"]));
            }
            set {
                this["Power80m"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int PowerLimit2 {
            get {
                return ((int)(this["PowerLimit2"]));
            }
            set {
                this["PowerLimit2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int PowerLimit23 {
            get {
                return ((int)(this["PowerLimit23"]));
            }
            set {
                this["PowerLimit23"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int PowerLimit70 {
            get {
                return ((int)(this["PowerLimit70"]));
            }
            set {
                this["PowerLimit70"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int QRZFormXPosition {
            get {
                return ((int)(this["QRZFormXPosition"]));
            }
            set {
                this["QRZFormXPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int QRZFormYPosition {
            get {
                return ((int)(this["QRZFormYPosition"]));
            }
            set {
                this["QRZFormYPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string QRZPassword {
            get {
                return ((string)(this["QRZPassword"]));
            }
            set {
                this["QRZPassword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://xmldata.qrz.com/xml/current/")]
        public string QRZServiceAddress {
            get {
                return ((string)(this["QRZServiceAddress"]));
            }
            set {
                this["QRZServiceAddress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string QRZUserID {
            get {
                return ((string)(this["QRZUserID"]));
            }
            set {
                this["QRZUserID"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool QSY1kHzSnap {
            get {
                return ((bool)(this["QSY1kHzSnap"]));
            }
            set {
                this["QSY1kHzSnap"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string QSY_Digital {
            get {
                return ((string)(this["QSY_Digital"]));
            }
            set {
                this["QSY_Digital"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string QSY_Voice {
            get {
                return ((string)(this["QSY_Voice"]));
            }
            set {
                this["QSY_Voice"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool QSYSnap {
            get {
                return ((bool)(this["QSYSnap"]));
            }
            set {
                this["QSYSnap"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RemoteClient {
            get {
                return ((bool)(this["RemoteClient"]));
            }
            set {
                this["RemoteClient"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RemoteIP {
            get {
                return ((string)(this["RemoteIP"]));
            }
            set {
                this["RemoteIP"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RemotePaddle {
            get {
                return ((bool)(this["RemotePaddle"]));
            }
            set {
                this["RemotePaddle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RemotePort {
            get {
                return ((int)(this["RemotePort"]));
            }
            set {
                this["RemotePort"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RepeaterCity {
            get {
                return ((string)(this["RepeaterCity"]));
            }
            set {
                this["RepeaterCity"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RepeaterCountry {
            get {
                return ((string)(this["RepeaterCountry"]));
            }
            set {
                this["RepeaterCountry"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int RepeaterFormHeight {
            get {
                return ((int)(this["RepeaterFormHeight"]));
            }
            set {
                this["RepeaterFormHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("800")]
        public int RepeaterFormWidth {
            get {
                return ((int)(this["RepeaterFormWidth"]));
            }
            set {
                this["RepeaterFormWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RepeaterState {
            get {
                return ((string)(this["RepeaterState"]));
            }
            set {
                this["RepeaterState"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RestoreMemoryMode {
            get {
                return ((bool)(this["RestoreMemoryMode"]));
            }
            set {
                this["RestoreMemoryMode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SatelliteModeTracking {
            get {
                return ((bool)(this["SatelliteModeTracking"]));
            }
            set {
                this["SatelliteModeTracking"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SatelliteUpdateInterval {
            get {
                return ((string)(this["SatelliteUpdateInterval"]));
            }
            set {
                this["SatelliteUpdateInterval"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int ScanDwell {
            get {
                return ((int)(this["ScanDwell"]));
            }
            set {
                this["ScanDwell"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ScanningFormOpen {
            get {
                return ((bool)(this["ScanningFormOpen"]));
            }
            set {
                this["ScanningFormOpen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ScanningFormXPosition {
            get {
                return ((int)(this["ScanningFormXPosition"]));
            }
            set {
                this["ScanningFormXPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ScanningFormYPosition {
            get {
                return ((int)(this["ScanningFormYPosition"]));
            }
            set {
                this["ScanningFormYPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope10LBL {
            get {
                return ((string)(this["Scope10LBL"]));
            }
            set {
                this["Scope10LBL"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope10Macro {
            get {
                return ((string)(this["Scope10Macro"]));
            }
            set {
                this["Scope10Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope1LBL {
            get {
                return ((string)(this["Scope1LBL"]));
            }
            set {
                this["Scope1LBL"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope1Macro {
            get {
                return ((string)(this["Scope1Macro"]));
            }
            set {
                this["Scope1Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope2LBL {
            get {
                return ((string)(this["Scope2LBL"]));
            }
            set {
                this["Scope2LBL"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope2Macro {
            get {
                return ((string)(this["Scope2Macro"]));
            }
            set {
                this["Scope2Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope3LBL {
            get {
                return ((string)(this["Scope3LBL"]));
            }
            set {
                this["Scope3LBL"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope3Macro {
            get {
                return ((string)(this["Scope3Macro"]));
            }
            set {
                this["Scope3Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope4LBL {
            get {
                return ((string)(this["Scope4LBL"]));
            }
            set {
                this["Scope4LBL"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope4Macro {
            get {
                return ((string)(this["Scope4Macro"]));
            }
            set {
                this["Scope4Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope5LBL {
            get {
                return ((string)(this["Scope5LBL"]));
            }
            set {
                this["Scope5LBL"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope5Macro {
            get {
                return ((string)(this["Scope5Macro"]));
            }
            set {
                this["Scope5Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope6LBL {
            get {
                return ((string)(this["Scope6LBL"]));
            }
            set {
                this["Scope6LBL"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope6Macro {
            get {
                return ((string)(this["Scope6Macro"]));
            }
            set {
                this["Scope6Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope7LBL {
            get {
                return ((string)(this["Scope7LBL"]));
            }
            set {
                this["Scope7LBL"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope7Macro {
            get {
                return ((string)(this["Scope7Macro"]));
            }
            set {
                this["Scope7Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope8LBL {
            get {
                return ((string)(this["Scope8LBL"]));
            }
            set {
                this["Scope8LBL"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope8Macro {
            get {
                return ((string)(this["Scope8Macro"]));
            }
            set {
                this["Scope8Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope9LBL {
            get {
                return ((string)(this["Scope9LBL"]));
            }
            set {
                this["Scope9LBL"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Scope9Macro {
            get {
                return ((string)(this["Scope9Macro"]));
            }
            set {
                this["Scope9Macro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string SDRPlayDeviceIndex {
            get {
                return ((string)(this["SDRPlayDeviceIndex"]));
            }
            set {
                this["SDRPlayDeviceIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SDRPlayFirstRun {
            get {
                return ((bool)(this["SDRPlayFirstRun"]));
            }
            set {
                this["SDRPlayFirstRun"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SDRPlayFirstRunAPI3 {
            get {
                return ((bool)(this["SDRPlayFirstRunAPI3"]));
            }
            set {
                this["SDRPlayFirstRunAPI3"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SDRPlayGain {
            get {
                return ((int)(this["SDRPlayGain"]));
            }
            set {
                this["SDRPlayGain"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SDRPlayRfNotch {
            get {
                return ((int)(this["SDRPlayRfNotch"]));
            }
            set {
                this["SDRPlayRfNotch"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SDRPlayRSPIIAntenna {
            get {
                return ((string)(this["SDRPlayRSPIIAntenna"]));
            }
            set {
                this["SDRPlayRSPIIAntenna"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SDRPlayWarning {
            get {
                return ((bool)(this["SDRPlayWarning"]));
            }
            set {
                this["SDRPlayWarning"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ServerIPAddress {
            get {
                return ((string)(this["ServerIPAddress"]));
            }
            set {
                this["ServerIPAddress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string ServerIPPort {
            get {
                return ((string)(this["ServerIPPort"]));
            }
            set {
                this["ServerIPPort"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ServerUserID {
            get {
                return ((string)(this["ServerUserID"]));
            }
            set {
                this["ServerUserID"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ServerUserPassword {
            get {
                return ((string)(this["ServerUserPassword"]));
            }
            set {
                this["ServerUserPassword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SetClockOnStart {
            get {
                return ((bool)(this["SetClockOnStart"]));
            }
            set {
                this["SetClockOnStart"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SettingsFormX {
            get {
                return ((int)(this["SettingsFormX"]));
            }
            set {
                this["SettingsFormX"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SettingsFormY {
            get {
                return ((int)(this["SettingsFormY"]));
            }
            set {
                this["SettingsFormY"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShortwaveDBOpen {
            get {
                return ((bool)(this["ShortwaveDBOpen"]));
            }
            set {
                this["ShortwaveDBOpen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ShortWaveDBXposition {
            get {
                return ((int)(this["ShortWaveDBXposition"]));
            }
            set {
                this["ShortWaveDBXposition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ShortwaveDBYPosition {
            get {
                return ((int)(this["ShortwaveDBYPosition"]));
            }
            set {
                this["ShortwaveDBYPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int ShortwaveYSize {
            get {
                return ((int)(this["ShortwaveYSize"]));
            }
            set {
                this["ShortwaveYSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowSpotsInSpectrum {
            get {
                return ((bool)(this["ShowSpotsInSpectrum"]));
            }
            set {
                this["ShowSpotsInSpectrum"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SingleClickInIcomSpectrum {
            get {
                return ((bool)(this["SingleClickInIcomSpectrum"]));
            }
            set {
                this["SingleClickInIcomSpectrum"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Skin {
            get {
                return ((string)(this["Skin"]));
            }
            set {
                this["Skin"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SkinFilePath {
            get {
                return ((string)(this["SkinFilePath"]));
            }
            set {
                this["SkinFilePath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SpaceBarTransmit {
            get {
                return ((bool)(this["SpaceBarTransmit"]));
            }
            set {
                this["SpaceBarTransmit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double Span {
            get {
                return ((double)(this["Span"]));
            }
            set {
                this["Span"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#ffffff")]
        public string SpectrumGridColor {
            get {
                return ((string)(this["SpectrumGridColor"]));
            }
            set {
                this["SpectrumGridColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("250")]
        public int spectrumSplitSize {
            get {
                return ((int)(this["spectrumSplitSize"]));
            }
            set {
                this["spectrumSplitSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SpeechEnable {
            get {
                return ((bool)(this["SpeechEnable"]));
            }
            set {
                this["SpeechEnable"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SpeechSpeed {
            get {
                return ((int)(this["SpeechSpeed"]));
            }
            set {
                this["SpeechSpeed"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SpeechVoice {
            get {
                return ((string)(this["SpeechVoice"]));
            }
            set {
                this["SpeechVoice"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#808080")]
        public string SplitPassbandColor {
            get {
                return ((string)(this["SplitPassbandColor"]));
            }
            set {
                this["SplitPassbandColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public decimal SpotAge {
            get {
                return ((decimal)(this["SpotAge"]));
            }
            set {
                this["SpotAge"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SpotsOnly {
            get {
                return ((bool)(this["SpotsOnly"]));
            }
            set {
                this["SpotsOnly"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string StartupMacro {
            get {
                return ((string)(this["StartupMacro"]));
            }
            set {
                this["StartupMacro"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string StationCallsign {
            get {
                return ((string)(this["StationCallsign"]));
            }
            set {
                this["StationCallsign"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SwitchMeterOnTransmit {
            get {
                return ((bool)(this["SwitchMeterOnTransmit"]));
            }
            set {
                this["SwitchMeterOnTransmit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TabPage {
            get {
                return ((string)(this["TabPage"]));
            }
            set {
                this["TabPage"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TuneIncrementDigital {
            get {
                return ((int)(this["TuneIncrementDigital"]));
            }
            set {
                this["TuneIncrementDigital"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TuneIncrementVoice {
            get {
                return ((int)(this["TuneIncrementVoice"]));
            }
            set {
                this["TuneIncrementVoice"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string TV12mAnt {
            get {
                return ((string)(this["TV12mAnt"]));
            }
            set {
                this["TV12mAnt"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV12mEnabled {
            get {
                return ((bool)(this["TV12mEnabled"]));
            }
            set {
                this["TV12mEnabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV12mHigh {
            get {
                return ((string)(this["TV12mHigh"]));
            }
            set {
                this["TV12mHigh"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV12mLow {
            get {
                return ((string)(this["TV12mLow"]));
            }
            set {
                this["TV12mLow"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV12mOutput {
            get {
                return ((bool)(this["TV12mOutput"]));
            }
            set {
                this["TV12mOutput"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV12mRadioKhz {
            get {
                return ((string)(this["TV12mRadioKhz"]));
            }
            set {
                this["TV12mRadioKhz"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string TV12mRf {
            get {
                return ((string)(this["TV12mRf"]));
            }
            set {
                this["TV12mRf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string TV13Ant {
            get {
                return ((string)(this["TV13Ant"]));
            }
            set {
                this["TV13Ant"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV13Enabled {
            get {
                return ((bool)(this["TV13Enabled"]));
            }
            set {
                this["TV13Enabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV13High {
            get {
                return ((string)(this["TV13High"]));
            }
            set {
                this["TV13High"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV13Low {
            get {
                return ((string)(this["TV13Low"]));
            }
            set {
                this["TV13Low"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV13Output {
            get {
                return ((bool)(this["TV13Output"]));
            }
            set {
                this["TV13Output"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV13RadioKhz {
            get {
                return ((string)(this["TV13RadioKhz"]));
            }
            set {
                this["TV13RadioKhz"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string TV13Rf {
            get {
                return ((string)(this["TV13Rf"]));
            }
            set {
                this["TV13Rf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV1mmHigh {
            get {
                return ((string)(this["TV1mmHigh"]));
            }
            set {
                this["TV1mmHigh"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV1mmLow {
            get {
                return ((string)(this["TV1mmLow"]));
            }
            set {
                this["TV1mmLow"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV1mmOutput {
            get {
                return ((bool)(this["TV1mmOutput"]));
            }
            set {
                this["TV1mmOutput"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string TV1mmRf {
            get {
                return ((string)(this["TV1mmRf"]));
            }
            set {
                this["TV1mmRf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string TV2200Ant {
            get {
                return ((string)(this["TV2200Ant"]));
            }
            set {
                this["TV2200Ant"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV2200Enabled {
            get {
                return ((bool)(this["TV2200Enabled"]));
            }
            set {
                this["TV2200Enabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV2200High {
            get {
                return ((string)(this["TV2200High"]));
            }
            set {
                this["TV2200High"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV2200LastFrequency {
            get {
                return ((string)(this["TV2200LastFrequency"]));
            }
            set {
                this["TV2200LastFrequency"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV2200Low {
            get {
                return ((string)(this["TV2200Low"]));
            }
            set {
                this["TV2200Low"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV2200Output {
            get {
                return ((bool)(this["TV2200Output"]));
            }
            set {
                this["TV2200Output"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV2200RadioKhz {
            get {
                return ((string)(this["TV2200RadioKhz"]));
            }
            set {
                this["TV2200RadioKhz"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string TV2200Rf {
            get {
                return ((string)(this["TV2200Rf"]));
            }
            set {
                this["TV2200Rf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV23Enabled {
            get {
                return ((bool)(this["TV23Enabled"]));
            }
            set {
                this["TV23Enabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV23Output {
            get {
                return ((bool)(this["TV23Output"]));
            }
            set {
                this["TV23Output"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV23RadioKhz {
            get {
                return ((string)(this["TV23RadioKhz"]));
            }
            set {
                this["TV23RadioKhz"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV24Output {
            get {
                return ((bool)(this["TV24Output"]));
            }
            set {
                this["TV24Output"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV2Enabled {
            get {
                return ((bool)(this["TV2Enabled"]));
            }
            set {
                this["TV2Enabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV2LastFrequency {
            get {
                return ((string)(this["TV2LastFrequency"]));
            }
            set {
                this["TV2LastFrequency"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV2mmOutput {
            get {
                return ((bool)(this["TV2mmOutput"]));
            }
            set {
                this["TV2mmOutput"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV2Output {
            get {
                return ((bool)(this["TV2Output"]));
            }
            set {
                this["TV2Output"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV2RadioKhz {
            get {
                return ((string)(this["TV2RadioKhz"]));
            }
            set {
                this["TV2RadioKhz"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string TV3Ant {
            get {
                return ((string)(this["TV3Ant"]));
            }
            set {
                this["TV3Ant"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV3Enabled {
            get {
                return ((bool)(this["TV3Enabled"]));
            }
            set {
                this["TV3Enabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV3High {
            get {
                return ((string)(this["TV3High"]));
            }
            set {
                this["TV3High"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV3Low {
            get {
                return ((string)(this["TV3Low"]));
            }
            set {
                this["TV3Low"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV3Output {
            get {
                return ((bool)(this["TV3Output"]));
            }
            set {
                this["TV3Output"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV3RadioKhz {
            get {
                return ((string)(this["TV3RadioKhz"]));
            }
            set {
                this["TV3RadioKhz"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string TV3Rf {
            get {
                return ((string)(this["TV3Rf"]));
            }
            set {
                this["TV3Rf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV47Enabled {
            get {
                return ((bool)(this["TV47Enabled"]));
            }
            set {
                this["TV47Enabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV47Output {
            get {
                return ((bool)(this["TV47Output"]));
            }
            set {
                this["TV47Output"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV47RadioKhz {
            get {
                return ((string)(this["TV47RadioKhz"]));
            }
            set {
                this["TV47RadioKhz"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV4Enabled {
            get {
                return ((bool)(this["TV4Enabled"]));
            }
            set {
                this["TV4Enabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV4LastFrequency {
            get {
                return ((string)(this["TV4LastFrequency"]));
            }
            set {
                this["TV4LastFrequency"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV4Output {
            get {
                return ((bool)(this["TV4Output"]));
            }
            set {
                this["TV4Output"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV4RadioKhz {
            get {
                return ((string)(this["TV4RadioKhz"]));
            }
            set {
                this["TV4RadioKhz"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string TV630Ant {
            get {
                return ((string)(this["TV630Ant"]));
            }
            set {
                this["TV630Ant"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV630Enabled {
            get {
                return ((bool)(this["TV630Enabled"]));
            }
            set {
                this["TV630Enabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV630LastFrequency {
            get {
                return ((string)(this["TV630LastFrequency"]));
            }
            set {
                this["TV630LastFrequency"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV630Low {
            get {
                return ((string)(this["TV630Low"]));
            }
            set {
                this["TV630Low"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV630Output {
            get {
                return ((bool)(this["TV630Output"]));
            }
            set {
                this["TV630Output"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV630RadioKhz {
            get {
                return ((string)(this["TV630RadioKhz"]));
            }
            set {
                this["TV630RadioKhz"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string TV630Rf {
            get {
                return ((string)(this["TV630Rf"]));
            }
            set {
                this["TV630Rf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV6cmEnabled {
            get {
                return ((bool)(this["TV6cmEnabled"]));
            }
            set {
                this["TV6cmEnabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV6cmOutput {
            get {
                return ((bool)(this["TV6cmOutput"]));
            }
            set {
                this["TV6cmOutput"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV6cmRadioKhz {
            get {
                return ((string)(this["TV6cmRadioKhz"]));
            }
            set {
                this["TV6cmRadioKhz"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV6Enabled {
            get {
                return ((bool)(this["TV6Enabled"]));
            }
            set {
                this["TV6Enabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV6LastFrequency {
            get {
                return ((string)(this["TV6LastFrequency"]));
            }
            set {
                this["TV6LastFrequency"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV6Output {
            get {
                return ((bool)(this["TV6Output"]));
            }
            set {
                this["TV6Output"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV6RadioKhz {
            get {
                return ((string)(this["TV6RadioKhz"]));
            }
            set {
                this["TV6RadioKhz"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string TV70Ant {
            get {
                return ((string)(this["TV70Ant"]));
            }
            set {
                this["TV70Ant"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV70Enabled {
            get {
                return ((bool)(this["TV70Enabled"]));
            }
            set {
                this["TV70Enabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV70High {
            get {
                return ((string)(this["TV70High"]));
            }
            set {
                this["TV70High"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV70Low {
            get {
                return ((string)(this["TV70Low"]));
            }
            set {
                this["TV70Low"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV70Output {
            get {
                return ((bool)(this["TV70Output"]));
            }
            set {
                this["TV70Output"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV70RadioKhz {
            get {
                return ((string)(this["TV70RadioKhz"]));
            }
            set {
                this["TV70RadioKhz"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string TV70Rf {
            get {
                return ((string)(this["TV70Rf"]));
            }
            set {
                this["TV70Rf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string TV76Ant {
            get {
                return ((string)(this["TV76Ant"]));
            }
            set {
                this["TV76Ant"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV76Enabled {
            get {
                return ((bool)(this["TV76Enabled"]));
            }
            set {
                this["TV76Enabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV76High {
            get {
                return ((string)(this["TV76High"]));
            }
            set {
                this["TV76High"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV76Low {
            get {
                return ((string)(this["TV76Low"]));
            }
            set {
                this["TV76Low"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV76Output {
            get {
                return ((bool)(this["TV76Output"]));
            }
            set {
                this["TV76Output"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV76RadioKhz {
            get {
                return ((string)(this["TV76RadioKhz"]));
            }
            set {
                this["TV76RadioKhz"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string TV76Rf {
            get {
                return ((string)(this["TV76Rf"]));
            }
            set {
                this["TV76Rf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV9Enabled {
            get {
                return ((bool)(this["TV9Enabled"]));
            }
            set {
                this["TV9Enabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TV9Output {
            get {
                return ((bool)(this["TV9Output"]));
            }
            set {
                this["TV9Output"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV9RadioKhz {
            get {
                return ((string)(this["TV9RadioKhz"]));
            }
            set {
                this["TV9RadioKhz"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UDP_StreamName2 {
            get {
                return ((string)(this["UDP_StreamName2"]));
            }
            set {
                this["UDP_StreamName2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UDP_StreamName3 {
            get {
                return ((string)(this["UDP_StreamName3"]));
            }
            set {
                this["UDP_StreamName3"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UpgradeRequired {
            get {
                return ((bool)(this["UpgradeRequired"]));
            }
            set {
                this["UpgradeRequired"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseBandMapsForSpots {
            get {
                return ((bool)(this["UseBandMapsForSpots"]));
            }
            set {
                this["UseBandMapsForSpots"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseRSBA2VirtualPort {
            get {
                return ((bool)(this["UseRSBA2VirtualPort"]));
            }
            set {
                this["UseRSBA2VirtualPort"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#ffffff")]
        public string VFOAMarkerColor {
            get {
                return ((string)(this["VFOAMarkerColor"]));
            }
            set {
                this["VFOAMarkerColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool vfoaOpen {
            get {
                return ((bool)(this["vfoaOpen"]));
            }
            set {
                this["vfoaOpen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#808080")]
        public string VFOAPassbandColor {
            get {
                return ((string)(this["VFOAPassbandColor"]));
            }
            set {
                this["VFOAPassbandColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int VFOAS_KeyboardTuneIncrement {
            get {
                return ((int)(this["VFOAS_KeyboardTuneIncrement"]));
            }
            set {
                this["VFOAS_KeyboardTuneIncrement"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int vfoaXPosition {
            get {
                return ((int)(this["vfoaXPosition"]));
            }
            set {
                this["vfoaXPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int vfoaYPosition {
            get {
                return ((int)(this["vfoaYPosition"]));
            }
            set {
                this["vfoaYPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#ffffff")]
        public string VFOBMarkerColor {
            get {
                return ((string)(this["VFOBMarkerColor"]));
            }
            set {
                this["VFOBMarkerColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool vfobOpen {
            get {
                return ((bool)(this["vfobOpen"]));
            }
            set {
                this["vfobOpen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#808080")]
        public string VFOBPassbandColor {
            get {
                return ((string)(this["VFOBPassbandColor"]));
            }
            set {
                this["VFOBPassbandColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int VFOBS_KeyboardTuneIncrement {
            get {
                return ((int)(this["VFOBS_KeyboardTuneIncrement"]));
            }
            set {
                this["VFOBS_KeyboardTuneIncrement"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int vfobXPosition {
            get {
                return ((int)(this["vfobXPosition"]));
            }
            set {
                this["vfobXPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int vfobYPosition {
            get {
                return ((int)(this["vfobYPosition"]));
            }
            set {
                this["vfobYPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VideoFolder {
            get {
                return ((string)(this["VideoFolder"]));
            }
            set {
                this["VideoFolder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WaterfallSpeed {
            get {
                return ((int)(this["WaterfallSpeed"]));
            }
            set {
                this["WaterfallSpeed"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WFAvg {
            get {
                return ((bool)(this["WFAvg"]));
            }
            set {
                this["WFAvg"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WFMarkers {
            get {
                return ((bool)(this["WFMarkers"]));
            }
            set {
                this["WFMarkers"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WhatsNewDontShow {
            get {
                return ((bool)(this["WhatsNewDontShow"]));
            }
            set {
                this["WhatsNewDontShow"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WhatsNewLastVersion {
            get {
                return ((string)(this["WhatsNewLastVersion"]));
            }
            set {
                this["WhatsNewLastVersion"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01")]
        public global::System.DateTime WhatsNewRemindAfterUtc {
            get {
                return ((global::System.DateTime)(this["WhatsNewRemindAfterUtc"]));
            }
            set {
                this["WhatsNewRemindAfterUtc"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Win4LogbookPath {
            get {
                return ((string)(this["Win4LogbookPath"]));
            }
            set {
                this["Win4LogbookPath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Windows4P3PositionX {
            get {
                return ((int)(this["Windows4P3PositionX"]));
            }
            set {
                this["Windows4P3PositionX"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Windows4P3PositionY {
            get {
                return ((int)(this["Windows4P3PositionY"]));
            }
            set {
                this["Windows4P3PositionY"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKAutospace {
            get {
                return ((bool)(this["WKAutospace"]));
            }
            set {
                this["WKAutospace"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKBaudrate {
            get {
                return ((int)(this["WKBaudrate"]));
            }
            set {
                this["WKBaudrate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKComp {
            get {
                return ((int)(this["WKComp"]));
            }
            set {
                this["WKComp"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WKComport {
            get {
                return ((string)(this["WKComport"]));
            }
            set {
                this["WKComport"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKConnected {
            get {
                return ((bool)(this["WKConnected"]));
            }
            set {
                this["WKConnected"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKCTSpacing {
            get {
                return ((bool)(this["WKCTSpacing"]));
            }
            set {
                this["WKCTSpacing"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKEnabled {
            get {
                return ((bool)(this["WKEnabled"]));
            }
            set {
                this["WKEnabled"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKFarnsworthEnable {
            get {
                return ((bool)(this["WKFarnsworthEnable"]));
            }
            set {
                this["WKFarnsworthEnable"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKFarnsworthSpeed {
            get {
                return ((int)(this["WKFarnsworthSpeed"]));
            }
            set {
                this["WKFarnsworthSpeed"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WKHangtimeDits {
            get {
                return ((string)(this["WKHangtimeDits"]));
            }
            set {
                this["WKHangtimeDits"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKInstallComplete {
            get {
                return ((bool)(this["WKInstallComplete"]));
            }
            set {
                this["WKInstallComplete"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WKKeyer1PTT {
            get {
                return ((string)(this["WKKeyer1PTT"]));
            }
            set {
                this["WKKeyer1PTT"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKLeadin {
            get {
                return ((int)(this["WKLeadin"]));
            }
            set {
                this["WKLeadin"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WKMode {
            get {
                return ((string)(this["WKMode"]));
            }
            set {
                this["WKMode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKPaddleSidetoneEnable {
            get {
                return ((bool)(this["WKPaddleSidetoneEnable"]));
            }
            set {
                this["WKPaddleSidetoneEnable"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKPPTPort1 {
            get {
                return ((bool)(this["WKPPTPort1"]));
            }
            set {
                this["WKPPTPort1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKPPTPort2 {
            get {
                return ((bool)(this["WKPPTPort2"]));
            }
            set {
                this["WKPPTPort2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKPTTEnable {
            get {
                return ((bool)(this["WKPTTEnable"]));
            }
            set {
                this["WKPTTEnable"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKRatio {
            get {
                return ((int)(this["WKRatio"]));
            }
            set {
                this["WKRatio"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKSample {
            get {
                return ((int)(this["WKSample"]));
            }
            set {
                this["WKSample"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKSidetoneFrequency {
            get {
                return ((int)(this["WKSidetoneFrequency"]));
            }
            set {
                this["WKSidetoneFrequency"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKSpeedEnable {
            get {
                return ((bool)(this["WKSpeedEnable"]));
            }
            set {
                this["WKSpeedEnable"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKSpeedMax {
            get {
                return ((int)(this["WKSpeedMax"]));
            }
            set {
                this["WKSpeedMax"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKSpeedMin {
            get {
                return ((int)(this["WKSpeedMin"]));
            }
            set {
                this["WKSpeedMin"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WKSwap {
            get {
                return ((bool)(this["WKSwap"]));
            }
            set {
                this["WKSwap"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKSwitchpointDelay {
            get {
                return ((int)(this["WKSwitchpointDelay"]));
            }
            set {
                this["WKSwitchpointDelay"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKTail {
            get {
                return ((int)(this["WKTail"]));
            }
            set {
                this["WKTail"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WKUltimaticMode {
            get {
                return ((string)(this["WKUltimaticMode"]));
            }
            set {
                this["WKUltimaticMode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int WKWeight {
            get {
                return ((int)(this["WKWeight"]));
            }
            set {
                this["WKWeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int YaesuPEqualizerXPosition {
            get {
                return ((int)(this["YaesuPEqualizerXPosition"]));
            }
            set {
                this["YaesuPEqualizerXPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int YaesuPEqualizerYPosition {
            get {
                return ((int)(this["YaesuPEqualizerYPosition"]));
            }
            set {
                this["YaesuPEqualizerYPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int YaesuRadioMenuHeight {
            get {
                return ((int)(this["YaesuRadioMenuHeight"]));
            }
            set {
                this["YaesuRadioMenuHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool YaesuRadioMenuOpen {
            get {
                return ((bool)(this["YaesuRadioMenuOpen"]));
            }
            set {
                this["YaesuRadioMenuOpen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("800")]
        public int YaesuRadioMenuWidth {
            get {
                return ((int)(this["YaesuRadioMenuWidth"]));
            }
            set {
                this["YaesuRadioMenuWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int YaesuRadioMenuXPosition {
            get {
                return ((int)(this["YaesuRadioMenuXPosition"]));
            }
            set {
                this["YaesuRadioMenuXPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int YaesuRadioMenuYPosition {
            get {
                return ((int)(this["YaesuRadioMenuYPosition"]));
            }
            set {
                this["YaesuRadioMenuYPosition"] = value;
            }
        }
    }
}
