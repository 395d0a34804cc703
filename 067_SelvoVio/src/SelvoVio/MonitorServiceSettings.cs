/*
 * Holds the built-in fallback value for each service setting as a static, expression-bodied
 * property, grouped by subsystem in regions. It also has three scalability-mode queries and a
 * cache reset. Each property body runs again on every read. Most bodies are literals, but some are
 * written in terms of another member and follow it live: the database defaults read Legacy_
 * members, two Vbm defaults copy sibling defaults, and the repository-events default tracks idy().
 * No property here needs another member of this file to be called first.
 */
using SelvoVio.GenericType;

using static SelvoVio.GenericType.Module1;

namespace SelvoVio
{
    public partial class MonitorServiceSettings
    {
        /// <summary>
        /// The constructor is protected, so only this class and its subclasses can create an
        /// instance. Every other member is static, so callers go through the type name, for example
        /// MonitorServiceSettings.LogLevelDefault.
        /// </summary>
        protected MonitorServiceSettings()
        {
        }

        #region Configuration modes

        /// <summary>
        /// Returns idw()'s result unchanged. Nothing here caches it, so each call asks idw() again,
        /// and a caller that reads the mode twice may see it change in between.
        /// </summary>
        public static bool IsTypicalScalability()
        {
            return idw();
        }

        /// <summary>
        /// Returns idy() as is. DisableBackupRepositoryEventsCollectingDefault calls the same
        /// function, so that default is true exactly when this method would return true at the
        /// moment of the read.
        /// </summary>
        public static bool IsAdvancedScalability()
        {
            return idy();
        }

        /// <summary>
        /// Returns idv() unchanged. The three mode queries call three separate functions, and
        /// nothing here forces exactly one of them to be true, so code that branches on the mode
        /// should not assume they exclude each other.
        /// </summary>
        public static bool IsBackupOnlyScalability()
        {
            return idv();
        }

        #endregion

        #region Auxiliary methods

        /// <summary>
        /// Calls idl twice, first with get_handle() and then with get_legacy_db_handle(), fetching
        /// each handle just before its own idl call. There is no try/finally, so if the first idl
        /// call throws, the legacy handle is never fetched or passed.
        /// </summary>
        public static void ClearCache()
        {
            idl(get_handle());
            idl(get_legacy_db_handle());
        }

        #endregion

        #region Defaults

        #region MelneRio.Monitor log defaults

        /// <summary>
        /// The service log defaults to level 1, while the collector, Vbm collector and metrics log
        /// levels below all default to 2, so the two kinds of log start at different levels.
        /// </summary>
        public static int LogLevelDefault => 1;
        /// <summary>
        /// 10,485,760 is 10 × 1,048,576. CollectorLogSizeDefault holds the same figure as its own
        /// literal, so the two must be edited separately to stay equal.
        /// </summary>
        public static int MaxLogSizeDefault => 10485760; // 10 Mb
        public static int MaxLogFilesDefault => 10;
        public static int MaxCompressedLogFilesDefault => 10;
        public static string LogFilePathDefault => ""; // Indicates that default log location should be used.

        #endregion

        #region Validation defaults

        /// <summary>
        /// CollectorVbmPowerShellAuthModeDefault returns this property, so changing the literal
        /// here also changes that default.
        /// </summary>
        public static int PsAuthModeDefault => 0;

        #endregion

        #region Collector log defaults

        public static int CollectorLogCountDefault => 10;
        public static int CollectorLogSizeDefault => 10485760; // 10 Mb
        public static int CollectorLogLevelDefault => 2;
        public static int CollectorVbmLogLevelDefault => 2;
        public static int CollectorMetricsLogLevelDefault => 2;

        #endregion

        #region Databse defaults

        /// <summary>
        /// These four return Legacy_ members named without the Default suffix. They are read on
        /// every access, so their value is whatever those members yield at that moment, not a fixed
        /// literal.
        /// </summary>
        public static TimeSpanSeconds DatabaseConnectionTimeoutDefault => Legacy_DatabaseConnectionTimeout;
        public static TimeSpanSeconds DatabaseCommandTimeoutDefault => Legacy_DatabaseCommandTimeout;
        public static int DatabaseCommandRetryCountDefault => Legacy_DatabaseCommandRetryCount;
        public static TimeSpanSeconds DatabaseCommandRetryDelayDefault => Legacy_DatabaseCommandRetryDelay;
        /// <summary>
        /// Unlike the four above, the batch sizes and the maintenance day are fixed literals. Bulk
        /// deletes default to 50,000 per batch, while bulk inserts default to 0.
        /// </summary>
        public static int BulkInsertBatchSizeDefault => 0;
        public static int BulkDeleteBatchSizeDefault => 50000;
        public static int DbMaintenanceTaskDayDefault => 0;

