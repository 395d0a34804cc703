/*
 * Name strings for settings values, mostly periods and flags with no length; ReporterUri, FreeMode
 * and BusinessViewUri each carry a limit of 1024.
 */
namespace DBReporter.DataAdapters.Common
{
    /// <summary>
    /// Shares its simple name with the BusinessView ServerSettingsFields, whose members are all
    /// different, so code using both namespaces must qualify which one it means.
    /// </summary>
    public static class ServerSettingsFields
    {
        public const string RetentionPolicyPeriod = "RetentionPolicyPeriod";
        public const string ReporterUri = "ReporterUri";
        public const int ReporterUriLength = 1024;
        public const string FreeMode = "FreeMode";
        public const int FreeModeLength = 1024;
        public const string EnableServerSyncronization = "EnableServerSyncronization";
        public const string LogSecureData = "LogSecureData";
        public const string BusinessViewUri = "BusinessViewUri";
        public const int BusinessViewUriLength = 1024;
        public const string DisableSupportNotification = "DisableSupportNotification";
        public const string AdvancedScalability = "AdvancedScalability";
        /// <summary>
        /// The three retention periods and the two exceed names have no length constants.
        /// </summary>
        public const string BackupRetentionPeriod = "BackupRetentionPeriod";
        public const string EventsRetentionPeriod = "EventsRetentionPeriod";
        public const string VmExceed = "VmExceed";
        public const string AgentExceed = "AgentExceed";
    }
}
