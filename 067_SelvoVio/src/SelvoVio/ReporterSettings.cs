/*
 * Exposes the reporter service's settings as static properties over the Legacy handle, so every
 * read goes through that handle's cache. A value is fetched from the registry on first read and
 * reused until the handle's cache is cleared. Each getter passes its own name, through
 * CallerMemberName, as the value name and a private Default property as the fallback, which is
 * returned when a value is missing or of the wrong form. The setters go through NativeMethods.Set,
 * which updates the registry where there is one and the cache in every case, so later reads see
 * the new value at once. Time spans use unit-typed wrappers, so each stored number is a count in
 * that unit.
 */
using System;

namespace SelvoVio
{
    /// <summary>
    /// Settings of the reporter service, kept under the reporter's own key (SOFTWARE\Cyleno\Reporter
    /// Enterprise, the key CommonSettings reads as its legacy place). Each value is read through
    /// NativeMethods.Get under the property's name and falls back to its default.
    /// </summary>
    public class ReporterSettings
    {
        /// <summary>
        /// Every property of this class reads and writes this one handle, so clearing its cache
        /// makes all of them read the registry again.
        /// </summary>
        internal static NativeMethods.SettingsHandle get_handle() => NativeMethods.Legacy;

        /// <summary>
        /// The helper programs are started from the service's folder; on Windows they are .exe files.
        /// </summary>
        private static readonly string ExeSuffix = NativeMethods.IsWindows ? ".exe" : "";

        /// <summary>
        /// All members are static; the protected constructor allows only derived classes to create
        /// instances.
        /// </summary>
        protected ReporterSettings()
        {
        }

        #region Log

        /// <summary>
        /// The value is converted with Convert.ToInt64, so an unparsable string falls back to 10 *
        /// 1024 * 1024 = 10485760 bytes.
        /// </summary>
        public static long LogFileSizeLimitBytes => NativeMethods.Get(get_handle(), LogFileSizeLimitBytesDefault);
        public static int LogFilesCountLimit => NativeMethods.Get(get_handle(), LogFilesCountLimitDefault);
        public static int LogArchivesCountLimit => NativeMethods.Get(get_handle(), LogArchivesCountLimitDefault);

        #endregion

        #region Database

        /// <summary>
        /// A stored 600 becomes TimeSpanSeconds(600). The count goes through Convert.ToInt32, so a
        /// number above int.MaxValue overflows and the 18000-second default is returned.
        /// </summary>
        public static TimeSpanSeconds SqlCommandTimeout => NativeMethods.Get(get_handle(), SqlCommandTimeoutDefault);
        public static int SqlConnectionTimeout => NativeMethods.Get(get_handle(), SqlConnectionTimeoutDefault);
        public static int SqlMaxPoolSize => NativeMethods.Get(get_handle(), SqlMaxPoolSizeDefault);
        public static int SqlMaxConcurrency => NativeMethods.Get(get_handle(), SqlMaxConcurrencyDefault);
        public static int MaxSqlRetryOnFailureCount => NativeMethods.Get(get_handle(), MaxSqlRetryOnFailureCountDefault);
        /// <summary>
        /// Read together with MaxSqlRetryOnFailureCount: by default 3 retries with a 30-second
        /// delay setting.
        /// </summary>
        public static TimeSpanSeconds MaxSqlRetryOnFailureDelay => NativeMethods.Get(get_handle(), MaxSqlRetryOnFailureDelayDefault);

        #endregion

        #region Web API, gRPC and authentication

