namespace StructuresPayItemStandardBuilder.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// One shared instance wrapped by Synchronized, so property access is locked when used from
        /// several threads. Hand edits here are lost when the settings file is regenerated.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Application-scoped, so it is read-only at run time. Entries are separated by ";", and
        /// each splits at "?" into a label and an address. The trailing ";" leaves an empty last
        /// entry when split.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2020?https://standards.example/docs/default-source/desi" +
            "gn/standardplans/2021/idx/;2019?https://standards.example/" +
            "docs/default-source/design/standardplans/2020/idx/;2018?https://standards.exa" +
            "mple/docs/default-source/design/standardplans/2019/idx;")]
        public string uri {
            get {
                return ((string)(this["uri"]));
            }
        }
        
        /// <summary>
        /// User-scoped values can be changed at run time but persist only after Save is called.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("consolas")]
        public string fontfamily {
            get {
                return ((string)(this["fontfamily"]));
            }
            set {
                this["fontfamily"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        public int fontsize {
            get {
                return ((int)(this["fontsize"]));
            }
            set {
                this["fontsize"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://standards.example/docs/default-source/design/stan" +
            "dardplans/2019/crosswalk.pdf")]
        public string autoIncludeFrontPDFFilename {
            get {
                return ((string)(this["autoIncludeFrontPDFFilename"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string autoIncludeBackPDFFilename {
            get {
                return ((string)(this["autoIncludeBackPDFFilename"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2017-09-01")]
        public global::System.DateTime ReleaseDate {
            get {
                return ((global::System.DateTime)(this["ReleaseDate"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://help.example/cadd/downloads/documentation/SS4/StructuresStandardsPackager.s" +
            "htm")]
        public string HelpFilePath {
            get {
                return ((string)(this["HelpFilePath"]));
            }
        }
    }
}