        #endregion

        #region Client deployment defaults

        public static string MonitorX64ClientDistributivePathDefault => "";
        public static string MonitorClientInstallParamsDefault => "";
        public static string MonitorClientHotfixPathDefault => "";

        #endregion

        #region Connection dispatcher related

        public static int PipeMaxQueueSizeDefault => -1;
        public static int MaxPipeRequestHandlersDefault => 50;
        /// <summary>
        /// 65,536 is 64 × 1,024. The handler count of 50 and the queue size of -1 above it are
        /// separate literals.
        /// </summary>
        public static int PipeBufferSizeDefault => 65536;
        public static bool DisableClientUserCheckDefault => false;

        #endregion

        #region gRPC server defaults

        /// <summary>
        /// With nothing overriding them, the gRPC defaults give the host name localhost and port
        /// 2714. The insecure-connection flag stays false.
        /// </summary>
        public static int GrpcServerPortDefault => 2714;
        public static string GrpcServerHostnameDefault => "localhost";
        public static string GrpcCertThumbprintDefault => "";
        public static bool GrpcInsecureConnectionDefault => false;

        #endregion

        #region VBR defaults

        public static bool AllowInaccessibleBpHostsPerfCollectingDefault => false;
        /// <summary>
        /// Not a literal. It compares idy() with true on each read, which for a bool gives the same
        /// result as idy() itself, so this default flips with IsAdvancedScalability. Read it again
        /// after the mode changes rather than keeping an earlier result.
        /// </summary>
        public static bool DisableBackupRepositoryEventsCollectingDefault => idy() == true;
        public static bool DisableBackupEventsCollectingDefault => false;
        public static bool DisableBackupHostsPerfCollectingDefault => false;
        public static int BackupCoreVerbosityFlagsDefault => 1;
        public static int VbrConnectionMonitorMaxNegativeAttemptsDefault => 1;
        public static int VbrConnectionMonitorMaxPositiveAttemptsDefault => 1;
        public static int BackupCopyRpoCacheMaxAgeDefault => 180;
        public static int BackupLongOpsThreadPoolSizeDefault => 16;
        public static bool StopGeneralVbrTaskWithControllerDefault => false;
        public static bool ReporterDisableStagingDefault => false;
        /// <summary>
        /// 1,000,000 per staging batch is a thousand times the 1,000 used by several page and batch
        /// sizes further down.
        /// </summary>
        public static int ReporterStagingProcessingBatchSizeDefault => 1000000;
        public static bool ReporterStagingKeepProcessedDefault => false;
        /// <summary>
        /// This is the only Disable flag in this region fixed at true. The repository-events flag
        /// depends on idy(), and the other Disable flags are false.
        /// </summary>
        public static bool ReporterDisableUpdateLegacySchemeDefault => true;
        public static bool JobStateTriggerWaitForRetriesDefault => true;

        #endregion

        #region Alarm Detection

        public static int MaxAlarmRemedyAutoRetryCountDefault => 3;
        public static int SensorAlarmDetectTypeDefault => 0;
        public static int SnmpMaxDescLenDefault => 250;
        public static bool SendResolveWhenSuppressedDefault => false;
        public static string BpNfsDsNameMaskDefault => "CylenoBackup*";
        public static int MaxAlarmDetectThreadNumberDefault => 1;
        public static bool ExtralEventTimeInAlarmHistoryDefault => false;
        public static bool TraceTriggeredAlarmParamToLogDefault => false;
        public static bool ExtralBreakLineInJSFailEventDescDefault => true;
        public static bool RemoveBrFromJSFailEventDescDefault => false;
        public static bool IgnoreDetectBackupActivitySupressByEventDefault => true;
        public static int UsageTriggerIntervalAccuracyDefault => 4;
        public static int VbmRestoreActivityDataRetrieverEventsMaxCountDefault => 1000;
        public static int VbmLicenseCapacityDepletingThresholdDefault => 10;
        public static bool UseNewDelayLogicInEventTriggerDefault => true;

        #endregion

        #region PWE defaults

        public static int PweMaxReportCountDefault => 3;

        #endregion

        #region VEM

        public static bool DisableBvCollectingDefault => false;
        public static bool UseOldBvPropertiesForHvDatastoreNameDefault => true;
        /// <summary>
        /// A literal with two empty brace pairs around a colon. The braces are plain text here
        /// because the string has no $ prefix and is not interpolated.
        /// </summary>
        public static string JobWithServerBvMaskDefault => "{}:{}";
        public static bool UseTagAssignmentCacheForTagLinksDefault => true;
        public static int BvLogItemsChangesMaxCountDefault => 20;
        /// <summary>
        /// Unlike the int and bool defaults around it, this one constructs a TimeSpanMinutes on
        /// every read, with 10 as its argument.
        /// </summary>
        public static TimeSpanMinutes BvLogMethodTresholdDefault => new TimeSpanMinutes(10);
        public static bool DisableIncInfUpdateDefault => false;

