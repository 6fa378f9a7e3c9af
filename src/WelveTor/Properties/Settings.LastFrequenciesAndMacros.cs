using RadioControl;

namespace WelveTor.Properties {
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV12mLastFrequency { get { return ((string)(this[StringTable.Get(269888)])); } set { this[StringTable.Get(269888)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV70LastFrequency { get { return ((string)(this[StringTable.Get(269925)])); } set { this[StringTable.Get(269925)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV23LastFrequency { get { return ((string)(this[StringTable.Get(269960)])); } set { this[StringTable.Get(269960)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV13LastFrequency { get { return ((string)(this[StringTable.Get(269995)])); } set { this[StringTable.Get(269995)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV9LastFrequency { get { return ((string)(this[StringTable.Get(270030)])); } set { this[StringTable.Get(270030)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV6cmLastFrequency { get { return ((string)(this[StringTable.Get(270063)])); } set { this[StringTable.Get(270063)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV3LastFrequency { get { return ((string)(this[StringTable.Get(270100)])); } set { this[StringTable.Get(270100)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV24LastFrequency { get { return ((string)(this[StringTable.Get(270133)])); } set { this[StringTable.Get(270133)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV47LastFrequency { get { return ((string)(this[StringTable.Get(270168)])); } set { this[StringTable.Get(270168)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV76LastFrequency { get { return ((string)(this[StringTable.Get(270203)])); } set { this[StringTable.Get(270203)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV2mmLastFrequency { get { return ((string)(this[StringTable.Get(270238)])); } set { this[StringTable.Get(270238)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TV1mmLastFrequency { get { return ((string)(this[StringTable.Get(270275)])); } set { this[StringTable.Get(270275)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro21 { get { return ((string)(this[StringTable.Get(141167)])); } set { this[StringTable.Get(141167)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro22 { get { return ((string)(this[StringTable.Get(140076)])); } set { this[StringTable.Get(140076)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro23 { get { return ((string)(this[StringTable.Get(141182)])); } set { this[StringTable.Get(141182)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro24 { get { return ((string)(this[StringTable.Get(140110)])); } set { this[StringTable.Get(140110)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro25 { get { return ((string)(this[StringTable.Get(141197)])); } set { this[StringTable.Get(141197)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro26 { get { return ((string)(this[StringTable.Get(140173)])); } set { this[StringTable.Get(140173)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro27 { get { return ((string)(this[StringTable.Get(141212)])); } set { this[StringTable.Get(141212)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro28 { get { return ((string)(this[StringTable.Get(140236)])); } set { this[StringTable.Get(140236)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro29 { get { return ((string)(this[StringTable.Get(141244)])); } set { this[StringTable.Get(141244)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro30 { get { return ((string)(this[StringTable.Get(140299)])); } set { this[StringTable.Get(140299)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro31 { get { return ((string)(this[StringTable.Get(141276)])); } set { this[StringTable.Get(141276)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro32 { get { return ((string)(this[StringTable.Get(140362)])); } set { this[StringTable.Get(140362)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro33 { get { return ((string)(this[StringTable.Get(141308)])); } set { this[StringTable.Get(141308)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro34 { get { return ((string)(this[StringTable.Get(140425)])); } set { this[StringTable.Get(140425)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro35 { get { return ((string)(this[StringTable.Get(141323)])); } set { this[StringTable.Get(141323)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro36 { get { return ((string)(this[StringTable.Get(140488)])); } set { this[StringTable.Get(140488)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro37 { get { return ((string)(this[StringTable.Get(141338)])); } set { this[StringTable.Get(141338)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro38 { get { return ((string)(this[StringTable.Get(140551)])); } set { this[StringTable.Get(140551)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro39 { get { return ((string)(this[StringTable.Get(141353)])); } set { this[StringTable.Get(141353)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Macro40 { get { return ((string)(this[StringTable.Get(140614)])); } set { this[StringTable.Get(140614)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 21")]
        public string Macro21Label { get { return ((string)(this[StringTable.Get(278942)])); } set { this[StringTable.Get(278942)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 22")]
        public string Macro22Label { get { return ((string)(this[StringTable.Get(278967)])); } set { this[StringTable.Get(278967)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 23")]
        public string Macro23Label { get { return ((string)(this[StringTable.Get(278992)])); } set { this[StringTable.Get(278992)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 24")]
        public string Macro24Label { get { return ((string)(this[StringTable.Get(279017)])); } set { this[StringTable.Get(279017)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 25")]
        public string Macro25Label { get { return ((string)(this[StringTable.Get(279042)])); } set { this[StringTable.Get(279042)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 26")]
        public string Macro26Label { get { return ((string)(this[StringTable.Get(279067)])); } set { this[StringTable.Get(279067)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 27")]
        public string Macro27Label { get { return ((string)(this[StringTable.Get(279092)])); } set { this[StringTable.Get(279092)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 28")]
        public string Macro28Label { get { return ((string)(this[StringTable.Get(279117)])); } set { this[StringTable.Get(279117)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 29")]
        public string Macro29Label { get { return ((string)(this[StringTable.Get(279142)])); } set { this[StringTable.Get(279142)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 30")]
        public string Macro30Label { get { return ((string)(this[StringTable.Get(279167)])); } set { this[StringTable.Get(279167)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 31")]
        public string Macro31Label { get { return ((string)(this[StringTable.Get(279192)])); } set { this[StringTable.Get(279192)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 32")]
        public string Macro32Label { get { return ((string)(this[StringTable.Get(279217)])); } set { this[StringTable.Get(279217)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 33")]
        public string Macro33Label { get { return ((string)(this[StringTable.Get(279242)])); } set { this[StringTable.Get(279242)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 34")]
        public string Macro34Label { get { return ((string)(this[StringTable.Get(279267)])); } set { this[StringTable.Get(279267)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 35")]
        public string Macro35Label { get { return ((string)(this[StringTable.Get(279292)])); } set { this[StringTable.Get(279292)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 36")]
        public string Macro36Label { get { return ((string)(this[StringTable.Get(279317)])); } set { this[StringTable.Get(279317)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 37")]
        public string Macro37Label { get { return ((string)(this[StringTable.Get(279342)])); } set { this[StringTable.Get(279342)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 38")]
        public string Macro38Label { get { return ((string)(this[StringTable.Get(279367)])); } set { this[StringTable.Get(279367)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 39")]
        public string Macro39Label { get { return ((string)(this[StringTable.Get(279392)])); } set { this[StringTable.Get(279392)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Macro 40")]
        public string Macro40Label { get { return ((string)(this[StringTable.Get(279417)])); } set { this[StringTable.Get(279417)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LogBookRecordComment { get { return ((string)(this[StringTable.Get(270312)])); } set { this[StringTable.Get(270312)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EnableKPOD { get { return ((bool)(this[StringTable.Get(270353)])); } set { this[StringTable.Get(270353)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("51002")]
        public int RemoteSpectrumControlPort { get { return ((int)(this[StringTable.Get(270374)])); } set { this[StringTable.Get(270374)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RemoteSpectrumOpen { get { return ((bool)(this[StringTable.Get(270425)])); } set { this[StringTable.Get(270425)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("51001")]
        public int RemoteSpectrumStreamPort { get { return ((int)(this[StringTable.Get(270462)])); } set { this[StringTable.Get(270462)] = value; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EnableRC28 { get { return ((bool)(this[StringTable.Get(270511)])); } set { this[StringTable.Get(270511)] = value; } }
    }
}
