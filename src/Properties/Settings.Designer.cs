namespace Tortavel.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.9.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\Tortavel\\test\\calculos.xlsx")]
        public string fileCalculos {
            get {
                return ((string)(this["fileCalculos"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double ErrorRuido {
            get {
                return ((double)(this["ErrorRuido"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public double ErrorVelocidadPer {
            get {
                return ((double)(this["ErrorVelocidadPer"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public double ErrorAlcancePer {
            get {
                return ((double)(this["ErrorAlcancePer"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public double ErrorPresionPer {
            get {
                return ((double)(this["ErrorPresionPer"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\Tortavel\\test\\calculos")]
        public string pathCalculos {
            get {
                return ((string)(this["pathCalculos"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Depurador {
            get {
                return ((bool)(this["Depurador"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MainPath {
            get {
                return ((string)(this["MainPath"]));
            }
            set {
                this["MainPath"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ftp://files.example")]
        public string ftp {
            get {
                return ((string)(this["ftp"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("FTP_USER")]
        public string ftpUser {
            get {
                return ((string)(this["ftpUser"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("FTP_PASSWORD")]
        public string ftpPassword {
            get {
                return ((string)(this["ftpPassword"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("app")]
        public string ftpDir {
            get {
                return ((string)(this["ftpDir"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"
			
				osMkNlC6M45SA9fxjOkabcUAjg5YLpxp+Ph0CAPMioPIp7kkl0+uJha8CC5e6JwYeyhIZyBt6LS0+CmOP69B+mC2VmRM39NOarELHuunHrI1XkgGOOnNu/0aIUFlb9W79WbwskZD8YLU1EE0wi5QWiDHH6omdkwmF5QqqXQwysqmG/sBlPlYDqfCWHqsuhcDm37U6qcALuWYW3BjhQMgdAGmiF1Tdaa6JTMEqTxl+J8JpMaiauesafLuYqMe/Bk7/qLDQ/8jFClNK3imcGJOUcqcIGHJN4tMsP0tJ4xlyCz4LxXqdYyLx9AFmTVr55FFCZhRq/XGL1b6NkgrgrxXbw==
				AQAB
			
		")]
        public string RsaKey {
            get {
                return ((string)(this["RsaKey"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"
				""osMkNlC6M45SA9fxjOkabcUAjg5YLpxp+Ph0CAPMioPIp7kkl0+uJha8CC5e6JwYeyhIZyBt6LS0+CmOP69B+mC2VmRM39NOarELHuunHrI1XkgGOOnNu/0aIUFlb9W79WbwskZD8YLU1EE0wi5QWiDHH6omdkwmF5QqqXQwysqmG/sBlPlYDqfCWHqsuhcDm37U6qcALuWYW3BjhQMgdAGmiF1Tdaa6JTMEqTxl+J8JpMaiauesafLuYqMe/Bk7/qLDQ/8jFClNK3imcGJOUcqcIGHJN4tMsP0tJ4xlyCz4LxXqdYyLx9AFmTVr55FFCZhRq/XGL1b6NkgrgrxXbw==AQAB""
			")]
        public string RsaPublicKey {
            get {
                return ((string)(this["RsaPublicKey"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string License {
            get {
                return ((string)(this["License"]));
            }
            set {
                this["License"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Name {
            get {
                return ((string)(this["Name"]));
            }
            set {
                this["Name"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://app.example")]
        public string ServerPath {
            get {
                return ((string)(this["ServerPath"]));
            }
        }
    }
}