        #endregion

        #region DataCollector log

        public static bool CheckVirtualServerConnectionDefault => true;

        #endregion

        #region PowerShell

        public static bool TestPerfGenDefault => false;

        #endregion

        #region Internal authentication

        public static int MaxLogonAttemptsDefault => 3;

        #endregion

        #region Generic

        public static bool CollectorSourceVBRSingleCollectionControlDefault => true;
        public static int CollectorWMIReconnectDefault => 0;
        public static int CollectorWMIReconnectAttemptsDefault => 1;

        #endregion

        #region Scheduler

        /// <summary>
        /// All three scheduler defaults are 16, as are BackupLongOpsThreadPoolSizeDefault and
        /// MtPerf_MaxThreadsDefault. Each is its own literal, so raising one leaves the others at
        /// 16.
        /// </summary>
        public static int ALMPoolSizeDefault => 16;
        public static int CollectorConcurrencyGroupALMDefault => 16;
        public static int CollectorConcurrencyGroupVBRDefault => 16;

        #endregion

        #region Storage collector

        public static int CollectorStorageConnectionRetryCountDefault => -1;
        public static int CollectorStorageConcurrencyDefault => 0;
        public static bool CollectorStorageLiveTuningDefault => false;
        public static bool CollectorStorageLoggingExecutionProfilingDefault => false;
        public static int CollectorStorageConnectionMaxPoolSizeDefault => -1;
        public static int CollectorStorageConnectionMinPoolSizeDefault => -1;
        /// <summary>
        /// No stored defaults exist for these four; zero is what the collector (048) takes when they are
        /// not set ('0' disables the load balance).
        /// </summary>
        public static TimeSpanMilliseconds CollectorStorageTimeoutDefault => new TimeSpanMilliseconds(0);
        public static TimeSpanMilliseconds CollectorStorageConnectionTimeoutDefault => new TimeSpanMilliseconds(0);
        public static TimeSpanMilliseconds CollectorStorageConnectionLoadBalanceTimeoutDefault => new TimeSpanMilliseconds(0);
        public static TimeSpanMilliseconds CollectorStorageConnectionRetryIntervalDefault => new TimeSpanMilliseconds(0);

        #endregion

        #region VBR scheduler settings

        public static int CollectorSchedulerVBRSecondLagDefault => 2;
        public static int CollectorSchedulerVBRDelayLengthDefault => 9;
        /// <summary>
        /// No stored defaults exist for the beats and the WMI strobe; they are what the collector (048)
        /// takes when they are not set (a strobe of -1 means objects are not re-read).
        /// </summary>
        public static TimeSpanMilliseconds CollectorSchedulerBeatDefault => new TimeSpanMilliseconds(0);
        public static TimeSpanMilliseconds CollectorRuntimeServicesBeatDefault => new TimeSpanMilliseconds(0);
        public static TimeSpanMilliseconds CollectorWmiStrobeIntervalDefault => new TimeSpanMilliseconds(-1);

        #endregion

        #region Multithread collection

        public static int CollectorConnectionQuotaRootDefault => 1000;
        public static int CollectorConnectionQuotaHostDefault => 0;
        public static int CollectorResponseLimitDefault => 16;

        #endregion

        #region Collector retry mechanisms

        public static int CollectorConnectionAccessDeniedUpbeatTriesDefault => 10;

        #endregion

        #region Backup infrastructure collection

        /// <summary>
        /// The backup-infrastructure WMI block of 10,000 is a hundred times
        /// HvWmiEnumBlockSizeDefault's 100. The rewindable flags also differ: false here and true
        /// for Hyper-V.
        /// </summary>
        public static int BpWmiEnumBlockSizeDefault => 10000;
        public static bool BpWmiRewindableDefault => false;

        #endregion

        #region Cyleno Backup Enterprise Manager

        public static bool CollectorRestEmulationModeDefault => false;
        public static int CollectorRestRetriesCountDefault => 3;
        public static int CollectorRestCollectionsChunkSizeDefault => 1000;
        public static int CollectorRestDbOnContainsChunkSizeDefault => 500;
        /// <summary>
        /// The two tolerances carry their unit in the TimeSpanMinutes type: 0 for devastation and
        /// 60 for missing infrastructure.
        /// </summary>
        public static TimeSpanMinutes CollectorRestDevastationToleranceMinDefault => new TimeSpanMinutes(0);
        public static TimeSpanMinutes CollectorRestInfrastructureMissingToleranceMinDefault => new TimeSpanMinutes(60);
        public static int CollectorRestRetentionPeriodDaysDefault => 180;
        public static bool CollectorRestLogQueriesDefault => false;
        public static int CollectorRestParallelTasksDefault => 20;
        public static bool DebugCollectorRestForceCollectV12AsV13Default => false;

