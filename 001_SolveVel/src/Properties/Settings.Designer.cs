namespace SolveVel.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SolveVel.LP50Printer")]
        public string Yazici {
            get {
                return ((string)(this["Yazici"]));
            }
            set {
                this["Yazici"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("203")]
        public int YaziciDpi {
            get {
                return ((int)(this["YaziciDpi"]));
            }
            set {
                this["YaziciDpi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int YaziciYazdirmaYogunlugu {
            get {
                return ((int)(this["YaziciYazdirmaYogunlugu"]));
            }
            set {
                this["YaziciYazdirmaYogunlugu"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int YaziciSolMarjin {
            get {
                return ((int)(this["YaziciSolMarjin"]));
            }
            set {
                this["YaziciSolMarjin"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int YaziciUstMarjin {
            get {
                return ((int)(this["YaziciUstMarjin"]));
            }
            set {
                this["YaziciUstMarjin"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("COM1")]
        public string BaglantiNoktasi {
            get {
                return ((string)(this["BaglantiNoktasi"]));
            }
            set {
                this["BaglantiNoktasi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50, 50")]
        public global::System.Drawing.Size SonEtiketBoyutu {
            get {
                return ((global::System.Drawing.Size)(this["SonEtiketBoyutu"]));
            }
            set {
                this["SonEtiketBoyutu"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool YaziciIndikatoreBagli {
            get {
                return ((bool)(this["YaziciIndikatoreBagli"]));
            }
            set {
                this["YaziciIndikatoreBagli"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9600")]
        public int SeriBaglantiHizi {
            get {
                return ((int)(this["SeriBaglantiHizi"]));
            }
            set {
                this["SeriBaglantiHizi"] = value;
            }
        }
    }
}