        public static string LocalMachineName => NativeMethods.Get(get_handle(), LocalMachineNameDefault);
        public static int WebApiHttpsPort => NativeMethods.Get(get_handle(), WebApiHttpsPortDefault);
        public static int HTTPPort => NativeMethods.Get(get_handle(), HTTPPortDefault);
        public static bool EnableHttp => NativeMethods.Get(get_handle(), EnableHttpDefault);
        /// <summary>
        /// The default ports 1239, 1240 and 1241 are three consecutive numbers, one each for HTTPS,
        /// HTTP and gRPC.
        /// </summary>
        public static int GrpcPort => NativeMethods.Get(get_handle(), GrpcPortDefault);
        public static TimeSpanSeconds WebApiTimeout => NativeMethods.Get(get_handle(), WebApiTimeoutDefault);
        public static int MaxAccepts => NativeMethods.Get(get_handle(), MaxAcceptsDefault);
        public static int MaxConnections => NativeMethods.Get(get_handle(), MaxConnectionsDefault);
        public static int RequestQueueLimit => NativeMethods.Get(get_handle(), RequestQueueLimitDefault);
        public static int MaxUploadFileSizeBytes => NativeMethods.Get(get_handle(), MaxUploadFileSizeBytesDefault);
        public static TimeSpanSeconds ServiceUnavailableRetryAfter => NativeMethods.Get(get_handle(), ServiceUnavailableRetryAfterDefault);
        public static bool EnableCors => NativeMethods.Get(get_handle(), EnableCorsDefault);
        /// <summary>
        /// A stored multi-string comes back as the cached array itself, so every reader gets the
        /// same instance. A single string value becomes a one-element array.
        /// </summary>
        public static string[] CorsOrigins => NativeMethods.Get(get_handle(), CorsOriginsDefault);
        public static bool EnableSwaggerOauth => NativeMethods.Get(get_handle(), EnableSwaggerOauthDefault);
        public static bool EnablePasswordLogin => NativeMethods.Get(get_handle(), EnablePasswordLoginDefault);
        public static bool EnableWinLogin => NativeMethods.Get(get_handle(), EnableWinLoginDefault);
        public static bool EnableCertLogin => NativeMethods.Get(get_handle(), EnableCertLoginDefault);
        public static bool EnableNtlm => NativeMethods.Get(get_handle(), EnableNtlmDefault);
        public static bool EnableNegotiate => NativeMethods.Get(get_handle(), EnableNegotiateDefault);
        /// <summary>
        /// Setting null deletes the registry value and caches null under the name, so the next read
        /// returns the default.
        /// </summary>
        public static string ReportViewerUri
        {
            get => NativeMethods.Get(get_handle(), ReportViewerUriDefault);
            set => NativeMethods.Set(get_handle(), value);
        }

        public static string CommunicationCertificate
        {
            get => NativeMethods.Get(get_handle(), CommunicationCertificateDefault);
            set => NativeMethods.Set(get_handle(), value);
        }

        /// <summary>
        /// An array is passed to the registry as it is and read back as an array by Get.
        /// </summary>
        public static string[] WebGrpcClientCertificatePem
        {
            get => NativeMethods.Get(get_handle(), WebGrpcClientCertificatePemDefault);
            set => NativeMethods.Set(get_handle(), value);
        }

        #endregion

        #region User sessions and UI

        /// <summary>
        /// Stored as a plain int number of minutes, not as a TimeSpanMinutes, so callers convert it
        /// themselves.
        /// </summary>
        public static int UiSessionTimeoutMinutes
        {
            get => NativeMethods.Get(get_handle(), UiSessionTimeoutMinutesDefault);
            set => NativeMethods.Set(get_handle(), value);
        }

        public static int UiAdminSessionTimeoutMinutes
        {
            get => NativeMethods.Get(get_handle(), UiAdminSessionTimeoutMinutesDefault);
            set => NativeMethods.Set(get_handle(), value);
        }

        public static int MaximumConcurrentSessionsPerUser
        {
            get => NativeMethods.Get(get_handle(), MaximumConcurrentSessionsPerUserDefault);
            set => NativeMethods.Set(get_handle(), value);
        }

        /// <summary>
        /// Stored as 1 or 0, but any nonzero number reads as true; for example, a stored 5 gives
        /// true.
        /// </summary>
        public static bool UserLastLogonTracking
        {
            get => NativeMethods.Get(get_handle(), UserLastLogonTrackingDefault);
            set => NativeMethods.Set(get_handle(), value);
        }