        #endregion

        #region Cyleno Backup & Replication 12 core collector

        public static int CollectorVbmHttpConnectionLimitDefault => 100;
        public static int CollectorVbmHttpRequestRetriesCountDefault => 3;
        /// <summary>
        /// The Vbm database retry count defaults to 5, while its HTTP request retries default to 3.
        /// </summary>
        public static int CollectorVbmDbRetryCountDefault => 5;
        public static int CollectorVbmDbRetentionPeriodDaysDefault => 180;
        public static int CollectorVbmDbUpdateBatchSizeDefault => 500;
        public static int CollectorVbmRestRecordsPerPageDefault => 500;
        public static int CollectorVbmRestRecordsPerPageOrgDefault => 500;
        /// <summary>
        /// The protected-data page of 5,000 is ten times the general and organization page of 500.
        /// Job sessions and events use 1,000.
        /// </summary>
        public static int CollectorVbmRestRecordsPerPageProtectedDataDefault => 5000;
        public static int CollectorVbmRestRecordsPerPageJobSessionDefault => 1000;
        public static int CollectorVbmRestRecordsPerPageEventDefault => 1000;
        /// <summary>
        /// Returns PsAuthModeDefault on each read instead of repeating its literal, so the two
        /// defaults always agree.
        /// </summary>
        public static int CollectorVbmPowerShellAuthModeDefault => PsAuthModeDefault;
        public static TimeSpanDays CollectorVbmOfflineRestorePointRetentionDaysDefault => new TimeSpanDays(30);
        public static bool CollectorVbmLogQueriesDefault => false;
        public static bool CollectorVbmParallelProtectedDataCollectDefault => true;
        public static int CollectorVbmEventProcessingBatchSizeDefault => 1000;
        // The Vbm collector's task timer and task-pool maintenance periods, and the paging of its event feed (054).
        public static TimeSpanSeconds CollectorVbmCollectIntervalSecDefault => new TimeSpanSeconds(300);
        /// <summary>
        /// 3,600 seconds is one hour, twelve times the 300-second collect interval just above.
        /// </summary>
        public static TimeSpanSeconds CollectorVbmTaskMaintenanceIntervalSecDefault => new TimeSpanSeconds(3600);
        /// <summary>
        /// Reads CollectorVbmRestRecordsPerPageEventDefault, so both default to 1,000 and change
        /// together. The max offset of 10,000 below equals ten such pages.
        /// </summary>
        public static int CollectorVbmEventsRecordsPerPageDefault => CollectorVbmRestRecordsPerPageEventDefault;
        public static int CollectorVbmEventsMaxOffsetDefault => 10000;
        public static string CollectorVbmFederatedCertThumbprintDefault => "";
        public static string CollectorVbmFederatedTokenIssuerDefault => "";
        public static int CollectorVbmFederatedCertKeySizeDefault => 2048;
        /// <summary>
        /// 3,650 days is ten 365-day years. The key size beside it defaults to 2,048.
        /// </summary>
        public static TimeSpanDays CollectorVbmFederatedCertLifeTimeDefault => new TimeSpanDays(3650);
        public static bool CollectorVbmFederatedCertSkipRemoteInstallDefault => false;

        #region Legacy

        private static int Legacy_CollectorVbmRestorePointOfflineProcessingThreadsDefault => 10;
        private static int Legacy_CollectorVbmHttpRequestRestorePointObjectRetriesCountDefault => 0;

        #endregion

        /// <summary>
        /// Each V7 default returns a Legacy_ member named without the Default suffix and reads it
        /// on every access. Only the extra-logging flag is a literal.
        /// </summary>
        public static int CollectorVbmV7RestorePointOfflineProcessingThreadsDefault => Legacy_CollectorVbmRestorePointOfflineProcessingThreads;
        public static TimeSpanSeconds CollectorVbmV7HttpRequestTimeoutRestorePointObjectSecDefault => Legacy_CollectorVbmHttpRequestTimeoutRestorePointObjectSec;
        public static TimeSpanSeconds CollectorVbmV7HttpRequestTimeoutOfflineRestorePointObjectSecDefault => Legacy_CollectorVbmHttpRequestTimeoutOfflineRestorePointObjectSec;
        public static int CollectorVbmV7HttpRequestRestorePointObjectRetriesCountDefault => Legacy_CollectorVbmHttpRequestRestorePointObjectRetriesCount;
        public static bool CollectorVbmV7OfflineRestorePointsExtraLoggingDefault => false;

