namespace Trite.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://twitter.com/statuses/friends_timeline/SCREENNAMEHERE.xml")]
        public string userTimeline {
            get {
                return ((string)(this["userTimeline"]));
            }
            set {
                this["userTimeline"] = value;
            }
        }

        [global::System.Configuration.DefaultSettingValueAttribute("https://twitter.com/statuses/user_timeline.xml")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string userStatus {
            get {
                return ((string)(this["userStatus"]));
            }
            set {
                this["userStatus"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("USERNAME")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string username {
            get {
                return ((string)(this["username"]));
            }
            set {
                this["username"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PASSWORD")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string password {
            get {
                return ((string)(this["password"]));
            }
            set {
                this["password"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://twitter.com/statuses/friends/SCREENNAMEHERE.xml")]
        public string friendslist {
            get {
                return ((string)(this["friendslist"]));
            }
            set {
                this["friendslist"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("https://twitter.com/statuses/update.xml")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string postURL {
            get {
                return ((string)(this["postURL"]));
            }
            set {
                this["postURL"] = value;
            }
        }
    }
}