        public static int MaximumReportBuilderReports => NativeMethods.Get(get_handle(), MaximumReportBuilderReportsDefault);
        public static int MaximumCustomReportProperties => NativeMethods.Get(get_handle(), MaximumCustomReportPropertiesDefault);
        public static string DefaultDashboardImage => NativeMethods.Get(get_handle(), DefaultDashboardImageDefault);

        #endregion

        #region Jobs

        /// <summary>
        /// 12 * 60 = 720 minutes, that is 12 hours, when unset.
        /// </summary>
        public static TimeSpanMinutes JobTimeoutMinutes => NativeMethods.Get(get_handle(), JobTimeoutMinutesDefault);

        /// <summary>
        /// The setter stores the wrapper's Count, here a number of minutes, in the form the getter
        /// reads back.
        /// </summary>
        public static TimeSpanMinutes JobServerTimeoutMinutes
        {
            get => NativeMethods.Get(get_handle(), JobServerTimeoutMinutesDefault);
            set => NativeMethods.Set(get_handle(), value);
        }

        public static TimeSpanMinutes JobAggregateTimeoutMinutes
        {
            get => NativeMethods.Get(get_handle(), JobAggregateTimeoutMinutesDefault);
            set => NativeMethods.Set(get_handle(), value);
        }

        public static TimeSpanMinutes JobReportTimeoutMinutes => NativeMethods.Get(get_handle(), JobReportTimeoutMinutesDefault);
        public static TimeSpanMinutes JobFolderTimeoutMinutes => NativeMethods.Get(get_handle(), JobFolderTimeoutMinutesDefault);
        public static TimeSpanMinutes JobDashboardTimeoutMinutes => NativeMethods.Get(get_handle(), JobDashboardTimeoutMinutesDefault);
        public static TimeSpanMinutes JobDppoRefreshDataTimeoutMinutes => NativeMethods.Get(get_handle(), JobDppoRefreshDataTimeoutMinutesDefault);
        public static string JobDppoRefreshDataSchedule => NativeMethods.Get(get_handle(), JobDppoRefreshDataScheduleDefault);
        /// <summary>
        /// Defaults to 10 seconds between progress writes.
        /// </summary>
        public static TimeSpanSeconds JobSyncProgressDbPeriodSeconds => NativeMethods.Get(get_handle(), JobSyncProgressDbPeriodSecondsDefault);
        public static int JobDataAdmDeletionBatch => NativeMethods.Get(get_handle(), JobDataAdmDeletionBatchDefault);
        public static int JobDataAdmProcedureBatch => NativeMethods.Get(get_handle(), JobDataAdmProcedureBatchDefault);
        /// <summary>
        /// Defaults to 20 minutes.
        /// </summary>
        public static TimeSpanMinutes WaitForMonitorTimeout => NativeMethods.Get(get_handle(), WaitForMonitorTimeoutDefault);
        public static bool CheckSsrsDbConnection => NativeMethods.Get(get_handle(), CheckSsrsDbConnectionDefault);
        /// <summary>
        /// Like ReportingPath, the default is a bare file name with ExeSuffix appended. ExeSuffix
        /// is computed once when the type is initialised, so one setting name serves both
        /// platforms.
        /// </summary>
        public static string ReportingPath => NativeMethods.Get(get_handle(), ReportingPathDefault);
        public static string RetrieverPath => NativeMethods.Get(get_handle(), RetrieverPathDefault);

        #endregion

        #region Capture

