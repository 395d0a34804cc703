namespace ReportViewer.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default => defaultInstance;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowStatusBar
        {
            get => (bool) this["ShowStatusBar"];
            set => this["ShowStatusBar"] = value;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoClose
        {
            get => (bool) this["AutoClose"];
            set => this["AutoClose"] = value;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SendToTray
        {
            get => (bool) this["SendToTray"];
            set => this["SendToTray"] = value;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ReportsFolder
        {
            get => (string) this["ReportsFolder"];
            set => this["ReportsFolder"] = value;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool KeepData
        {
            get => (bool) this["KeepData"];
            set => this["KeepData"] = value;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int PaperSizeIndex
        {
            get => (int) this["PaperSizeIndex"];
            set => this["PaperSizeIndex"] = value;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection LastFiles
        {
            get => (global::System.Collections.Specialized.StringCollection) this["LastFiles"];
            set => this["LastFiles"] = value;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ReportsTitle
        {
            get => (string) this["ReportsTitle"];
            set => this["ReportsTitle"] = value;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DateFormatPattern
        {
            get => (string) this["DateFormatPattern"];
            set => this["DateFormatPattern"] = value;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RawDataAnalysisCustomAttributes
        {
            get => (string) this["RawDataAnalysisCustomAttributes"];
            set => this["RawDataAnalysisCustomAttributes"] = value;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RawDataAnalysisAutoDetect
        {
            get => (bool) this["RawDataAnalysisAutoDetect"];
            set => this["RawDataAnalysisAutoDetect"] = value;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Name;Virtual Disk Summary;")]
        public string RawDataAnalysisCustomAttributesProperties
        {
            get => (string) this["RawDataAnalysisCustomAttributesProperties"];
            set => this["RawDataAnalysisCustomAttributesProperties"] = value;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public uint MaximumShapesOnPage
        {
            get => (uint) this["MaximumShapesOnPage"];
            set => this["MaximumShapesOnPage"] = value;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseCustPSize
        {
            get => (bool) this["UseCustPSize"];
            set => this["UseCustPSize"] = value;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowCallouts
        {
            get => (bool) this["ShowCallouts"];
            set => this["ShowCallouts"] = value;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowLocalStorages
        {
            get => (bool) this["ShowLocalStorages"];
            set => this["ShowLocalStorages"] = value;
        }
    }
}