        #endregion

        #region Cyleno Backup & Replication 12 metrics collector

        public static int CollectorMetricsParallelSignalsDefault => 20;

        /// <summary>
        /// No stored default exists; two minutes is the sampling interval the performance retriever (053) assumes
        /// when it has no earlier sample of a host.
        /// </summary>
        public static TimeSpanSeconds CollectorMetricsUpdateIntervalSecDefault => new TimeSpanSeconds(120);

        #endregion

        #region caldeRex collector

        public static bool CollectorCalderexSoapKeepAliveDefault => true;
        /// <summary>
        /// No stored default exists for these four. A vim25 call may read a whole inventory page, so it gets five
        /// minutes; a token service call one minute; a bearer token ten minutes, enough for the login it is issued for.
        /// </summary>
        public static TimeSpanMilliseconds CollectorCalderexSoapTimeoutMsecDefault => new TimeSpanMilliseconds(300000);
        /// <summary>
        /// The token-service call timeout of 60,000 ms is a fifth of the 300,000 ms vim25 timeout.
        /// The token lifetime switches units to TimeSpanSeconds.
        /// </summary>
        public static TimeSpanMilliseconds CollectorCalderexSsoSoapTimeoutMsecDefault => new TimeSpanMilliseconds(60000);
        public static TimeSpanSeconds CollectorCalderexSsoTokenLifeTimeDefault => new TimeSpanSeconds(600);

        #endregion

        #region Virtualization infrastructure collector

        public static bool VwVsanPerfDisableDefault => false;
        public static int VsanMaxSpecsInQueryDefault => 100;
        public static bool VsanLowLevelApiDefault => false;
        public static string VsanHostEntityRefDefault => "host-domclient";
        /// <summary>
        /// No stored default exists; a host's distributed port group list is read again after ten minutes.
        /// </summary>
        public static TimeSpanMilliseconds VwDvpInfoUpdateIntervalMsDefault => new TimeSpanMilliseconds(600000);
        public static bool VwDisableEventCollectionDefault => false;
        public static bool VwDisablePerfCollectionDefault => false;
        public static bool VwOutofprocCollectorDefault => false;
        public static int RedirectDiskHighestLatencyToDatastoreDefault => 1;
        public static int RedirectDiskIoToDatastoreDefault => -1;
        public static bool UseLegacyEvteToCollectorDefault => false;
        public static int MaxEntitiesInPerfQueryDefault => 30;
        public static int MaxCountersInPerfQueryDefault => 2;
        public static int MaxCountersInPerfQueryBelow60Default => 9999;
        /// <summary>
        /// Multithreaded perf collection is on by default. Its thread count of 16 and
        /// hosts-per-query of 5 are literals beside it.
        /// </summary>
        public static bool MtPerf_EnableDefault => true;
        public static int MtPerf_MaxThreadsDefault => 16;
        public static int MtPerf_MaxHostPerQueryDefault => 5;

        #endregion

        #region Guest OS connector

        public static bool ValidateLocalUsersDefault => false;
        public static int VwVmHeartbeatDetectMaskDefault => 3;

        #endregion

        #region Cyleno ONE configuration database

        public static bool UpdateHistPerfDefault => false;

        #endregion

        #region Virtual machines

        public static bool VwVmWmiGuestDiskDefault => false;
        /// <summary>
        /// No stored default exists; a guest WMI query may take a minute, and guest disks are read again after an
        /// hour.
        /// </summary>
        public static TimeSpanSeconds VmGuestQueryTimeoutSecDefault => new TimeSpanSeconds(60);
        public static TimeSpanSeconds VmGuestUpdateIntervalTypicalSecDefault => new TimeSpanSeconds(3600);

        #endregion

        #region vCloud collector

        public static bool DisableCalderexVersionCheckDefault => false;

        #endregion

        #region EvteTo Cloud Director collector

        /// <summary>
        /// 3 retries, the same literal as CollectorRestRetriesCountDefault and
        /// CollectorVbmHttpRequestRetriesCountDefault, but each is set on its own.
        /// </summary>
        public static int CollectorVcdHttpRequestRetriesCountDefault => 3;
        /// <summary>
        /// No stored default exists; 100 seconds is HttpClient's own request timeout, which the vCloud provider (061)
        /// replaces with this value.
        /// </summary>
        public static TimeSpanSeconds VcdRetrieveDataTimeoutSecDefault => new TimeSpanSeconds(100);
        /// <summary>
        /// Zero seconds, unlike the 100-second retrieve timeout just above it.
        /// </summary>
        public static TimeSpanSeconds VcdVcPerfCollectTimeoutSecDefault => new TimeSpanSeconds(0);

