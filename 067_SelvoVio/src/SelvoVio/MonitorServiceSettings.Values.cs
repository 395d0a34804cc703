namespace SelvoVio
{
    /// <summary>
    /// The stored service values behind the Legacy_ chains. The two restore point timeouts have no
    /// default of their own, so unset they are zero seconds.
    /// </summary>
    public partial class MonitorServiceSettings
    {
        /// <summary>
        /// Every public property below reads through this handle on each access. This class keeps
        /// no copy, so a changed stored value shows up on the next read.
        /// </summary>
        internal static NativeMethods.SettingsHandle get_handle() => NativeMethods.MonitorService;

        /// <summary>
        /// Only the Legacy_ properties use this handle; no public property reads from it.
        /// </summary>
        internal static NativeMethods.SettingsHandle get_legacy_db_handle() => NativeMethods.LegacyDb;

        /// <summary>
        /// The oldest place of the connection timeout: the service key itself.
        /// </summary>
        private static TimeSpanSeconds LegacyLegacy_DatabaseConnectionTimeout => NativeMethods.Get(get_handle(), LegacyLegacy_DatabaseConnectionTimeoutDefault);

        /// <summary>
        /// Read from the legacy database handle, so one name can hold different values here and
        /// under get_handle().
        /// </summary>
        private static TimeSpanSeconds Legacy_DatabaseConnectionTimeout => NativeMethods.Get(get_legacy_db_handle(), Legacy_DatabaseConnectionTimeoutDefault);
        private static TimeSpanSeconds Legacy_DatabaseCommandTimeout => NativeMethods.Get(get_legacy_db_handle(), Legacy_DatabaseCommandTimeoutDefault);
        private static int Legacy_DatabaseCommandRetryCount => NativeMethods.Get(get_legacy_db_handle(), Legacy_DatabaseCommandRetryCountDefault);
        private static TimeSpanSeconds Legacy_DatabaseCommandRetryDelay => NativeMethods.Get(get_legacy_db_handle(), Legacy_DatabaseCommandRetryDelayDefault);
        private static int Legacy_CollectorVbmRestorePointOfflineProcessingThreads => NativeMethods.Get(get_legacy_db_handle(), Legacy_CollectorVbmRestorePointOfflineProcessingThreadsDefault);
        /// <summary>
        /// Passing default(TimeSpanSeconds) as the fallback means an unset entry and one stored as
        /// zero read the same.
        /// </summary>
        private static TimeSpanSeconds Legacy_CollectorVbmHttpRequestTimeoutRestorePointObjectSec => NativeMethods.Get(get_legacy_db_handle(), default(TimeSpanSeconds));
        /// <summary>
        /// Same zero fallback as the online timeout above, so both restore point timeouts are zero
        /// when nothing is stored.
        /// </summary>
        private static TimeSpanSeconds Legacy_CollectorVbmHttpRequestTimeoutOfflineRestorePointObjectSec => NativeMethods.Get(get_legacy_db_handle(), default(TimeSpanSeconds));
        private static int Legacy_CollectorVbmHttpRequestRestorePointObjectRetriesCount => NativeMethods.Get(get_legacy_db_handle(), Legacy_CollectorVbmHttpRequestRestorePointObjectRetriesCountDefault);

        /// <summary>
        /// Get is given no key, so the value is found by the property's own name, as
        /// ReporterSettings notes. Renaming a property here changes which stored value it reads.
        /// </summary>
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

        // The vSphere provider's settings (read by 062) and the data loader's host connections (058).
        public static bool DisableCalderexVersionCheck => NativeMethods.Get(get_handle(), DisableCalderexVersionCheckDefault);
        public static bool CollectorCalderexSoapKeepAlive => NativeMethods.Get(get_handle(), CollectorCalderexSoapKeepAliveDefault);
        /// <summary>
        /// The unit comes from the type: these two are milliseconds, while the token lifetime below
        /// is in seconds.
        /// </summary>
        public static TimeSpanMilliseconds CollectorCalderexSoapTimeoutMsec => NativeMethods.Get(get_handle(), CollectorCalderexSoapTimeoutMsecDefault);
        public static TimeSpanMilliseconds CollectorCalderexSsoSoapTimeoutMsec => NativeMethods.Get(get_handle(), CollectorCalderexSsoSoapTimeoutMsecDefault);
        public static TimeSpanSeconds CollectorCalderexSsoTokenLifeTime => NativeMethods.Get(get_handle(), CollectorCalderexSsoTokenLifeTimeDefault);
        public static bool VwVsanPerfDisable => NativeMethods.Get(get_handle(), VwVsanPerfDisableDefault);
        public static bool VsanLowLevelApi => NativeMethods.Get(get_handle(), VsanLowLevelApiDefault);
        public static int VsanMaxSpecsInQuery => NativeMethods.Get(get_handle(), VsanMaxSpecsInQueryDefault);
        public static string VsanHostEntityRef => NativeMethods.Get(get_handle(), VsanHostEntityRefDefault);
        public static TimeSpanMilliseconds VwDvpInfoUpdateIntervalMs => NativeMethods.Get(get_handle(), VwDvpInfoUpdateIntervalMsDefault);
        public static bool UpdateHistPerf => NativeMethods.Get(get_handle(), UpdateHistPerfDefault);
        public static bool VwVmWmiGuestDisk => NativeMethods.Get(get_handle(), VwVmWmiGuestDiskDefault);
        public static TimeSpanSeconds VmGuestQueryTimeoutSec => NativeMethods.Get(get_handle(), VmGuestQueryTimeoutSecDefault);
        public static TimeSpanSeconds VmGuestUpdateIntervalTypicalSec => NativeMethods.Get(get_handle(), VmGuestUpdateIntervalTypicalSecDefault);
        public static bool ForceResolveDNS => NativeMethods.Get(get_handle(), ForceResolveDNSDefault);
        public static int PsAuthMode => NativeMethods.Get(get_handle(), PsAuthModeDefault);
        public static TimeSpanSeconds PsDirectTimeoutSec => NativeMethods.Get(get_handle(), PsDirectTimeoutSecDefault);
        public static bool DeployAgentWhenServerAdded => NativeMethods.Get(get_handle(), DeployAgentWhenServerAddedDefault);
        // The Vbm collector's settings (read by 054).
        public static int CollectorVbmLogLevel => NativeMethods.Get(get_handle(), CollectorVbmLogLevelDefault);
        public static int CollectorVbmHttpRequestRetriesCount => NativeMethods.Get(get_handle(), CollectorVbmHttpRequestRetriesCountDefault);
        public static int CollectorVbmDbRetryCount => NativeMethods.Get(get_handle(), CollectorVbmDbRetryCountDefault);
        public static int CollectorVbmDbRetentionPeriodDays => NativeMethods.Get(get_handle(), CollectorVbmDbRetentionPeriodDaysDefault);
        public static int CollectorVbmDbUpdateBatchSize => NativeMethods.Get(get_handle(), CollectorVbmDbUpdateBatchSizeDefault);
        public static int CollectorVbmRestRecordsPerPage => NativeMethods.Get(get_handle(), CollectorVbmRestRecordsPerPageDefault);
        public static int CollectorVbmRestRecordsPerPageOrg => NativeMethods.Get(get_handle(), CollectorVbmRestRecordsPerPageOrgDefault);
        public static int CollectorVbmRestRecordsPerPageProtectedData => NativeMethods.Get(get_handle(), CollectorVbmRestRecordsPerPageProtectedDataDefault);
        public static int CollectorVbmRestRecordsPerPageJobSession => NativeMethods.Get(get_handle(), CollectorVbmRestRecordsPerPageJobSessionDefault);
        public static TimeSpanSeconds CollectorVbmCollectIntervalSec => NativeMethods.Get(get_handle(), CollectorVbmCollectIntervalSecDefault);
        public static TimeSpanSeconds CollectorVbmTaskMaintenanceIntervalSec => NativeMethods.Get(get_handle(), CollectorVbmTaskMaintenanceIntervalSecDefault);
        public static int CollectorVbmEventProcessingBatchSize => NativeMethods.Get(get_handle(), CollectorVbmEventProcessingBatchSizeDefault);
        public static int CollectorVbmEventsRecordsPerPage => NativeMethods.Get(get_handle(), CollectorVbmEventsRecordsPerPageDefault);
        public static int CollectorVbmEventsMaxOffset => NativeMethods.Get(get_handle(), CollectorVbmEventsMaxOffsetDefault);
        public static bool CollectorVbmLogQueries => NativeMethods.Get(get_handle(), CollectorVbmLogQueriesDefault);
        public static bool CollectorRestLogQueries => NativeMethods.Get(get_handle(), CollectorRestLogQueriesDefault);
        public static int CollectorRestParallelTasks => NativeMethods.Get(get_handle(), CollectorRestParallelTasksDefault);
        public static bool DebugCollectorRestForceCollectV12AsV13 => NativeMethods.Get(get_handle(), DebugCollectorRestForceCollectV12AsV13Default);
        public static bool CollectorVbmParallelProtectedDataCollect => NativeMethods.Get(get_handle(), CollectorVbmParallelProtectedDataCollectDefault);
        /// <summary>
        /// Days carried as TimeSpanDays, unlike CollectorVbmDbRetentionPeriodDays, which stays a
        /// plain int.
        /// </summary>
        public static TimeSpanDays CollectorVbmOfflineRestorePointRetentionDays => NativeMethods.Get(get_handle(), CollectorVbmOfflineRestorePointRetentionDaysDefault);
        public static int CollectorVbmV7RestorePointOfflineProcessingThreads => NativeMethods.Get(get_handle(), CollectorVbmV7RestorePointOfflineProcessingThreadsDefault);
        /// <summary>
        /// These V7 values come from the service handle and fall back to their own defaults. The
        /// Legacy_ counterparts above come from the legacy database handle.
        /// </summary>
        public static TimeSpanSeconds CollectorVbmV7HttpRequestTimeoutRestorePointObjectSec => NativeMethods.Get(get_handle(), CollectorVbmV7HttpRequestTimeoutRestorePointObjectSecDefault);
        public static TimeSpanSeconds CollectorVbmV7HttpRequestTimeoutOfflineRestorePointObjectSec => NativeMethods.Get(get_handle(), CollectorVbmV7HttpRequestTimeoutOfflineRestorePointObjectSecDefault);
        public static int CollectorVbmV7HttpRequestRestorePointObjectRetriesCount => NativeMethods.Get(get_handle(), CollectorVbmV7HttpRequestRestorePointObjectRetriesCountDefault);
        public static bool CollectorVbmV7OfflineRestorePointsExtraLogging => NativeMethods.Get(get_handle(), CollectorVbmV7OfflineRestorePointsExtraLoggingDefault);
        public static int BulkDeleteBatchSize => NativeMethods.Get(get_handle(), BulkDeleteBatchSizeDefault);
        // The collector proxy's settings and the collector configuration it hands to the satellites (read by 055).
        public static TimeSpanSeconds VcfProxyCompositionSetInvokeDelay => NativeMethods.Get(get_handle(), VcfProxyCompositionSetInvokeDelayDefault);
        public static TimeSpanSeconds VcfProxyNewMessagesManualCheckInterval => NativeMethods.Get(get_handle(), VcfProxyNewMessagesManualCheckIntervalDefault);
        public static int VcfProxyNotificationQueueCapacity => NativeMethods.Get(get_handle(), VcfProxyNotificationQueueCapacityDefault);
        public static int VcfProxyRecordHandlerConcurrencyLimit => NativeMethods.Get(get_handle(), VcfProxyRecordHandlerConcurrencyLimitDefault);
        public static TimeSpanSeconds VcfProxyRecordHandlerWaitInterval => NativeMethods.Get(get_handle(), VcfProxyRecordHandlerWaitIntervalDefault);
        public static int VcfProxyRequestSize => NativeMethods.Get(get_handle(), VcfProxyRequestSizeDefault);
        public static int VcfProxyResultNotificationQueueCapacity => NativeMethods.Get(get_handle(), VcfProxyResultNotificationQueueCapacityDefault);
        public static int VcfProxyThreadWorkerPoolCapacity => NativeMethods.Get(get_handle(), VcfProxyThreadWorkerPoolCapacityDefault);
        public static int VcfProxyCallRetriesCount => NativeMethods.Get(get_handle(), VcfProxyCallRetriesCountDefault);
        public static TimeSpanSeconds VcfProxyCallRetriesDelay => NativeMethods.Get(get_handle(), VcfProxyCallRetriesDelayDefault);
        /// <summary>
        /// The beats, storage timeouts and strobe interval are milliseconds by type. The VBR lag
        /// and delay length are plain ints with no unit attached.
        /// </summary>
        public static TimeSpanMilliseconds CollectorSchedulerBeat => NativeMethods.Get(get_handle(), CollectorSchedulerBeatDefault);
        public static int CollectorSchedulerVBRSecondLag => NativeMethods.Get(get_handle(), CollectorSchedulerVBRSecondLagDefault);
        public static TimeSpanMilliseconds CollectorRuntimeServicesBeat => NativeMethods.Get(get_handle(), CollectorRuntimeServicesBeatDefault);
        public static TimeSpanMilliseconds CollectorStorageTimeout => NativeMethods.Get(get_handle(), CollectorStorageTimeoutDefault);
        public static TimeSpanMilliseconds CollectorStorageConnectionTimeout => NativeMethods.Get(get_handle(), CollectorStorageConnectionTimeoutDefault);
        public static int CollectorStorageConnectionRetryCount => NativeMethods.Get(get_handle(), CollectorStorageConnectionRetryCountDefault);
        public static bool CollectorStorageLiveTuning => NativeMethods.Get(get_handle(), CollectorStorageLiveTuningDefault);
        public static int CollectorStorageConcurrency => NativeMethods.Get(get_handle(), CollectorStorageConcurrencyDefault);
        public static bool CollectorStorageLoggingExecutionProfiling => NativeMethods.Get(get_handle(), CollectorStorageLoggingExecutionProfilingDefault);
        public static TimeSpanMilliseconds CollectorStorageConnectionLoadBalanceTimeout => NativeMethods.Get(get_handle(), CollectorStorageConnectionLoadBalanceTimeoutDefault);
        public static TimeSpanMilliseconds CollectorStorageConnectionRetryInterval => NativeMethods.Get(get_handle(), CollectorStorageConnectionRetryIntervalDefault);
        /// <summary>
        /// Both pool sizes are read independently, each with its own default.
        /// </summary>
        public static int CollectorStorageConnectionMaxPoolSize => NativeMethods.Get(get_handle(), CollectorStorageConnectionMaxPoolSizeDefault);
        public static int CollectorStorageConnectionMinPoolSize => NativeMethods.Get(get_handle(), CollectorStorageConnectionMinPoolSizeDefault);
        public static bool CollectorSourceVBRSingleCollectionControl => NativeMethods.Get(get_handle(), CollectorSourceVBRSingleCollectionControlDefault);
        public static int CollectorSchedulerVBRDelayLength => NativeMethods.Get(get_handle(), CollectorSchedulerVBRDelayLengthDefault);
        public static TimeSpanMilliseconds CollectorWmiStrobeInterval => NativeMethods.Get(get_handle(), CollectorWmiStrobeIntervalDefault);
        public static int CollectorConnectionQuotaRoot => NativeMethods.Get(get_handle(), CollectorConnectionQuotaRootDefault);
        public static int CollectorConnectionQuotaHost => NativeMethods.Get(get_handle(), CollectorConnectionQuotaHostDefault);
        public static int CollectorResponseLimit => NativeMethods.Get(get_handle(), CollectorResponseLimitDefault);

        // The Hyper-V provider's settings (read by 060).
        public static bool TryPsDirect => NativeMethods.Get(get_handle(), TryPsDirectDefault);
        public static bool HvWmiRewindable => NativeMethods.Get(get_handle(), HvWmiRewindableDefault);
        public static int HvWmiEnumBlockSize => NativeMethods.Get(get_handle(), HvWmiEnumBlockSizeDefault);
        public static bool CheckHypervRole => NativeMethods.Get(get_handle(), CheckHypervRoleDefault);
        /// <summary>
        /// A plain int; only the Ms in the name marks the unit. The next property carries its unit
        /// as TimeSpanMilliseconds.
        /// </summary>
        public static int HypervScvmmGeneralTimeoutMs => NativeMethods.Get(get_handle(), HypervScvmmGeneralTimeoutMsDefault);
        public static TimeSpanMilliseconds HypervScvmmGetVMMServerTimeoutMs => NativeMethods.Get(get_handle(), HypervScvmmGetVMMServerTimeoutMsDefault);
        public static TimeSpanSeconds VmGuestUpdateIntervalAdvancedSec => NativeMethods.Get(get_handle(), VmGuestUpdateIntervalAdvancedSecDefault);

        // The EvteTo collector's settings (read by 057).
        public static bool VwOutofprocCollector => NativeMethods.Get(get_handle(), VwOutofprocCollectorDefault);
        public static TimeSpanSeconds MaxTimeDiff => NativeMethods.Get(get_handle(), MaxTimeDiffDefault);
        // The agent's runtime service satellite: how often it asks the backup server's components for their states,
        // and how long one request may take (read by 044; the defaults are those the satellite, 045, starts with).
        public static TimeSpanSeconds OneAgentVbrRsUpdateInterval => NativeMethods.Get(get_handle(), OneAgentVbrRsUpdateIntervalDefault);
        public static TimeSpanSeconds OneAgentVbrRsStateRequestTimeout => NativeMethods.Get(get_handle(), OneAgentVbrRsStateRequestTimeoutDefault);
        /// <summary>
        /// Defaults are public here, and each access builds a new value. Sixty seconds between
        /// state requests.
        /// </summary>
        public static TimeSpanSeconds OneAgentVbrRsUpdateIntervalDefault => new TimeSpanSeconds(60);
        /// <summary>
        /// 3600 seconds is one hour, so a single state request may run for as long as 60 update
        /// intervals at the defaults.
        /// </summary>
        public static TimeSpanSeconds OneAgentVbrRsStateRequestTimeoutDefault => new TimeSpanSeconds(3600);
    }
}
