namespace FenroVio.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SettingsFileExists {
            get {
                return ((bool)(this["SettingsFileExists"]));
            }
            set {
                this["SettingsFileExists"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BridgeCoefficientsLastDirectory {
            get {
                return ((string)(this["BridgeCoefficientsLastDirectory"]));
            }
            set {
                this["BridgeCoefficientsLastDirectory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultFileLocationPath {
            get {
                return ((string)(this["DefaultFileLocationPath"]));
            }
            set {
                this["DefaultFileLocationPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30390000000000013C67996B9F40000000000000000000000000000000000DC50000000000000000" +
            "84000300040000000000000000000000000000002A00000AFA0003FF94EC93F3654461666C7520747" +
            "250646F637569746E6F41207070696C616369746E6F00000000FD78")]
        public string ZSSC3240_ProductionConfig {
            get {
                return ((string)(this["ZSSC3240_ProductionConfig"]));
            }
            set {
                this["ZSSC3240_ProductionConfig"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0634125F0000000223FE010223270067233E00000000220000000009000000000000B98C000300000" +
            "00000000086C000B000000000400000000000000000000001000000000000000000000000000000004" +
            "018F20D00000FFF09274444000000007FFFFF00FF00FF00000000000000000000000000")]
        public string RAA2S4251B_ProductionConfig {
            get {
                return ((string)(this["RAA2S4251B_ProductionConfig"]));
            }
            set {
                this["RAA2S4251B_ProductionConfig"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int AFEDefaultChoice {
            get {
                return ((int)(this["AFEDefaultChoice"]));
            }
            set {
                this["AFEDefaultChoice"] = value;
            }
        }
    }
}