        #endregion

        #region Microsoft Hyper-V collector

        public static bool HvDisableEventCollectionDefault => false;
        public static bool HvDisablePerfCollectionDefault => false;
        public static int HypervScvmmGeneralTimeoutMsDefault => -1;
        public static int HvWmiEnumBlockSizeDefault => 100;
        public static bool UseLegacyHyperVCollectorDefault => true;
        public static bool CheckHypervRoleDefault => true;
        public static bool HvWmiRewindableDefault => true;
        /// <summary>
        /// 0x00000003 is binary 11, so a test of either of the two lowest bits succeeds on the
        /// default.
        /// </summary>
        public static int HyperVCollectionTypeDefault => 0x00000003; // VMM | WMI
        public static TimeSpanSeconds HyperVCachedEntitiesLifetimeDefault => new TimeSpanSeconds(-1);
        public static bool HyperVUpdateVhdPeriodicallyDefault => true;
        public static bool HyperVIsCheckShareHaDefault => true;
        public static bool HyperVLoadVmHeartbeatDefault => true;
        public static bool HyperVReconnectEveryCycleDefault => false;
        public static bool HyperVUpdateUnreachableHostsDefault => true;
        /// <summary>
        /// 30 * 60 evaluates to 1,800. It is the only default in this region written as a product.
        /// </summary>
        public static int HyperVPerfMaxPossibleIntervalDefault => 30 * 60;
        public static bool HyperVRememberUnreachableHostsDefault => true;
        public static bool HyperVUseRawHostNamesFromClusterDefault => false;
        public static int HyperVEventsLoadTimeoutDefault => -1;
        public static bool TryPsDirectDefault => false;
        /// <summary>
        /// No stored default exists; one minute for a WMI query sent through PowerShell Direct.
        /// </summary>
        public static TimeSpanSeconds PsDirectTimeoutSecDefault => new TimeSpanSeconds(60);

        #endregion

        #region WM connection multiplexer configuration

        public static int VcfProxyThreadWorkerPoolCapacityDefault => 20;
        public static int VcfProxyNotificationQueueCapacityDefault => 25000;
        public static int VcfProxyResultNotificationQueueCapacityDefault => 10000;
        /// <summary>
        /// 5 * 1024 * 1024 evaluates to 5,242,880, which is 5 × 2^20.
        /// </summary>
        public static int VcfProxyRequestSizeDefault => 5 * 1024 * 1024;
        public static int VcfProxyRecordHandlerConcurrencyLimitDefault => 50;
        public static int VcfProxyAcceptingMaxBatchSizeDefault => 3000;
        public static TimeSpanSeconds VcfProxyRecordHandlerWaitIntervalDefault => new TimeSpanSeconds(10);
        public static TimeSpanSeconds VcfProxyCallRetriesDelayDefault => new TimeSpanSeconds(15);
        public static int VcfProxyCallRetriesCountDefault => 5;
        public static TimeSpanSeconds VcfProxyCompositionSetInvokeDelayDefault => new TimeSpanSeconds(1);
        /// <summary>
        /// No stored default exists; an idle record handler asks the agent itself for new messages once a
        /// minute.
        /// </summary>
        public static TimeSpanSeconds VcfProxyNewMessagesManualCheckIntervalDefault => new TimeSpanSeconds(60);

        #endregion

        #region Cyleno ONE database

        public static bool AllowInvalidDataInPerfPartitionsDefault => false;
        public static int MaxInstanceCountDbQueryDefault => 2000;
        public static int MaxPerfRowsToDeleteDefault => 1000000;
        public static bool LoadPerfAtStartupDefault => true;
        public static bool ReadUncommittedPerformanceDefault => false;
        public static bool UseDiskPerfCacheDefault => true;
        public static string DiskPerfCachePathDefault => "";
        public static string PerfSamplesReplicaPathDefault => "";
        public static int LastSampleMapInitModeDefault => 0;

        #endregion

        #region Database converter defaults

        public static string _DebugAvgSamplesDumpDefault => "";
        public static int DebugSampleDumpForCounterDefault => -1;
        public static int PerfConverterThreadCountDefault => -1;

        #endregion

        #region Events

        public static bool DisableAutoEventEnumDefault => false;
        /// <summary>
        /// 1,000,000, the same literal as MaxPerfRowsToDeleteDefault, while event enumeration pages
        /// hold 1,000.
        /// </summary>
        public static int MaxEventsRowsToDeleteDefault => 1000000;
        public static int EventEnumPageSizeDefault => 1000;
        public static TimeSpanSeconds MaxEventLoadPeriodSecDefault => new TimeSpanSeconds(0);
        public static bool FillEventHolesDefault => true;
        public static int MaxDbEntitiesToDeleteWithDataDefault => 250;

