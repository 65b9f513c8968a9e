namespace DichiarazioniReddituali.Properties {
    using System.CodeDom.Compiler;
    
    
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\chgman_offline\\DichiarazioniReddituali\\PACCHETTI\\")]
        public string PATHFILE {
            get {
                return ((string)(this["PATHFILE"]));
            }
            set {
                this["PATHFILE"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.5 del 16/03/2016")]
        public string VERSIONE {
            get {
                return ((string)(this["VERSIONE"]));
            }
            set {
                this["VERSIONE"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2015")]
        public string ANNO {
            get {
                return ((string)(this["ANNO"]));
            }
            set {
                this["ANNO"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\chgman_offline\\DichiarazioniReddituali\\DB\\DichiarazioniReddituali.SDF")]
        public string PATHDB {
            get {
                return ((string)(this["PATHDB"]));
            }
            set {
                this["PATHDB"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NO")]
        public string LOCALE {
            get {
                return ((string)(this["LOCALE"]));
            }
            set {
                this["LOCALE"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string PRIMAISTANZA {
            get {
                return ((string)(this["PRIMAISTANZA"]));
            }
            set {
                this["PRIMAISTANZA"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.5 del 16/03/2016")]
        public string VERSIONEORD {
            get {
                return ((string)(this["VERSIONEORD"]));
            }
            set {
                this["VERSIONEORD"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.5 del 16/03/2016")]
        public string VERSIONESOL {
            get {
                return ((string)(this["VERSIONESOL"]));
            }
            set {
                this["VERSIONESOL"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.5 del 16/03/2016")]
        public string VERSIONE_NEW {
            get {
                return ((string)(this["VERSIONE_NEW"]));
            }
            set {
                this["VERSIONE_NEW"] = value;
            }
        }
    }
}