        public static string CapturerPath => NativeMethods.Get(get_handle(), CapturerPathDefault);
        public static bool CapturerUseProxy => NativeMethods.Get(get_handle(), CapturerUseProxyDefault);
        public static TimeSpanSeconds DashboardCaptureTimeoutSeconds => NativeMethods.Get(get_handle(), DashboardCaptureTimeoutSecondsDefault);
        public static TimeSpanSeconds ChartCaptureTimeoutSeconds => NativeMethods.Get(get_handle(), ChartCaptureTimeoutSecondsDefault);
        /// <summary>
        /// Width in pixels; the default is 1320.
        /// </summary>
        public static int ScheduleDashboardWidth => NativeMethods.Get(get_handle(), ScheduleDashboardWidthDefault);

        #endregion

        #region Caches

        public static TimeSpanSeconds DataSourceCacheTimeoutSec => NativeMethods.Get(get_handle(), DataSourceCacheTimeoutSecDefault);
        public static TimeSpanSeconds DataSetCacheTimeoutSec => NativeMethods.Get(get_handle(), DataSetCacheTimeoutSecDefault);
        public static TimeSpanSeconds CacheReportProcessingConfigurationTimeoutSec => NativeMethods.Get(get_handle(), CacheReportProcessingConfigurationTimeoutSecDefault);
        public static int ParametersCacheSizeLimit => NativeMethods.Get(get_handle(), ParametersCacheSizeLimitDefault);
        /// <summary>
        /// Hours as a count, giving 24 hours absolute and 1 hour sliding when unset.
        /// </summary>
        public static TimeSpanHours ParametersCacheAbsoluteExpirationHours => NativeMethods.Get(get_handle(), ParametersCacheAbsoluteExpirationHoursDefault);
        public static TimeSpanHours ParametersCacheSlidingExpirationHours => NativeMethods.Get(get_handle(), ParametersCacheSlidingExpirationHoursDefault);
        public static int ParallelDataSetDbRequestsCount => NativeMethods.Get(get_handle(), ParallelDataSetDbRequestsCountDefault);
        /// <summary>
        /// Minutes as a count: a 20-minute lifetime, a 1440-minute (24-hour) absolute lifetime and
        /// a 5-minute cleanup delay by default.
        /// </summary>
        public static TimeSpanMinutes DynamicTableContextLifetime => NativeMethods.Get(get_handle(), DynamicTableContextLifetimeDefault);
        public static TimeSpanMinutes DynamicTableContextAbsoluteLifetime => NativeMethods.Get(get_handle(), DynamicTableContextAbsoluteLifetimeDefault);
        public static TimeSpanMinutes DynamicTableContextCleanupDelay => NativeMethods.Get(get_handle(), DynamicTableContextCleanupDelayDefault);
        public static int DynamicTableContextResourcesLimit => NativeMethods.Get(get_handle(), DynamicTableContextResourcesLimitDefault);

        #endregion

        #region Defaults

        /// <summary>
        /// The log limits are those of the structured log's rolling file: 10 MiB, 10 files, 10
        /// archives.
        /// </summary>
        private static long LogFileSizeLimitBytesDefault => 10 * 1024 * 1024;
        /// <summary>
        /// Each Default property is an expression, so a new value or array is built on every read
        /// that falls back to it.
        /// </summary>
        private static int LogFilesCountLimitDefault => 10;
        private static int LogArchivesCountLimitDefault => 10;

        /// <summary>
        /// 18000 seconds (5 hours), as the reporter's registry command timeout. Zero or negative
        /// connection timeout, pool size and concurrency mean "not set" to the callers.
        /// </summary>
        private static TimeSpanSeconds SqlCommandTimeoutDefault => new TimeSpanSeconds(18000);
        /// <summary>
        /// Zero here only marks the value as unset; the meaning of unset is left to the callers.
        /// </summary>
        private static int SqlConnectionTimeoutDefault => 0;
        private static int SqlMaxPoolSizeDefault => 0;
        private static int SqlMaxConcurrencyDefault => 0;
        /// <summary>
        /// Three retries at most, each after the 30-second delay below.
        /// </summary>
        private static int MaxSqlRetryOnFailureCountDefault => 3;
        private static TimeSpanSeconds MaxSqlRetryOnFailureDelayDefault => new TimeSpanSeconds(30);