        #endregion

        #region Retention

        /// <summary>
        /// All three retention intervals default to zero seconds, each as its own TimeSpanSeconds
        /// built on every read.
        /// </summary>
        public static TimeSpanSeconds RetentionIntervalSecDefault => new TimeSpanSeconds(0);
        public static TimeSpanSeconds PerfRetentionIntervalSecDefault => new TimeSpanSeconds(0);
        public static TimeSpanSeconds EventsRetentionIntervalSecDefault => new TimeSpanSeconds(0);

        #endregion

        #region SSH client defaults

        public static int SshClientLogLevelDefault => -1;

        #endregion

        #region Agent Load Manager legacy settings

        public static string AlmExcludedIpsDefault => "";

        #endregion

        /// <summary>
        /// The three numbers sit in one comma-separated string rather than in an array, so any
        /// reader of this default has to split it.
        /// </summary>
        public static string ALMEndpointsCheckOrderDefault => "0,23,2";
        public static int ALMEndpointsCheckNumRetriesDefault => 1;
        /// <summary>
        /// 420 / 60 = 7, which matches the hours in the existing note if the value is in minutes.
        /// </summary>
        public static int DefaultLoganScheduleDefault => 420; // 7 hours
        public static int LoganUpdateScheduleDefault => -1; // Not defined. Set based on DefaultLoganScheduleDefault.

        #region Updater

        public static string OneAgentUpdateServerDefault => "https://updates.vendor.example";
        public static bool VIDAutoUpdateDefault => true;
        public static TimeSpanHours VidExtraScheduleIntervalDefault => new TimeSpanHours(0);
        public static bool DeployAgentWhenServerAddedDefault => true;

        #endregion

        #region Licensing

        public static bool AllowLicenseVbrRestrictionsDefault => true;
        /// <summary>
        /// The weight, update and report URL defaults are three separate literals with the same
        /// text, so changing one leaves the other two as they are.
        /// </summary>
        public static string LicenseWeightURLDefault => "https://updates.vendor.example";
        public static string LicenseUpdateURLDefault => "https://updates.vendor.example";
        public static string LicenseDataDefault => "";
        public static bool SaveUpdatedLicenseToFileDefault => true;
        public static int DayOfStartAutoSendLURDefault => 3; // Friday. If the License file has expired, states to try to download new License file since this day.
        public static int NumberDaysTryingSendLURDefault => 4; // Monday. If the License file has expired, states to try to download new License file since DayOfStartAutoSendLUR during next day.
        public static int DayOfStartRemindSendLURDefault => 1; // Wednesday. If can't send License Usage Report, states to remind about it since this day.
        public static int RemindSendLURIntervalInHoursDefault => 24; // Every day. If can't send License Usage Report, states to remind about it each it interval.
        public static int NumberDaysRemindSendLURDefault => 4; // Wednesday, Thursday, Friday, Sunday. If can't send License Usage Report, states to remind about it since DayOfStartRemindSendLUR during NumberDaysRemindSendLUR days.
        public static string LicenseReportURLDefault => "https://updates.vendor.example";
        public static bool EnableAutoUpdateAndReportUsageDefault => false;
        public static bool EnableSendingTelemetryDataDefault => false;
        public static bool LicenseExcludeEmptyHostsDefault => false;
        public static bool TenantAccessCheckSkipInaccessibleVCentersDefault => true;
        public static bool AllowConcurrentPerfRetentionAndUpdateDefault => false;
        /// <summary>
        /// The doubled backslashes are C# escapes in a regular string literal, so the value holds
        /// single backslashes.
        /// </summary>
        public static string VDROLicensePathDefault => "SOFTWARE\\Cyleno\\Availability Orchestrator\\License";

        #endregion

