namespace Sabar2.Properties
{
    public enum RememberServiceEnum
    {
        LAST,SPECIFIED
    }

    public enum RememberUserNameEnum
    {
        NONE,LAST,SPECIFIED
    }

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8080/")]
        public string ServiceUrl
        {
            get
            {
                return ((string)(this["ServiceUrl"]));
            }
            set
            {
                this["ServiceUrl"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseProxy
        {
            get
            {
                return ((bool)(this["UseProxy"]));
            }
            set
            {
                this["UseProxy"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProxyConnectionString
        {
            get
            {
                return ((string)(this["ProxyConnectionString"]));
            }
            set
            {
                this["ProxyConnectionString"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOLNONIX")]
        public string DefaultProtocol
        {
            get
            {
                return ((string)(this["DefaultProtocol"]));
            }
            set
            {
                this["DefaultProtocol"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3.2")]
        public string DefaultProtocolVersion
        {
            get
            {
                return ((string)(this["DefaultProtocolVersion"]));
            }
            set
            {
                this["DefaultProtocolVersion"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ADD")]
        public string DormeliaOperation
        {
            get
            {
                return ((string)(this["DormeliaOperation"]));
            }
            set
            {
                this["DormeliaOperation"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoRefreshJobs
        {
            get
            {
                return ((bool)(this["AutoRefreshJobs"]));
            }
            set
            {
                this["AutoRefreshJobs"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int AutoRefreshJobsTime
        {
            get
            {
                return ((int)(this["AutoRefreshJobsTime"]));
            }
            set
            {
                this["AutoRefreshJobsTime"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DownloadFilterShowReadyJobs
        {
            get
            {
                return ((bool)(this["DownloadFilterShowReadyJobs"]));
            }
            set
            {
                this["DownloadFilterShowReadyJobs"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DownloadFilterShowJobsWithErrors
        {
            get
            {
                return ((bool)(this["DownloadFilterShowJobsWithErrors"]));
            }
            set
            {
                this["DownloadFilterShowJobsWithErrors"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DownloadFilterShowWaitingJobs
        {
            get
            {
                return ((bool)(this["DownloadFilterShowWaitingJobs"]));
            }
            set
            {
                this["DownloadFilterShowWaitingJobs"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DontShowDownloadInformation
        {
            get
            {
                return ((bool)(this["DontShowDownloadInformation"]));
            }
            set
            {
                this["DontShowDownloadInformation"] = value;
            }
        }
    }
}