        /// <summary>
        /// An empty machine name makes the callers resolve the local host name.
        /// </summary>
        private static string LocalMachineNameDefault => "";
        /// <summary>
        /// ReportViewerUriDefault repeats 1239 as a literal, so changing WebApiHttpsPort does not
        /// change the default viewer address.
        /// </summary>
        private static int WebApiHttpsPortDefault => 1239;
        private static int HTTPPortDefault => 1240;
        private static bool EnableHttpDefault => false;
        private static int GrpcPortDefault => 1241;
        /// <summary>
        /// 120 seconds, the HTTP.sys default of the four timeouts it sets; zero accepts, connections
        /// and queue limit keep the HTTP.sys defaults; 30000000 bytes is HTTP.sys's own request body
        /// limit.
        /// </summary>
        private static TimeSpanSeconds WebApiTimeoutDefault => new TimeSpanSeconds(120);
        private static int MaxAcceptsDefault => 0;
        private static int MaxConnectionsDefault => 0;
        private static int RequestQueueLimitDefault => 0;
        /// <summary>
        /// 30000000 bytes, about 28.6 MiB, which fits in an int.
        /// </summary>
        private static int MaxUploadFileSizeBytesDefault => 30000000;
        private static TimeSpanSeconds ServiceUnavailableRetryAfterDefault => new TimeSpanSeconds(30);
        private static bool EnableCorsDefault => false;
        /// <summary>
        /// A new empty array on each fallback, so CORS has no origins unless some are stored.
        /// </summary>
        private static string[] CorsOriginsDefault => new string[0];
        private static bool EnableSwaggerOauthDefault => false;
        /// <summary>
        /// Password, Windows, NTLM and Negotiate sign-in are on by default; certificate login and
        /// Swagger OAuth are off.
        /// </summary>
        private static bool EnablePasswordLoginDefault => true;
        private static bool EnableWinLoginDefault => true;
        private static bool EnableCertLoginDefault => false;
        private static bool EnableNtlmDefault => true;
        private static bool EnableNegotiateDefault => true;
        /// <summary>
        /// Callers replace "localhost" with the machine name when they build links.
        /// </summary>
        private static string ReportViewerUriDefault => "https://localhost:1239/";
        /// <summary>
        /// An empty certificate setting until one is stored.
        /// </summary>
        private static string CommunicationCertificateDefault => "";
        private static string[] WebGrpcClientCertificatePemDefault => new string[0];

        /// <summary>
        /// Zero session timeouts and session count mean no limit; logon tracking is off, as in the
        /// monitor's settings.
        /// </summary>
        private static int UiSessionTimeoutMinutesDefault => 0;
        private static int UiAdminSessionTimeoutMinutesDefault => 0;
        private static int MaximumConcurrentSessionsPerUserDefault => 0;
        private static bool UserLastLogonTrackingDefault => false;
        /// <summary>
        /// The defaults allow up to 100 report-builder reports and 50 custom report properties.
        /// </summary>
        private static int MaximumReportBuilderReportsDefault => 100;
        private static int MaximumCustomReportPropertiesDefault => 50;
        private static string DefaultDashboardImageDefault => "";