        public static TimeSpanMilliseconds DebugManualNetGcIntervalMsDefault => new TimeSpanMilliseconds(0); // Disabled by default.
        public static bool UseCacheForGetMetricsDefault => true;
        public static bool IgnoreDeletedEntitiesDefault => false;
        public static bool ForceResolveDNSDefault => false;
        public static bool DisableShrinkDefault => false;
        public static bool StartProfilingDefault => false;
        /// <summary>
        /// The average threshold is 10 ms, the single-call threshold 100 ms and the total 10,000
        /// ms: each step up is ten, then a hundred, times the one before.
        /// </summary>
        public static TimeSpanMilliseconds ProfilingMaxAverageTimeMsDefault => new TimeSpanMilliseconds(10);
        public static TimeSpanMilliseconds ProfilingMaxTimeMsDefault => new TimeSpanMilliseconds(100);
        public static TimeSpanMilliseconds ProfilingMaxTotalTimeMsDefault => new TimeSpanMilliseconds(10000);
        public static bool ExclusiveHostRemovalDefault => false;
        public static int AdminSessionTimeoutDefault => 0;
        public static int UserSessionTimeoutDefault => 0;
        public static int ConcurrentSessionsPerUserDefault => 0;
        public static bool UserLastLogonTrackingDefault => false;
        public static string ServiceNowTestTicketSubjectDefault => "Test ticket";
        public static string ServiceNowTestTicketResolveDescriptionDefault => "Resolved";
        public static string ServiceNowTestTicketCauseDefault => "Cyleno ONE ServiceNow integration testing";
        /// <summary>
        /// {DefaultText}, and the {InstanceHost} and {IncidentId} placeholders on the next line,
        /// are ordinary text because these strings lack the $ prefix. They stay literal until some
        /// other code substitutes them.
        /// </summary>
        public static string ServiceNowTestTicketKnowledgeDefault => "{DefaultText}";
        public static string ServiceNowTestTicketLinkTemplateDefault => "{InstanceHost}/now/sow/record/incident/{IncidentId}";
        public static bool CheckServiceNowCertificateRevocationDefault => true;
        /// <summary>
        /// These two are public despite the Legacy_ prefix, unlike the private Legacy_ defaults
        /// elsewhere in this class.
        /// </summary>
        public static int Legacy_ServiceNowUrgencyDefault => 0;
        public static int Legacy_ServiceNowImpactDefault => 0;
        public static string ServiceNowIncidentDisplayNameTemplateDefault => "";
        public static int SyslogOutgoingQueueSizeDefault => 200000;
        /// <summary>
        /// Stores X509RevocationMode.Online as its underlying int, so it fits an int setting.
        /// Comparing it with the enum needs a cast back.
        /// </summary>
        public static int SyslogSslRevocationModeDefault => (int)System.Security.Cryptography.X509Certificates.X509RevocationMode.Online;
        public static bool CheckSyslogCertificateRevocationDefault => true;
        public static int TokenLifetimeHoursDefault => 24;
        public static string RemoteShareDirectoryDefault => "MelneRioAgent";
        public static string RemoteDeploymentShareDirectoryDefault => "MelneRioDeploymentService";
        /// <summary>
        /// If each poll waits the full interval, a 10-minute timeout allows 600 / 10 = 60 polls.
        /// </summary>
        public static int AgentConnectionPollingIntervalSecDefault => 10;
        public static int AgentConnectionPollingTimeoutMinDefault => 10;
        public static int AgentUpdateRequiredCheckIntervalMinDefault => 60;
        public static int CylenoUpdaterSessionPollingIntervalSecDefault => 10;
        public static string SendTelemetryUrlDefault => "https://updates.vendor.example/api/v1/vmc-logs";
        public static string PatchSqlFileNameDefault => "Patch.sql";

        #region Legacy settings

        #region Legacy databse defaults

        /// <summary>
        /// A private zero-second literal with the doubled Legacy prefix.
        /// </summary>
        private static TimeSpanSeconds LegacyLegacy_DatabaseConnectionTimeoutDefault => new TimeSpanSeconds(0);

        #endregion

        /// <summary>
        /// Returns LegacyLegacy_DatabaseConnectionTimeout, named without the Default suffix, on
        /// each read. The three after it are literals: 0 seconds, 3 retries and a 1-second delay.
        /// </summary>
        private static TimeSpanSeconds Legacy_DatabaseConnectionTimeoutDefault => LegacyLegacy_DatabaseConnectionTimeout;
        private static TimeSpanSeconds Legacy_DatabaseCommandTimeoutDefault => new TimeSpanSeconds(0);
        private static int Legacy_DatabaseCommandRetryCountDefault => 3;
        private static TimeSpanSeconds Legacy_DatabaseCommandRetryDelayDefault => new TimeSpanSeconds(1);

        #endregion

        #endregion

        /// <summary>
        /// No stored default exists; the Hyper-V provider (060) waits a minute for SCVMM's Get-SCVMMServer, and the
        /// advanced scalability mode reads guest disks again after four hours (the typical mode after one).
        /// </summary>
        public static TimeSpanMilliseconds HypervScvmmGetVMMServerTimeoutMsDefault => new TimeSpanMilliseconds(60000);
        public static TimeSpanSeconds VmGuestUpdateIntervalAdvancedSecDefault => new TimeSpanSeconds(14400);
        /// <summary>
        /// No stored default exists; the clock of a vCenter may differ by ten minutes, the vSphere provider's (062) own
        /// default.
        /// </summary>
        public static TimeSpanSeconds MaxTimeDiffDefault => new TimeSpanSeconds(600);
    }
}
