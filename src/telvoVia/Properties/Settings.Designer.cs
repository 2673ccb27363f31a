namespace telvoVia.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.8.1" +
        ".0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        internal class Accessors  {
            internal static Settings GetDefault() {
                return defaultInstance;
            }
            internal static bool GetNotifyWhatisNew(object a) {
                return (bool)((global::System.Configuration.SettingsBase)a)[global::App.Strings.StringTable.eby()];
            }
            internal static void SetNotifyWhatisNew(object a, bool b) {
                ((global::System.Configuration.SettingsBase)a)[global::App.Strings.StringTable.eby()] = (bool)b;
            }
            internal static bool GetNotifyVersion(object a) {
                return (bool)((global::System.Configuration.SettingsBase)a)[global::App.Strings.StringTable.ebx()];
            }
            internal static void SetNotifyVersion(object a, bool b) {
                ((global::System.Configuration.SettingsBase)a)[global::App.Strings.StringTable.ebx()] = (bool)b;
            }
        }
        
        public static Settings Default {
            get {
                return Accessors.GetDefault();
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool NotifyWhatisNew {
            get {
                return Accessors.GetNotifyWhatisNew(this);
            }
            set {
               Accessors.SetNotifyWhatisNew(this,  value);
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool NotifyVersion {
            get {
                return Accessors.GetNotifyVersion(this);
            }
            set {
                Accessors.SetNotifyVersion(this,  value);
            }
        }
    }
}