        /// <summary>
        /// A zero server or aggregate timeout makes the jobs derive it from the scalability mode. An
        /// empty refresh schedule leaves the refresh task unscheduled.
        /// </summary>
        private static TimeSpanMinutes JobTimeoutMinutesDefault => new TimeSpanMinutes(12 * 60);
        /// <summary>
        /// Zero is stored as a real count of 0 minutes, which callers treat as unset.
        /// </summary>
        private static TimeSpanMinutes JobServerTimeoutMinutesDefault => new TimeSpanMinutes(0);
        private static TimeSpanMinutes JobAggregateTimeoutMinutesDefault => new TimeSpanMinutes(0);
        private static TimeSpanMinutes JobReportTimeoutMinutesDefault => new TimeSpanMinutes(3 * 60);
        private static TimeSpanMinutes JobFolderTimeoutMinutesDefault => new TimeSpanMinutes(3 * 60);
        private static TimeSpanMinutes JobDashboardTimeoutMinutesDefault => new TimeSpanMinutes(3 * 60);
        private static TimeSpanMinutes JobDppoRefreshDataTimeoutMinutesDefault => new TimeSpanMinutes(60);
        /// <summary>
        /// An empty string, the value that leaves the refresh unscheduled.
        /// </summary>
        private static string JobDppoRefreshDataScheduleDefault => "";
        private static TimeSpanSeconds JobSyncProgressDbPeriodSecondsDefault => new TimeSpanSeconds(10);
        /// <summary>
        /// The two batch sizes default to 10000 rows for deletion and 1000 for procedures.
        /// </summary>
        private static int JobDataAdmDeletionBatchDefault => 10000;
        private static int JobDataAdmProcedureBatchDefault => 1000;
        private static TimeSpanMinutes WaitForMonitorTimeoutDefault => new TimeSpanMinutes(20);
        private static bool CheckSsrsDbConnectionDefault => true;
        private static string ReportingPathDefault => "Cyleno.Reporter.Reporting" + ExeSuffix;
        private static string RetrieverPathDefault => "Cyleno.Retriever" + ExeSuffix;

        /// <summary>
        /// Dashboards get 3 hours (10800 seconds) to capture, at the minimum width of 1320 px.
        /// </summary>
        private static string CapturerPathDefault => "Cyleno.Capture" + ExeSuffix;
        /// <summary>
        /// The capturer does not use a proxy unless one is set.
        /// </summary>
        private static bool CapturerUseProxyDefault => false;
        private static TimeSpanSeconds DashboardCaptureTimeoutSecondsDefault => new TimeSpanSeconds(3 * 60 * 60);
        /// <summary>
        /// 10 * 60 = 600 seconds, ten minutes, for a chart capture.
        /// </summary>
        private static TimeSpanSeconds ChartCaptureTimeoutSecondsDefault => new TimeSpanSeconds(10 * 60);
        private static int ScheduleDashboardWidthDefault => 1320;

        /// <summary>
        /// A zero or negative cache timeout turns that cache off. 256 resources is the resource
        /// service's own limit.
        /// </summary>
        private static TimeSpanSeconds DataSourceCacheTimeoutSecDefault => new TimeSpanSeconds(300);
        /// <summary>
        /// All three caches keep entries 300 seconds (five minutes) by default.
        /// </summary>
        private static TimeSpanSeconds DataSetCacheTimeoutSecDefault => new TimeSpanSeconds(300);
        private static TimeSpanSeconds CacheReportProcessingConfigurationTimeoutSecDefault => new TimeSpanSeconds(300);
        /// <summary>
        /// At most 1000 parameter entries by default.
        /// </summary>
        private static int ParametersCacheSizeLimitDefault => 1000;
        private static TimeSpanHours ParametersCacheAbsoluteExpirationHoursDefault => new TimeSpanHours(24);
        private static TimeSpanHours ParametersCacheSlidingExpirationHoursDefault => new TimeSpanHours(1);
        /// <summary>
        /// Four data-set database requests may run in parallel by default.
        /// </summary>
        private static int ParallelDataSetDbRequestsCountDefault => 4;
        private static TimeSpanMinutes DynamicTableContextLifetimeDefault => new TimeSpanMinutes(20);
        private static TimeSpanMinutes DynamicTableContextAbsoluteLifetimeDefault => new TimeSpanMinutes(24 * 60);
        private static TimeSpanMinutes DynamicTableContextCleanupDelayDefault => new TimeSpanMinutes(5);
        /// <summary>
        /// The default limit of 256 resources.
        /// </summary>
        private static int DynamicTableContextResourcesLimitDefault => 256;

        #endregion
    }
}
