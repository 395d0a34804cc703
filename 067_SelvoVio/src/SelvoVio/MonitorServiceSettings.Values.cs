namespace SelvoVio
{
    /// <summary>
    /// The stored service values behind the Legacy_ chains. The two restore point timeouts have no
    /// default of their own, so unset they are zero seconds.
    /// </summary>
    public partial class MonitorServiceSettings
    {
        internal static NativeMethods.SettingsHandle get_handle() => NativeMethods.MonitorService;

        internal static NativeMethods.SettingsHandle get_legacy_db_handle() => NativeMethods.LegacyDb;

        /// <summary>
        /// The oldest place of the connection timeout: the service key itself.
        /// </summary>
        private static TimeSpanSeconds LegacyLegacy_DatabaseConnectionTimeout => NativeMethods.Get(get_handle(), LegacyLegacy_DatabaseConnectionTimeoutDefault);

        private static TimeSpanSeconds Legacy_DatabaseConnectionTimeout => NativeMethods.Get(get_legacy_db_handle(), Legacy_DatabaseConnectionTimeoutDefault);
        private static TimeSpanSeconds Legacy_DatabaseCommandTimeout => NativeMethods.Get(get_legacy_db_handle(), Legacy_DatabaseCommandTimeoutDefault);
        private static int Legacy_DatabaseCommandRetryCount => NativeMethods.Get(get_legacy_db_handle(), Legacy_DatabaseCommandRetryCountDefault);
        private static TimeSpanSeconds Legacy_DatabaseCommandRetryDelay => NativeMethods.Get(get_legacy_db_handle(), Legacy_DatabaseCommandRetryDelayDefault);
        private static int Legacy_CollectorVbmRestorePointOfflineProcessingThreads => NativeMethods.Get(get_legacy_db_handle(), Legacy_CollectorVbmRestorePointOfflineProcessingThreadsDefault);
        private static TimeSpanSeconds Legacy_CollectorVbmHttpRequestTimeoutRestorePointObjectSec => NativeMethods.Get(get_legacy_db_handle(), default(TimeSpanSeconds));
        private static TimeSpanSeconds Legacy_CollectorVbmHttpRequestTimeoutOfflineRestorePointObjectSec => NativeMethods.Get(get_legacy_db_handle(), default(TimeSpanSeconds));
        private static int Legacy_CollectorVbmHttpRequestRestorePointObjectRetriesCount => NativeMethods.Get(get_legacy_db_handle(), Legacy_CollectorVbmHttpRequestRestorePointObjectRetriesCountDefault);

        public static int CollectorMetricsParallelSignals => NativeMethods.Get(get_handle(), CollectorMetricsParallelSignalsDefault);
        public static TimeSpanSeconds CollectorMetricsUpdateIntervalSec => NativeMethods.Get(get_handle(), CollectorMetricsUpdateIntervalSecDefault);

        // The monitor database command settings and the ServiceNow integration's templates (read by 066).
        public static TimeSpanSeconds DatabaseCommandTimeout => NativeMethods.Get(get_handle(), DatabaseCommandTimeoutDefault);
        public static int DatabaseCommandRetryCount => NativeMethods.Get(get_handle(), DatabaseCommandRetryCountDefault);
        public static TimeSpanSeconds DatabaseCommandRetryDelay => NativeMethods.Get(get_handle(), DatabaseCommandRetryDelayDefault);
        public static string ServiceNowTestTicketLinkTemplate => NativeMethods.Get(get_handle(), ServiceNowTestTicketLinkTemplateDefault);
        public static string ServiceNowIncidentDisplayNameTemplate => NativeMethods.Get(get_handle(), ServiceNowIncidentDisplayNameTemplateDefault);
        public static string ServiceNowTestTicketSubject => NativeMethods.Get(get_handle(), ServiceNowTestTicketSubjectDefault);
        public static string ServiceNowTestTicketResolveDescription => NativeMethods.Get(get_handle(), ServiceNowTestTicketResolveDescriptionDefault);
        public static string ServiceNowTestTicketCause => NativeMethods.Get(get_handle(), ServiceNowTestTicketCauseDefault);
        public static string ServiceNowTestTicketKnowledge => NativeMethods.Get(get_handle(), ServiceNowTestTicketKnowledgeDefault);
        public static bool CheckServiceNowCertificateRevocation => NativeMethods.Get(get_handle(), CheckServiceNowCertificateRevocationDefault);

        // The vCloud provider's HTTP settings (read by 061).
        public static TimeSpanSeconds VcdRetrieveDataTimeoutSec => NativeMethods.Get(get_handle(), VcdRetrieveDataTimeoutSecDefault);
        public static int CollectorVcdHttpRequestRetriesCount => NativeMethods.Get(get_handle(), CollectorVcdHttpRequestRetriesCountDefault);
    }
}
