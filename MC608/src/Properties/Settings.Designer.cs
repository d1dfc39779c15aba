namespace MC608.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsDescriptionAttribute("Numero max com da scansionare")]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public byte N_Max_COM {
            get {
                return ((byte)(this["N_Max_COM"]));
            }
            set {
                this["N_Max_COM"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsDescriptionAttribute("Abilita messaggi errori a minitor")]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Debug_EN {
            get {
                return ((bool)(this["Debug_EN"]));
            }
            set {
                this["Debug_EN"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16-Bit Flash Programmer.exe")]
        public string bootloader_exe {
            get {
                return ((string)(this["bootloader_exe"]));
            }
            set {
                this["bootloader_exe"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public byte Lingua_indice {
            get {
                return ((byte)(this["Lingua_indice"]));
            }
            set {
                this["Lingua_indice"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsDescriptionAttribute("TimeOut risposta Irda")]
        [global::System.Configuration.DefaultSettingValueAttribute("2000")]
        public int TimeOut_ms_Irda {
            get {
                return ((int)(this["TimeOut_ms_Irda"]));
            }
            set {
                this["TimeOut_ms_Irda"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsDescriptionAttribute("Cicli da 100ms attesa paccheto completo")]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public byte TimeOut_RXDATI_Irdax100ms {
            get {
                return ((byte)(this["TimeOut_RXDATI_Irdax100ms"]));
            }
            set {
                this["TimeOut_RXDATI_Irdax100ms"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public byte TimeOut_TXDATI_Irdax50ms {
            get {
                return ((byte)(this["TimeOut_TXDATI_Irdax50ms"]));
            }
            set {
                this["TimeOut_TXDATI_Irdax50ms"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("COM2")]
        public string Last_COM {
            get {
                return ((string)(this["Last_COM"]));
            }
            set {
                this["Last_COM"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9600")]
        public int BaudRate_COM {
            get {
                return ((int)(this["BaudRate_COM"]));
            }
            set {
                this["BaudRate_COM"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.5")]
        public float KA1_Taratura {
            get {
                return ((float)(this["KA1_Taratura"]));
            }
            set {
                this["KA1_Taratura"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GarvavanNew")]
        public string Dir_Documenti {
            get {
                return ((string)(this["Dir_Documenti"]));
            }
            set {
                this["Dir_Documenti"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\DataBase\\MC608_Report" +
            ".mdb;Persist Security Info=True;Jet OLEDB:Database Password=DATABASE_PASSWORD_PLACEHOLDER")]
        public string MC608_ReportConnectionString {
            get {
                return ((string)(this["MC608_ReportConnectionString"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\DataBase\\EFVdataba" +
            "se.mdb;Persist Security Info=True;Jet OLEDB:Database Password=DATABASE_PASSWORD_PLACEHOLDER" +
            "")]
        public string EFVdatabaseConnectionString {
            get {
                return ((string)(this["EFVdatabaseConnectionString"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\DataBase\\EFV_Report." +
            "mdb;Persist Security Info=True;Jet OLEDB:Database Password=DATABASE_PASSWORD_PLACEHOLDER")]
        public string EFV_ReportConnectionString {
            get {
                return ((string)(this["EFV_ReportConnectionString"]));
            }
        }
    }
}
