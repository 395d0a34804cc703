/*
 * Exposes a Windows registry–backed configuration as static typed properties, each of which calls
 * WinRegistryHelper on every access, so nothing is cached and a value changed outside the process
 * shows up on the next read. Most getters read a named value under one service key, held in the
 * private serviceRegPath field, and pass a fallback constant with it; a few read the monitor
 * subkey or the MelneRioRegPath key instead. Time-span setters round to whole seconds and then
 * reject, or replace, values outside 0 to MAX_SECONDS before writing. Several integer getters
 * raise what they read to a minimum. Two timeout getters swap in a value from
 * AdvancedScalabilitySettings when the stored value equals its default. ServiceRegPath can be
 * reassigned at run time, and every later read or write then uses the new key.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace Utilities
{
    /// <summary>
    /// Holds no state besides serviceRegPath; every other member is a constant, a value name, a
    /// fallback or a pass-through to WinRegistryHelper.
    /// </summary>
    public static class ReporterRegistrySettings
    {
        /// <summary>
        /// Must stay above the serviceRegPath declaration: static field initializers run in textual
        /// order, and if serviceRegPath were initialised first this field would still be null, so
        /// the concatenation would yield only the helper's base path with no service subkey.
        /// </summary>
        private static readonly string RE_SERVICE_REG_PATH = "Reporter Enterprise";

        /// <summary>
        /// Upper bound checked by the time-span setters after they round to whole seconds; the test
        /// is strictly greater-than, so exactly 86400 is accepted and 86401 throws.
        /// </summary>
        public const int MAX_SECONDS = 86400;         // One day in seconds

        // Default values for Base Arguments
        public const int DEFAULT_STOP_THREAD_TIMEOUT = 30;         // 30 seconds
        public const int DEFAULT_DASCHBOARD_CONNECTION_TIMEOUT = 20;         // 20 seconds
        /// <summary>
        /// Also the floor for FileSearchTimeout: its getter raises smaller stored values to 600 and
        /// its setter rejects them. A stored value has to equal this constant before
        /// AdvancedScalabilitySettings can replace it.
        /// </summary>
        public const int DEFAULT_FILESEARCH_TIMEOUT = 600;       // 600 seconds
        public const int DEFAULT_WAITING_BUSINESSVIEW_TIMEOUT = 3600; // 3600 sec
        public const int DEFAULT_CONNECTION_ATTEMPTS_INTERVAL_SECONDS = 60;        // 60 seconds
        public const int DEFAULT_STAND_BY_INTERVAL = 10;        // 10 seconds
        public const int DEFAULT_SERVICE_LIFE_INTERVAL = 60;        // 60 seconds
        public const int DEFAULT_SCHEDULING_INTERVAL = 5;         // 5 seconds
        /// <summary>
        /// Five hours, which is below MAX_SECONDS, so the SQLCommandTimeout setter accepts a span
        /// equal to this default.
        /// </summary>
        public const int DEFAULT_SQL_COMMAND_TIMEOUT = 18000;     // 18000 seconds
        public const int DEFAULT_VIMSERVICE_CONNECT_TIMEOUT = 1200;      // 1200 Seconds, 20 min
        /// <summary>
        /// With a zero fallback, VIReconnectTimeout returns TimeSpan.Zero when nothing is stored.
        /// </summary>
        public const int DEFAULT_VIRECONNECT_TIMEOUT = 0;       // 0 seconds
        public const int DEFAULT_MONTH_PERFORMANCE_INTERVAL_SEC = 900;    // 15 mins
        public const int DEFAULT_YEAR_PERFORMANCE_INTERVAL_SEC = 7200;    // 2 hour
        /// <summary>
        /// Serves both as the fallback and as the replacement for any stored value of zero or less
        /// in DatastoresCountByTime.
        /// </summary>
        private static readonly int DEFAULT_DATASTORE_COUNT = 10;
        public static readonly int DEFAULT_12_MONTHS = 12;
        public static readonly int DEFAULT_MONITOR_EVENTS_PER_QUERY = 1000;
        /// <summary>
        /// Fallback for ExecuteRsCacheProcedures when its value is absent.
        /// </summary>
        public const bool DEFAULT_EXECUTE_RS_CACHE_PROCEDURES = true;
        /// <summary>
        /// Appended to the helper's base path by Monitor_Service_RegPath; the backslash makes it
        /// address a key nested one level below its first segment.
        /// </summary>
        private const string Monitor_Service_SubKey = @"Cyleno ONE Monitor\Service";
        public const string MelneRioSubKey = @"Cyleno ONE";
        public const string DASHBOARD_CAPTURE_TIMEOUT = "DashboardCaptureTimeout";
        /// <summary>
        /// Evaluates to 10800 seconds, three hours, which is under MAX_SECONDS, so the
        /// DashboardCaptureTimeout setter accepts it. The getter compares a stored value with this
        /// exact number to decide whether AdvancedScalabilitySettings may replace it.
        /// </summary>
        public const int DEFAULT_DASHBOARD_CAPTURE_TIMEOUT_SEC = 3 * 60 * 60;
        public const string SCHEDULE_DASHBOARD_WIDTH = "ScheduleDashboardWidth";
        /// <summary>
        /// Default and minimum are equal, so a missing value and a clamped low value both come back
        /// as 1320.
        /// </summary>
        public const int MIN_SCHEDULE_DASHBOARD_WIDTH = 1320;
        public const int DEFAULT_SCHEDULE_DASHBOARD_WIDTH = 1320;
        public const string COUNT_OF_HOSTS_TO_SAVE = "CountOfHostsToSave";
        /// <summary>
        /// Default equals MIN_COUNT_OF_HOSTS_TO_SAVE, so the getter returns 1 whether the value is
        /// missing or stored as zero or negative.
        /// </summary>
        public const int DEFAULT_COUNT_OF_HOSTS_TO_SAVE = 1;
        public const int MIN_COUNT_OF_HOSTS_TO_SAVE = 1;
        public const string SAVE_ENTITIES_SCOPE = "SaveEntitiesScope";
        public const int DEFAULT_SAVE_ENTITIES_SCOPE = 1;
        public const string TAGS_COLLECTING_METHOD = "TagsCollectingMethod";
        /// <summary>
        /// Zero maps to the first enum member, InventoryService, through the casts in
        /// TagsCollectingMethod and TagsCollectingMethod65.
        /// </summary>
        public const int DEFAULT_TAGS_COLLECTING_METHOD = 0;
        public const string TAGS_COLLECTING_METHOD65 = "TagsCollectingMethod65";
        /// <summary>
        /// Members take 0 and 1 in declaration order. Both tag getters cast the stored integer
        /// straight to this enum, so reordering the members changes what a stored number selects. A
        /// stored 2 or higher comes back as an unnamed enum value, because the cast does no range
        /// check.
        /// </summary>
        public enum TAGS_COLLECTING_METHOD_ENUM { InventoryService, PowerCLI };
        /// <summary>
        /// A TimeSpan cannot be const, and this field is not readonly, so STSServiceSendTimeout
        /// recomputes its fallback from whatever the field holds at each read; one minute gives 60
        /// seconds.
        /// </summary>
        public static TimeSpan DEFAULT_STS_SERVICE_SEND_TIMEOUT = TimeSpan.FromMinutes(1);
        public const string STS_SERVICE_SEND_TIMEOUT_SEC = "STSServiceSendTimeoutSec";
        public const string IGNORE_CYLENO_BACKUP_DATASTORES = "IgnoreCylenoBackupDatastores";
        public const bool DEFAULT_IGNORE_CYLENO_BACKUP_DATASTORES = true;
        public const string VM_FOLDER_NO_EXCLUDE_STATE = "VMFolderNoExcludeState";
        public const bool DEFAULT_VM_FOLDER_NO_EXCLUDE_STATE = false;
        public const string COLLECT_BY_CLUSTER = "CollectByCluster";
        public const bool DEFAULT_COLLECT_BY_CLUSTER = false;
        public const string DUMP_DATASET_ON_FAILURE = "DumpDataSetOnFailure";
        public const bool DEFAULT_DUMP_DATASET_ON_FAILURE = false;
        public const string FORCE_TAGS_VIA_vCloudSuiteSDK = "ForceTagsViaVCloudSuiteSDK";
        public const bool DEFAULT_FORCE_TAGS_VIA_vCloudSuiteSDK = false;
        public const string VCloudSuiteSDK_Tags_Collect_Retries = "VCloudSuiteSDKTagsCollectRetries";
        public const int DEFAULT_VCloudSuiteSDK_Tags_Collect_Retries = 5;
        public const string VCloudSuiteSDK_Tags_Collect_Retry_Delay = "VCloudSuiteSDKTagsCollectRetryDelay";
        /// <summary>
        /// Measured in milliseconds, unlike the second-based timeouts.
        /// VCloudSuiteSDKTagsCollectRetryDelay returns it as a raw int with no unit conversion.
        /// </summary>
        public const int DEFAULT_VCloudSuiteSDK_Tags_Collect_Retry_Delay = 1000; // ms
        public const string VCloudSuiteSDK_Max_Tags_Collect_Fails_InSeries = "VCloudSuiteSDKMaxTagsCollectFailsInSeries";
        public const int DEFAULT_VCloudSuiteSDK_Max_Tags_Collect_Fails_InSeries = 5;
        public const string Load_VApps_Via_Query_Records = "LoadVAppsViaQueryRecords";
        public const bool Default_Load_VApps_Via_Query_Records = true;
        public const string Wmi_Class_For_Domain_Retrieval = "WmiClassForDomainRetrieval";
        /// <summary>
        /// String fallback that WmiClassForDomainRetrieval returns when no class name is stored.
        /// </summary>
        public const string Default_Wmi_Class_For_Domain_Retrieval = "Win32_ComputerSystem";
        public const string Wmi_Cache = "WmiCache";
        public const bool Default_Wmi_Cache = true;
        public const string Wmi_Cache_Verify = "WmiCacheVerify"; // API verification as result of cache retrieval. To make sure that cache retrieval produces correct result.
        public const bool Default_Wmi_Cache_Verfiy = false;
        public const string Disable_Tags_For = "DisableTagsFor";
        /// <summary>
        /// Declared static readonly rather than const because String.Empty is a field, not a
        /// compile-time constant; DisableTagsFor returns it when nothing is stored.
        /// </summary>
        public static readonly string Default_Disable_Tags_For = String.Empty;
        public const string BV_Only = "BVOnly";
        public const bool Default_BV_Only = false;
        public const string Debug_BV_Tags = "DebugBVTags";
        public const bool Default_Debug_BV_Tags = false;
        public const string Use_Reporter_BV = "UseReporterBV";
        public const bool Default_Use_Reporter_BV = false;
        public const string Clear_Backup_Server_Tasks_Under_EM = "ClearBackupServerTasksUnderEM";
        public const bool Default_Clear_Backup_Server_Tasks_Under_EM = true;
        public const string Use_Enumerate_Deep_For_HV = "UseEnumerateDeepForHV";
        public const bool Default_Use_Enumerate_Deep_For_HV = false;
        public const string Check_Host_Profile_Compliance = "CheckHostProfileCompliance";
        public const bool Default_Check_Host_Profile_Compliance = false;
        // Power CLI
        public const string Monitor_MaxTimeDiff = "MaxTimeDiff"; // 'Monitor' to make it available to Monitor code as well
        /// <summary>
        /// Private and counted in seconds, 600 in all; Monitor_AllowedTimeDiffInSec returns it when
        /// MaxTimeDiff is absent under the monitor service key.
        /// </summary>
        const int Default_AllowedTimeDiffInSec = 10 * 60; // 10 minutes
        public const string Wait_For_Monitor_Timeout = "WaitForMonitorTimeout";
        /// <summary>
        /// Counted in minutes: WaitForMonitorTimeout converts with TimeSpan.FromMinutes, so 20
        /// yields a twenty-minute span, not twenty seconds.
        /// </summary>
        public const int Default_WaitForMonitorTimeoutMin = 20; // 20 minutes

		// Monitor
		public const string Monitor_Machine = "MonitorMachine";
        /// <summary>
        /// Fallback host name that MonitorMachine returns when no machine is stored.
        /// </summary>
        public static readonly string Default_Monitor_Machine = "localhost";

        public const string TagsProcessIntervalKey = "TagsProcessIntervalSec";
        public const int DefaultTagsProcessIntervalSec = 0; // process all tags related records ASAP
        public const string TAGS_JOB_FAIL = "TagsJobFail";
        /// <summary>
        /// Fallback for TagsJobFail; true when the value is absent.
        /// </summary>
        public const bool DEFAULT_TAGS_JOB_FAIL = true;


        public const string Skip_Retrieving_Empty_Storage_Controller_List = "SkipRetrievingEmptyStorageControllerList";
        public const bool Default_Skip_Retrieving_Empty_Storage_Controller_List = false;
        public const string Enable_Reporter_Backup_Collecting = "EnableReporterBackupCollecting";
        public const bool Default_Enable_Reporter_Backup_Collecting = false;
        public const string Delete_History_Of_Removed_Containers = "DeleteHistoryOfRemovedContainers";
        public const bool Default_Delete_History_Of_Removed_Containers = false;

        public const string KeyNameCaldeRexCollectVCls = "caldeRexCollectvCLS";
        public const bool DefaultCaldeRexCollectVCls = false;

        /// <summary>
        /// Built on each access by plain concatenation, so WinRegistryHelper.CylenoKeyPath must
        /// end with a separator for the subkey to land under it.
        /// </summary>
        public static string Monitor_Service_RegPath
        {
            get
            {
                return WinRegistryHelper.CylenoKeyPath + Monitor_Service_SubKey;
            }
        }

        /// <summary>
        /// Sibling of Monitor_Service_RegPath with the same separator requirement. In this class
        /// only CaldeRexCollectVCls reads under it.
        /// </summary>
        public static string MelneRioRegPath
        {
            get
            {
                return WinRegistryHelper.CylenoKeyPath + MelneRioSubKey;
            }
        }

        public const string Convert_Task_Time = "ConvertTaskTime";
        public const bool Default_Convert_Task_Time = true;

        /// <summary>
        /// Value name read by SchedulingServicePath, which falls back to an empty string.
        /// </summary>
        public const string SCHEDULING_SERVICE_PATH = "ServicePath";
        /// <summary>
        /// Read as an integer by LogCompressionLevel, which returns -1 when the value is absent.
        /// </summary>
        public const string COMPRESSION_LEVEL_PATH = "CompressionRatio";

        // Extension settings
        private static readonly string DEFAULT_SQL_CONNECTION_STRING = string.Empty;
        private static readonly string DEFAULT_SQL_DATABASE_NAME = "CylenoReporter";
        private static readonly string DATASTORE_COUNT = @"VIFilesDatastoresCountByTime ";
        /// <summary>
        /// Read by MonitorDefaultPeriodDaysDebug with a fallback of -1, not with a named default
        /// constant.
        /// </summary>
        private static readonly string MONITOR_DEFAULT_PERIOD_DAYS_DEBUG = @"VIPerformanceDefaultPeriodDays";
        private static readonly string MONITOR_DEFAULT_PERIOD_MONTHS = @"MonitorDefaultPeriodMonths";
        private static readonly string MONITOR_EVENTS_PER_QUERY = @"MonitorEventsPerQuery";

        // Base arguments
        private static readonly bool DEFAULT_JOB_START_TIME_CALCULATION_LOGGING = false;
        private static readonly bool DEFAULT_COLLECT_AUDIT = true;
        private static readonly bool DEFAULT_COLLECT_PERMISSIONS = true;
        private static readonly bool DEFAULT_COLLECT_DOMAIN_PRINCIPAL_DATA = false;
        private static readonly bool DEFAULT_COLLECT_MULTIPATH_INFO = true;
        /// <summary>
        /// Public, unlike the neighbouring value names, so callers can address the CollectVMFiles
        /// registry value by name.
        /// </summary>
        public static readonly string COLLECT_VMFILES = "CollectVMFiles";
        private static readonly bool DEFAULT_COLLECT_VMFILES = true;
        private static readonly bool DEFAULT_COLLECT_DISTRIBUTED_NETWORK_DATA = true;
        private static readonly bool DEFAULT_COLLECT_VPX_SETTINGS = false;
        private static readonly bool DEFAULT_COLLECT_HOST_PROFILES = true;
        private static readonly bool DEFAULT_COLLECT_BUSINESS_VIEW_INFO = true;
        private static readonly bool DEFAULT_COLLECT_PERFORMANCE_DATA = true;
        private static readonly bool DEFAULT_COLLECT_PNIC_NETWORK_HINT_DATA = true;
        private static readonly bool DEFAULT_COLLECT_LICENSE_DATA = true;
        private static readonly bool DEFAULT_COLLECT_UPDATEMANAGER_DATA = false;
        private static readonly bool DEFAULT_COLLECT_ALARMS_HISTORY = true;
        private static readonly bool DEFAULT_COLLECT_PERFORMANCE_VM = true;
        /// <summary>
        /// Day and time are kept as strings. DataAdministrationDays and DataAdministrationTime
        /// return them without parsing, so checking their format is up to the caller.
        /// </summary>
        private static readonly string DEFAULT_DATA_ADMINISTRATION_DAYS = "Sunday";
        private static readonly string DEFAULT_DATA_ADMINISTRATION_TIME = "03:00";


        #region Path to settings in registry

        //Keys in the registry key 'Reporter'

        private static readonly string RUN_AS_RD = "RunAsRD";

        private static readonly string SQL_SERVER_NAME = "SQLServerName";
        private static readonly string SQL_INSTANCE_NAME = "SQLServerInstanceName";
        private static readonly string SQL_CONNECTION_STRING = "SQLConnectionString";
        private static readonly string DATA_ADMINISTRATION_DAYS = "DataAdministrationDays";
        private static readonly string DATA_ADMINISTRATION_TIME = "DataAdministrationTime";

        private static readonly string SQL_DATABASE_NAME = "Database";
        private static readonly string JOB_START_TIME_CALCULATION_LOGGING = "JobStartTimeCalculationLogging";
        private static readonly string COLLECT_AUDIT = "CollectAudit";
        private static readonly string COLLECT_PERMISSIONS = "CollectPermissions";
        private static readonly string COLLECT_DOMAIN_PRINCIPAL_DATA = "CollectDomainPrincipalData";
        private static readonly string COLLECT_MULTIPATH_INFO = "CollectMultiPathInfo";
        private static readonly string COLLECT_DISTRIBUTED_NETWORK_DATA = "CollectDistributedNetworkData";
        private static readonly string COLLECT_VPX_SETTINGS = "CollectVpxSettings";
        private static readonly string COLLECT_HOST_PROFILES = "CollectHostProfiles";
        private static readonly string COLLECT_BUSINESS_VIEW_INFO = "CollectBusinessViewInfo";
        private static readonly string COLLECT_PERFORMANCE_DATA = "CollectPerformanceData";
        private static readonly string COLLECT_PNIC_NETWORK_HINT_DATA = "CollectPnicNetworkHintData";
        private static readonly string COLLECT_LICENSE_DATA = "CollectLicenseData";
        private static readonly string COLLECT_UPDATEMANAGER_DATA = "CollectUpdateManagerData";
        private static readonly string COLLECT_ALARMS_HISTORY = "CollectAlarmsHistory";
        private static readonly string COLLECT_PERFORMANCE_VM = "CollectPerformanceVM";
        private static readonly string EXECUTE_RS_CACHE_PROCEDURES = "ExecuteRsCacheProcedures";

        /// <summary>
        /// Members take the implicit values 0 through 6 in declaration order, so inserting or
        /// reordering members changes the number each one maps to.
        /// </summary>
        public enum COLLECT_PERFORMANCE_VM_MODE { VM_AND_HOST_AND_DATASTORE, VM_ONLY, HOST_ONLY, DATASTORE_ONLY, VM_AND_HOST_ONLY, VM_AND_DATASTORE_ONLY, HOST_AND_DATASTORE_ONLY };
        #endregion Path to settings in registry

        /// <summary>
        /// Both accessors pass the text through unchanged. The setter accepts any string, including
        /// one not shaped like the "03:00" default.
        /// </summary>
        public static string DataAdministrationTime
        {
            get
            {
                return WinRegistryHelper.GetStringValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, DATA_ADMINISTRATION_TIME, DEFAULT_DATA_ADMINISTRATION_TIME);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, DATA_ADMINISTRATION_TIME, value);
            }
        }


        /// <summary>
        /// Returns the stored text as is, with "Sunday" as the fallback; the setter accepts any
        /// string without checking it names a day.
        /// </summary>
        public static string DataAdministrationDays
        {
            get
            {
                return WinRegistryHelper.GetStringValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, DATA_ADMINISTRATION_DAYS, DEFAULT_DATA_ADMINISTRATION_DAYS);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, DATA_ADMINISTRATION_DAYS, value);
            }
        }


        /// <summary>
        /// Has no setter, so this class offers no typed write for it; the value changes only
        /// outside this class or through SetValue, which stores text.
        /// </summary>
        public static bool JobStartTimeCalculationLogging
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, JOB_START_TIME_CALCULATION_LOGGING, DEFAULT_JOB_START_TIME_CALCULATION_LOGGING);
            }
        }

        /// <summary>
        /// Stored as whole seconds, and the getter turns the stored integer back into a TimeSpan,
        /// so a fractional second set here is lost; a missing value yields 30 seconds.
        /// </summary>
        public static TimeSpan StopThreadTimeout
        {
            get
            {
                return TimeSpan.FromSeconds(WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, STOP_THREAD_TIMEOUT, DEFAULT_STOP_THREAD_TIMEOUT));
            }
            set
            {
                // Convert.ToInt32 rounds half to even: 30.5 s stores 30 and 31.5 s stores 32. A
                // span beyond the int range throws OverflowException before the range checks run.
                int intValue = Convert.ToInt32(value.TotalSeconds);
                // Checked after rounding, so 86400.4 s rounds to 86400 and passes, while 86400.6 s
                // becomes 86401 and throws.
                if (intValue > MAX_SECONDS)
                {
                    throw new ArgumentOutOfRangeException("StopThreadTimeout", "Value can not be more then " + MAX_SECONDS.ToString() + " seconds.");
                }
                // Negative spans are refused rather than replaced; when either check throws,
                // nothing is written.
                if (intValue < 0)
                {
                    throw new ArgumentOutOfRangeException("StopThreadTimeout", "Value can not be less then 0");
                }
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, STOP_THREAD_TIMEOUT, intValue);

            }
        }

        /// <summary>
        /// Declared after the property that reads it, which works because all static initializers
        /// finish before any static member body runs.
        /// </summary>
        private static readonly string STOP_THREAD_TIMEOUT = "StopThreadTimeout";
        private static readonly string DASCHBOARD_CONNECTION_TIMEOUT = "DashboardConnectionTimeout";

        /// <summary>
        /// Plain integer seconds with no TimeSpan conversion and no bounds; the setter writes any
        /// int, zero and negative included, and the getter falls back to 20.
        /// </summary>
        public static int DaschboardTimeout
        {
            get
            {
                return WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, DASCHBOARD_CONNECTION_TIMEOUT, DEFAULT_DASCHBOARD_CONNECTION_TIMEOUT);
            }
            set
            {
                var intValue = value;
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, DASCHBOARD_CONNECTION_TIMEOUT, intValue);
            }
        }
        /// <summary>
        /// The registry value name differs from the constant's name: FileSearchTimeout reads and
        /// writes GetVmSnapshotTimeout.
        /// </summary>
        private static readonly string FILE_SEARCH_TIMEOUT = "GetVmSnapshotTimeout";
        public static TimeSpan FileSearchTimeout
        {
            get
            {
                // The value read here goes through two adjustments in order: a floor at 600, then
                // a replacement that can only happen when the result sits exactly at that floor.
                int val = WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, FILE_SEARCH_TIMEOUT, DEFAULT_FILESEARCH_TIMEOUT);
                // Example: a stored 300, or a missing value that falls back to 600, leaves this
                // step as 600.
                if (val < DEFAULT_FILESEARCH_TIMEOUT)
                    val = DEFAULT_FILESEARCH_TIMEOUT;

                // Runs after the floor, so raised values also qualify. With GetVmsnapshottimeout
                // at 900, a stored 300 becomes 600 and then 900, while a stored 1200 stays 1200
                // because it differs from 600. A zero or negative scalability value leaves 600 in
                // place.
                if (AdvancedScalabilitySettings.GetVmsnapshottimeout > 0 && (val == DEFAULT_FILESEARCH_TIMEOUT))
                    val = AdvancedScalabilitySettings.GetVmsnapshottimeout;

                return TimeSpan.FromSeconds(val);
            }
            set
            {
                // Rounds half to even like the other setters, so 599.5 s rounds to 600 and is
                // accepted.
                int intValue = Convert.ToInt32(value.TotalSeconds);
                int MinValue = DEFAULT_FILESEARCH_TIMEOUT;
                // Unlike the getter, this refuses values below 600 instead of raising them. There
                // is no upper bound here, so MAX_SECONDS does not limit this timeout.
                if (intValue < MinValue)
                {
                    throw new ArgumentOutOfRangeException("FileSearchTimeoutMillisecond", "Value can not be less then " + MinValue.ToString());
                }
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, FILE_SEARCH_TIMEOUT, intValue);

            }
        }
        private static readonly string WAITING_BUSINESSVIEW_TIMEOUT = "WaitingBusinessViewTimeout";
        /// <summary>
        /// Raw integer with a 3600 fallback and no bounds. Both accessors go through
        /// ServiceRegPath, so each throws InvalidOperationException when the path is null or empty.
        /// </summary>
        public static int WaitingBusinessViewTimeout
        {
            get
            {
                return WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, WAITING_BUSINESSVIEW_TIMEOUT, DEFAULT_WAITING_BUSINESSVIEW_TIMEOUT);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, WAITING_BUSINESSVIEW_TIMEOUT, value);

            }
        }

        /// <summary>
        /// Read-only count with no setter; any stored value of zero or less is replaced by
        /// DEFAULT_DATASTORE_COUNT.
        /// </summary>
        public static int DatastoresCountByTime
        {
            get
            {
                int val = WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, DATASTORE_COUNT, DEFAULT_DATASTORE_COUNT);
                // Example: a stored 0 or -3 returns 10, while a stored 4 returns 4.
                if (val <= 0)
                    val = DEFAULT_DATASTORE_COUNT;

                return val;
            }
        }
        private static readonly string CONNECTION_ATTEMPTS_INTERVAL = "ConnectionAttemptsInterval";
        /// <summary>
        /// Uses the same whole-second storage and 0 to MAX_SECONDS setter checks as
        /// StopThreadTimeout; a missing value yields 60 seconds.
        /// </summary>
        public static TimeSpan ConnectionAttemptsInterval
        {
            get
            {
                return TimeSpan.FromSeconds(WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, CONNECTION_ATTEMPTS_INTERVAL, DEFAULT_CONNECTION_ATTEMPTS_INTERVAL_SECONDS));
            }
            set
            {
                int intValue = Convert.ToInt32(value.TotalSeconds);
                if (intValue > MAX_SECONDS)
                {
                    throw new ArgumentOutOfRangeException("ConnectionAttemptsInterval", "Value can not be more then " + MAX_SECONDS.ToString() + " seconds.");
                }
                if (intValue < 0)
                {
                    throw new ArgumentOutOfRangeException("ConnectionAttemptsInterval", "Value can not be less then 0");
                }
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, CONNECTION_ATTEMPTS_INTERVAL, intValue);

            }
        }
        private static readonly string STAND_BY_INTERVAL = "StandByInterval";
        /// <summary>
        /// Whole-second storage with a ten-second fallback; the setter throws outside 0 to 86400
        /// after rounding.
        /// </summary>
        public static TimeSpan StandByInterval
        {
            get
            {
                return TimeSpan.FromSeconds(WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, STAND_BY_INTERVAL, DEFAULT_STAND_BY_INTERVAL));
            }
            set
            {
                int intValue = Convert.ToInt32(value.TotalSeconds);
                if (intValue > MAX_SECONDS)
                {
                    throw new ArgumentOutOfRangeException("StandByInterval", "Value can not be more then " + MAX_SECONDS.ToString() + " seconds.");
                }
                if (intValue < 0)
                {
                    throw new ArgumentOutOfRangeException("StandByInterval", "Value can not be less then 0");
                }
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, STAND_BY_INTERVAL, intValue);

            }
        }
        private static readonly string SERVICE_LIFE_INTERVAL = "ServiceLifeInterval";


        /// <summary>
        /// Whole-second storage with a sixty-second fallback; the setter rounds half to even and
        /// throws outside 0 to MAX_SECONDS.
        /// </summary>
        public static TimeSpan ServiceLifeInterval
        {
            get
            {
                return TimeSpan.FromSeconds(WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, SERVICE_LIFE_INTERVAL, DEFAULT_SERVICE_LIFE_INTERVAL));
            }
            set
            {
                int intValue = Convert.ToInt32(value.TotalSeconds);
                if (intValue > MAX_SECONDS)
                {
                    throw new ArgumentOutOfRangeException("ServiceLifeInterval", "Value can not be more then " + MAX_SECONDS.ToString() + " seconds.");
                }
                if (intValue < 0)
                {
                    throw new ArgumentOutOfRangeException("ServiceLifeInterval", "Value can not be less then 0");
                }
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, SERVICE_LIFE_INTERVAL, intValue);

            }
        }
        private static readonly string SCHEDULING_INTERVAL = "SchedulingInterval";


        /// <summary>
        /// Five-second fallback. The getter does no bounds check, so a stored negative number
        /// yields a negative TimeSpan, even though the setter refuses one.
        /// </summary>
        public static TimeSpan SchedulingInterval
        {
            get
            {
                return TimeSpan.FromSeconds(WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, SCHEDULING_INTERVAL, DEFAULT_SCHEDULING_INTERVAL));
            }
            set
            {
                int intValue = Convert.ToInt32(value.TotalSeconds);
                if (intValue > MAX_SECONDS)
                {
                    throw new ArgumentOutOfRangeException("SchedulingInterval", "Value can not be more then " + MAX_SECONDS.ToString() + " seconds.");
                }
                if (intValue < 0)
                {
                    throw new ArgumentOutOfRangeException("SchedulingInterval", "Value can not be less then 0");
                }
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, SCHEDULING_INTERVAL, intValue);
            }
        }

        private static readonly string SQL_COMMAND_TIMEOUT = "SQLCommandTimeout";


        /// <summary>
        /// Fallback is 18000 s, five hours. The setter caps new values at one day, but the getter
        /// returns whatever integer is stored, larger ones included.
        /// </summary>
        public static TimeSpan SQLCommandTimeout
        {
            get
            {
                return TimeSpan.FromSeconds(WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, SQL_COMMAND_TIMEOUT, DEFAULT_SQL_COMMAND_TIMEOUT));
            }
            set
            {
                int intValue = Convert.ToInt32(value.TotalSeconds);
                if (intValue > MAX_SECONDS)
                {
                    throw new ArgumentOutOfRangeException("SQLCommandTimeout", "Value can not be more then " + MAX_SECONDS.ToString() + " seconds.");
                }
                if (intValue < 0)
                {
                    throw new ArgumentOutOfRangeException("SQLCommandTimeout", "Value can not be less then 0");
                }
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, SQL_COMMAND_TIMEOUT, intValue);
            }
        }
        private static readonly string VIMSERVICE_CONNECT_TIMEOUT = "VimServiceConnectTimeout";
        /// <summary>
        /// Fallback is 1200 s, twenty minutes; the setter applies the usual rounding and 0 to
        /// MAX_SECONDS checks.
        /// </summary>
        public static TimeSpan VimServiceConnectTimeout
        {
            get
            {
                return TimeSpan.FromSeconds(WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, VIMSERVICE_CONNECT_TIMEOUT, DEFAULT_VIMSERVICE_CONNECT_TIMEOUT));
            }
            set
            {
                int intValue = Convert.ToInt32(value.TotalSeconds);
                if (intValue > MAX_SECONDS)
                {
                    throw new ArgumentOutOfRangeException("VimServiceConnectTimeout", "Value can not be more then " + MAX_SECONDS.ToString() + " seconds.");
                }
                if (intValue < 0)
                {
                    throw new ArgumentOutOfRangeException("VimServiceConnectTimeout", "Value can not be less then 0");
                }
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, VIMSERVICE_CONNECT_TIMEOUT, intValue);
            }
        }
        private static readonly string VIRECONNECT_TIMEOUT = "VIReconnectTimeout";
        /// <summary>
        /// Zero fallback, so a missing value means TimeSpan.Zero. Both accessors use the
        /// serviceRegPath field, so neither throws on an empty path.
        /// </summary>
        public static TimeSpan VIReconnectTimeout
        {
            get
            {
                return TimeSpan.FromSeconds(WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.serviceRegPath, VIRECONNECT_TIMEOUT, DEFAULT_VIRECONNECT_TIMEOUT));
            }
            set
            {
                int intValue = Convert.ToInt32(value.TotalSeconds);
                if (intValue > MAX_SECONDS)
                {
                    throw new ArgumentOutOfRangeException("VIReconnectTimeout", "Value can not be more then " + MAX_SECONDS.ToString() + " seconds.");
                }
                if (intValue < 0)
                {
                    throw new ArgumentOutOfRangeException("VIReconnectTimeout", "Value can not be less then 0");
                }
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, VIRECONNECT_TIMEOUT, intValue);

            }
        }
        private static readonly string MONTH_PERFORMANCE_INTERVAL = "MonthPerformanceInterval";
        /// <summary>
        /// Fallback 900 s, fifteen minutes. Unlike the earlier interval setters, this one replaces
        /// a negative input instead of refusing it.
        /// </summary>
        public static TimeSpan MonthPerformanceInterval
        {
            get
            {
                return TimeSpan.FromSeconds(WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.serviceRegPath, MONTH_PERFORMANCE_INTERVAL, DEFAULT_MONTH_PERFORMANCE_INTERVAL_SEC));
            }
            set
            {
                int intValue = Convert.ToInt32(value.TotalSeconds);
                if (intValue > MAX_SECONDS)
                {
                    throw new ArgumentOutOfRangeException(MONTH_PERFORMANCE_INTERVAL, "Value can not be more then " + MAX_SECONDS.ToString() + " seconds.");
                }
                // Example: a span of -5 s stores 900 instead of throwing. A value above one day
                // still throws, with MONTH_PERFORMANCE_INTERVAL as the parameter name.
                if (intValue < 0)
                {
                    intValue = DEFAULT_MONTH_PERFORMANCE_INTERVAL_SEC;
                }
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, MONTH_PERFORMANCE_INTERVAL, intValue);
            }
        }

        private static readonly string YEAR_PERFORMANCE_INTERVAL = "YearPerformanceInterval";
        /// <summary>
        /// Fallback 7200 s, two hours, with the same substitute-on-negative setter as
        /// MonthPerformanceInterval.
        /// </summary>
        public static TimeSpan YearPerformanceInterval
        {
            get
            {
                return TimeSpan.FromSeconds(WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.serviceRegPath, YEAR_PERFORMANCE_INTERVAL, DEFAULT_YEAR_PERFORMANCE_INTERVAL_SEC));
            }
            set
            {
                int intValue = Convert.ToInt32(value.TotalSeconds);
                if (intValue > MAX_SECONDS)
                {
                    throw new ArgumentOutOfRangeException(YEAR_PERFORMANCE_INTERVAL, "Value can not be more then " + MAX_SECONDS.ToString() + " seconds.");
                }
                // Example: -1 s stores 7200; 86401 s is caught by the earlier check and throws
                // before reaching this step.
                if (intValue < 0)
                {
                    intValue = DEFAULT_YEAR_PERFORMANCE_INTERVAL_SEC;
                }
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, YEAR_PERFORMANCE_INTERVAL, intValue);
            }
        }

        /// <summary>
        /// Returns -1 when the value is absent; the setter writes any int without checking it.
        /// </summary>
        public static int MonitorDefaultPeriodDaysDebug
        {
            get
            {
                return WinRegistryHelper.GetIntValueFromRegistry(serviceRegPath, MONITOR_DEFAULT_PERIOD_DAYS_DEBUG, -1);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(serviceRegPath, MONITOR_DEFAULT_PERIOD_DAYS_DEBUG, value);
            }
        }

        /// <summary>
        /// Falls back to DEFAULT_12_MONTHS; no bounds on either side, so zero or negative months
        /// pass through.
        /// </summary>
        public static int MonitorDefaultPeriodMonths
        {
            get
            {
                return WinRegistryHelper.GetIntValueFromRegistry(serviceRegPath, MONITOR_DEFAULT_PERIOD_MONTHS, DEFAULT_12_MONTHS);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(serviceRegPath, MONITOR_DEFAULT_PERIOD_MONTHS, value);
            }
        }

        /// <summary>
        /// Falls back to 1000; the setter writes any int, including zero or negative counts.
        /// </summary>
        public static int MonitorEventsPerQuery
        {
            get
            {
                return WinRegistryHelper.GetIntValueFromRegistry(serviceRegPath, MONITOR_EVENTS_PER_QUERY, DEFAULT_MONITOR_EVENTS_PER_QUERY);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(serviceRegPath, MONITOR_EVENTS_PER_QUERY, value);
            }
        }

        #region Extension settings
        /// <summary>
        /// Falls back to an empty string. The setter stores the text as given, with no parsing or
        /// connection test here.
        /// </summary>
        public static string SQLConnectionString
        {
            get
            {
                return WinRegistryHelper.GetStringValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, SQL_CONNECTION_STRING, DEFAULT_SQL_CONNECTION_STRING);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, SQL_CONNECTION_STRING, value);
            }
        }

        /// <summary>
        /// Uses a literal false as its fallback rather than a named default constant.
        /// </summary>
        public static bool RunAsRD
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, RUN_AS_RD, false);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, RUN_AS_RD, value);
            }
        }
        #endregion

        #region Base arguments
        /// <summary>
        /// Fallback true. Reads go through ServiceRegPath while the setter writes through the
        /// serviceRegPath field.
        /// </summary>
        public static bool CollectAudit
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_AUDIT, DEFAULT_COLLECT_AUDIT);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, COLLECT_AUDIT, value);
            }
        }

        /// <summary>
        /// Fallback true; the property name is singular but it reads and writes the
        /// CollectPermissions value.
        /// </summary>
        public static bool CollectPermission
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_PERMISSIONS, DEFAULT_COLLECT_PERMISSIONS);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, COLLECT_PERMISSIONS, value);
            }
        }

        /// <summary>
        /// Fallback false, so domain principal data is off unless the value is stored as true.
        /// </summary>
        public static bool CollectDomainPrincipalData
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_DOMAIN_PRINCIPAL_DATA, DEFAULT_COLLECT_DOMAIN_PRINCIPAL_DATA);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_DOMAIN_PRINCIPAL_DATA, value);
            }
        }

        /// <summary>
        /// Fallback true; both accessors go through ServiceRegPath and throw
        /// InvalidOperationException on a null or empty path.
        /// </summary>
        public static bool CollectMultiPathInfo
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_MULTIPATH_INFO, DEFAULT_COLLECT_MULTIPATH_INFO);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_MULTIPATH_INFO, value);
            }
        }

        /// <summary>
        /// Reads and writes under the public COLLECT_VMFILES name, with true as the fallback.
        /// </summary>
        public static bool CollectVMFiles
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_VMFILES, DEFAULT_COLLECT_VMFILES);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_VMFILES, value);
            }
        }

        /// <summary>
        /// Fallback false, one of the few collection flags that are off when nothing is stored.
        /// </summary>
        public static bool CollectUpdateManagerData
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_UPDATEMANAGER_DATA, DEFAULT_COLLECT_UPDATEMANAGER_DATA);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_UPDATEMANAGER_DATA, value);
            }
        }

        public static bool CollectDistributedNetworkData
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_DISTRIBUTED_NETWORK_DATA, DEFAULT_COLLECT_DISTRIBUTED_NETWORK_DATA);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_DISTRIBUTED_NETWORK_DATA, value);
            }
        }

        /// <summary>
        /// Read-only flag with a false fallback; this class has no setter for it.
        /// </summary>
        public static bool CollectVpxSettings
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_VPX_SETTINGS, DEFAULT_COLLECT_VPX_SETTINGS);
            }
        }

        /// <summary>
        /// Fallback true; the setter writes the bool as given.
        /// </summary>
        public static bool CollectHostProfiles
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_HOST_PROFILES, DEFAULT_COLLECT_HOST_PROFILES);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_HOST_PROFILES, value);
            }
        }

        public static bool CollectBusinessViewInfo
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_BUSINESS_VIEW_INFO, DEFAULT_COLLECT_BUSINESS_VIEW_INFO);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_BUSINESS_VIEW_INFO, value);
            }
        }

        /// <summary>
        /// Fallback true; reads and writes go through ServiceRegPath.
        /// </summary>
        public static bool CollectPerformanceData
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_PERFORMANCE_DATA, DEFAULT_COLLECT_PERFORMANCE_DATA);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_PERFORMANCE_DATA, value);
            }
        }

        public static bool CollectPnicNetworkHintData
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_PNIC_NETWORK_HINT_DATA, DEFAULT_COLLECT_PNIC_NETWORK_HINT_DATA);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_PNIC_NETWORK_HINT_DATA, value);
            }
        }

        public static bool CollectLicenseData
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_LICENSE_DATA, DEFAULT_COLLECT_LICENSE_DATA);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_LICENSE_DATA, value);
            }
        }

        /// <summary>
        /// Fallback true; both accessors go through ServiceRegPath.
        /// </summary>
        public static bool CollectAlarmsHistory
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_ALARMS_HISTORY, DEFAULT_COLLECT_ALARMS_HISTORY);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_ALARMS_HISTORY, value);
            }
        }

        /// <summary>
        /// A boolean toggle with a true fallback; it does not read or write the
        /// COLLECT_PERFORMANCE_VM_MODE enum.
        /// </summary>
        public static bool CollectPerformanceVM
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_PERFORMANCE_VM, DEFAULT_COLLECT_PERFORMANCE_VM);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_PERFORMANCE_VM, value);
            }
        }

        /// <summary>
        /// Fallback DEFAULT_EXECUTE_RS_CACHE_PROCEDURES, which is true.
        /// </summary>
        public static bool ExecuteRsCacheProcedures
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, EXECUTE_RS_CACHE_PROCEDURES, DEFAULT_EXECUTE_RS_CACHE_PROCEDURES);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, EXECUTE_RS_CACHE_PROCEDURES, value);
            }
        }

        /// <summary>
        /// Unlike FileSearchTimeout, this getter has no floor: a smaller stored value is returned
        /// as is.
        /// </summary>
        public static TimeSpan DashboardCaptureTimeout
        {
            get
            {
                int val = WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.serviceRegPath, DASHBOARD_CAPTURE_TIMEOUT, DEFAULT_DASHBOARD_CAPTURE_TIMEOUT_SEC);
                // Replacement applies only when the read value is exactly 10800. Example: nothing
                // stored and Dashboardcapturetimeout at 3600 gives 3600, while a stored 5000 gives
                // 5000. The replacement is not checked against MAX_SECONDS.
                if (AdvancedScalabilitySettings.Dashboardcapturetimeout > 0 && (val == DEFAULT_DASHBOARD_CAPTURE_TIMEOUT_SEC))
                    val = AdvancedScalabilitySettings.Dashboardcapturetimeout;

                return TimeSpan.FromSeconds(val);
            }
            set
            {
                // Rounds half to even, so 10799.5 s stores 10800 and makes the stored value
                // eligible for the scalability replacement on the next read.
                int intValue = Convert.ToInt32(value.TotalSeconds);
                if (intValue > MAX_SECONDS)
                {
                    throw new ArgumentOutOfRangeException(DASHBOARD_CAPTURE_TIMEOUT, "Value can not be more then " + MAX_SECONDS.ToString() + " seconds.");
                }
                // A negative span stores 10800 rather than throwing; only values above one day are
                // refused.
                if (intValue < 0)
                {
                    intValue = DEFAULT_DASHBOARD_CAPTURE_TIMEOUT_SEC;
                }
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, DASHBOARD_CAPTURE_TIMEOUT, intValue);
            }
        }

        /// <summary>
        /// Pixel width: the getter raises stored values below 1320 to 1320, and the setter throws
        /// for them instead of clamping.
        /// </summary>
        public static int ScheduleDashboardWidth
        {
            get
            {
                int val = WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.serviceRegPath, SCHEDULE_DASHBOARD_WIDTH, DEFAULT_SCHEDULE_DASHBOARD_WIDTH);
                // Example: a stored 1000 returns 1320; a stored 1600 returns 1600.
                if (val < MIN_SCHEDULE_DASHBOARD_WIDTH)
                    return MIN_SCHEDULE_DASHBOARD_WIDTH;

                return val;
            }
            set
            {
                if (value < MIN_SCHEDULE_DASHBOARD_WIDTH)
                {
                    throw new ArgumentOutOfRangeException(SCHEDULE_DASHBOARD_WIDTH, "Value can not be less then " + MIN_SCHEDULE_DASHBOARD_WIDTH.ToString() + " px.");
                }
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, SCHEDULE_DASHBOARD_WIDTH, value);
            }
        }

        /// <summary>
        /// The getter raises stored values below 1 to 1, while the setter refuses them with
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static int CountOfHostsToSave
        {
            get
            {
                int val = WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.serviceRegPath, COUNT_OF_HOSTS_TO_SAVE, DEFAULT_COUNT_OF_HOSTS_TO_SAVE);
                // Example: a stored 0 or -2 returns 1; a stored 3 returns 3.
                if (val < MIN_COUNT_OF_HOSTS_TO_SAVE)
                    return MIN_COUNT_OF_HOSTS_TO_SAVE;

                return val;
            }
            set
            {
                if (value < MIN_COUNT_OF_HOSTS_TO_SAVE)
                {
                    throw new ArgumentOutOfRangeException(COUNT_OF_HOSTS_TO_SAVE, "Value can not be less then " + MIN_COUNT_OF_HOSTS_TO_SAVE.ToString());
                }
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, COUNT_OF_HOSTS_TO_SAVE, value);
            }
        }

        /// <summary>
        /// No bounds on either accessor; the fallback is 1.
        /// </summary>
        public static int SaveEntitiesScope
        {
            get
            {
                return WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.serviceRegPath, SAVE_ENTITIES_SCOPE, DEFAULT_SAVE_ENTITIES_SCOPE);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, SAVE_ENTITIES_SCOPE, value);
            }
        }

        public static TAGS_COLLECTING_METHOD_ENUM TagsCollectingMethod
        {
            get
            {
                // Example: a stored 1 gives PowerCLI; a missing value falls back to 0, which gives
                // InventoryService.
                return (TAGS_COLLECTING_METHOD_ENUM)WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.serviceRegPath, TAGS_COLLECTING_METHOD, DEFAULT_TAGS_COLLECTING_METHOD);
            }
        }

        /// <summary>
        /// Reads a separately named value but falls back to the same default as
        /// TagsCollectingMethod, so both start at InventoryService.
        /// </summary>
        public static TAGS_COLLECTING_METHOD_ENUM TagsCollectingMethod65
        {
            get
            {
                return (TAGS_COLLECTING_METHOD_ENUM)WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.serviceRegPath, TAGS_COLLECTING_METHOD65, DEFAULT_TAGS_COLLECTING_METHOD);
            }
        }

        public static TimeSpan STSServiceSendTimeout
        {
            get
            {
                // Recomputed on every read from the mutable default field; one minute converts to
                // 60.
                int defaultSeconds = Convert.ToInt32(DEFAULT_STS_SERVICE_SEND_TIMEOUT.TotalSeconds);
                // The stored number is taken as seconds, as the value name's Sec suffix says; the
                // getter does no bounds check.
                return TimeSpan.FromSeconds(WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.serviceRegPath, STS_SERVICE_SEND_TIMEOUT_SEC, defaultSeconds));
            }
        }

        public static bool IgnoreCylenoBackupDatastores
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, IGNORE_CYLENO_BACKUP_DATASTORES, DEFAULT_IGNORE_CYLENO_BACKUP_DATASTORES);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, IGNORE_CYLENO_BACKUP_DATASTORES, value);
            }
        }

        /// <summary>
        /// Fallback false; the setter writes the bool through ServiceRegPath.
        /// </summary>
        public static bool VMFolderNoExcludeState
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, VM_FOLDER_NO_EXCLUDE_STATE, DEFAULT_VM_FOLDER_NO_EXCLUDE_STATE);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, VM_FOLDER_NO_EXCLUDE_STATE, value);
            }
        }

        /// <summary>
        /// Fallback false, so collection by cluster stays off unless stored as true.
        /// </summary>
        public static bool CollectByCluster
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_BY_CLUSTER, DEFAULT_COLLECT_BY_CLUSTER);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, COLLECT_BY_CLUSTER, value);
            }
        }

        /// <summary>
        /// Fallback false; toggled through ServiceRegPath like the other flags.
        /// </summary>
        public static bool DumpDataSetOnFailure
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, DUMP_DATASET_ON_FAILURE, DEFAULT_DUMP_DATASET_ON_FAILURE);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, DUMP_DATASET_ON_FAILURE, value);
            }
        }

        public static bool ForceTagsViaVCloudSuiteSDK
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, FORCE_TAGS_VIA_vCloudSuiteSDK, DEFAULT_FORCE_TAGS_VIA_vCloudSuiteSDK);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, FORCE_TAGS_VIA_vCloudSuiteSDK, value);
            }
        }

        /// <summary>
        /// Retry count with a fallback of 5 and no lower bound, so a stored zero or negative number
        /// is returned unchanged.
        /// </summary>
        public static int VCloudSuiteSDKTagsCollectRetries
        {
            get
            {
                return WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, VCloudSuiteSDK_Tags_Collect_Retries, DEFAULT_VCloudSuiteSDK_Tags_Collect_Retries);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, VCloudSuiteSDK_Tags_Collect_Retries, value);
            }
        }

        /// <summary>
        /// Returns milliseconds as a plain int, 1000 when absent, with no TimeSpan conversion.
        /// </summary>
        public static int VCloudSuiteSDKTagsCollectRetryDelay
        {
            get
            {
                return WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, VCloudSuiteSDK_Tags_Collect_Retry_Delay, DEFAULT_VCloudSuiteSDK_Tags_Collect_Retry_Delay);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, VCloudSuiteSDK_Tags_Collect_Retry_Delay, value);
            }
        }

        /// <summary>
        /// Fallback 5; no bounds on either accessor.
        /// </summary>
        public static int VCloudSuiteSDKMaxTagsCollectFailsInSeries
        {
            get
            {
                return WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, VCloudSuiteSDK_Max_Tags_Collect_Fails_InSeries, DEFAULT_VCloudSuiteSDK_Max_Tags_Collect_Fails_InSeries);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, VCloudSuiteSDK_Max_Tags_Collect_Fails_InSeries, value);
            }
        }

        public static bool LoadVAppsViaQueryRecords
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, Load_VApps_Via_Query_Records, Default_Load_VApps_Via_Query_Records);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, Load_VApps_Via_Query_Records, value);
            }
        }

        /// <summary>
        /// The getter falls back to Win32_ComputerSystem; the setter writes any class name without
        /// checking it.
        /// </summary>
        public static string WmiClassForDomainRetrieval
        {
            get
            {
                return WinRegistryHelper.GetStringValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, Wmi_Class_For_Domain_Retrieval, Default_Wmi_Class_For_Domain_Retrieval);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, Wmi_Class_For_Domain_Retrieval, value);
            }
        }

        /// <summary>
        /// Fallback true, so the cache is on unless the value is stored as false.
        /// </summary>
        public static bool WmiCache
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, Wmi_Cache, Default_Wmi_Cache);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, Wmi_Cache, value);
            }
        }
        /// <summary>
        /// Fallback false; the property name and its setter agree on the Wmi_Cache_Verify value
        /// name.
        /// </summary>
        public static bool WmiCacheVerify
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, Wmi_Cache_Verify, Default_Wmi_Cache_Verfiy);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, Wmi_Cache_Verify, value);
            }
        }

        /// <summary>
        /// Returned as raw text, empty when absent; this class does not split or interpret its
        /// contents.
        /// </summary>
        public static string DisableTagsFor
        {
            get
            {
                return WinRegistryHelper.GetStringValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, Disable_Tags_For, Default_Disable_Tags_For);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.serviceRegPath, Disable_Tags_For, value);
            }
        }

        /// <summary>
        /// Fallback false; reads and writes go through ServiceRegPath.
        /// </summary>
        public static bool BVOnly
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, BV_Only, Default_BV_Only);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, BV_Only, value);
            }
        }

        public static bool DebugBVTags
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, Debug_BV_Tags, Default_Debug_BV_Tags);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, Debug_BV_Tags, value);
            }
        }

        /// <summary>
        /// Fallback false; the setter writes the bool as given.
        /// </summary>
        public static bool UseReporterBV
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, Use_Reporter_BV, Default_Use_Reporter_BV);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, Use_Reporter_BV, value);
            }
        }

        /// <summary>
        /// Fallback true, one of the few flags here that are on by default.
        /// </summary>
        public static bool ClearBackupServerTasksUnderEM
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, Clear_Backup_Server_Tasks_Under_EM, Default_Clear_Backup_Server_Tasks_Under_EM);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, Clear_Backup_Server_Tasks_Under_EM, value);
            }
        }

        public static bool UseEnumerateDeepForHV
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, Use_Enumerate_Deep_For_HV, Default_Use_Enumerate_Deep_For_HV);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, Use_Enumerate_Deep_For_HV, value);
            }
        }

        /// <summary>
        /// Fallback false; both accessors go through ServiceRegPath.
        /// </summary>
        public static bool CheckHostProfileCompliance
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, Check_Host_Profile_Compliance, Default_Check_Host_Profile_Compliance);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, Check_Host_Profile_Compliance, value);
            }
        }


        // Power cli

        public static int Monitor_AllowedTimeDiffInSec
        {
            get
            {
                // Reads under the monitor service key from Monitor_Service_RegPath, not the
                // reporter service key, and returns seconds as an int, 600 when absent.
                return WinRegistryHelper.GetIntValueFromRegistry(Monitor_Service_RegPath, Monitor_MaxTimeDiff, Default_AllowedTimeDiffInSec);
            }
        }

        public static TimeSpan WaitForMonitorTimeout
        {
            get
            {
                // Example: a stored 5 gives a five-minute span; nothing stored gives twenty
                // minutes.
                return TimeSpan.FromMinutes(WinRegistryHelper.GetIntValueFromRegistry(ReporterRegistrySettings.serviceRegPath, Wait_For_Monitor_Timeout, Default_WaitForMonitorTimeoutMin));
            }
        }

        public static TimeSpan TagsProcessInterval
        {
            get
            {
                // No setter and no bounds, so a stored negative number yields a negative TimeSpan.
                return TimeSpan.FromSeconds(WinRegistryHelper.GetIntValueFromRegistry(serviceRegPath, TagsProcessIntervalKey, DefaultTagsProcessIntervalSec));
            }
        }

        public static bool TagsJobFail
        {
            get
            {
                // Fallback true; the setter writes the bool through ServiceRegPath.
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, TAGS_JOB_FAIL, DEFAULT_TAGS_JOB_FAIL);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, TAGS_JOB_FAIL, value);
            }
        }

        /// <summary>
        /// Read-only flag with a false fallback.
        /// </summary>
        public static bool SkipRetrievingEmptyStorageControllerList
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, Skip_Retrieving_Empty_Storage_Controller_List, Default_Skip_Retrieving_Empty_Storage_Controller_List);
            }
        }

        /// <summary>
        /// Read-only flag with a false fallback; no typed setter exists in this class.
        /// </summary>
        public static bool EnableReporterBackupCollecting
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, Enable_Reporter_Backup_Collecting, Default_Enable_Reporter_Backup_Collecting);
            }
        }

        /// <summary>
        /// Read-only flag with a false fallback.
        /// </summary>
        public static bool DeleteHistoryOfRemovedContainers
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, Delete_History_Of_Removed_Containers, Default_Delete_History_Of_Removed_Containers);
            }
        }

        public static bool CaldeRexCollectVCls
        {
            get
            {
                // Reads from the shared MelneRioRegPath root, not ServiceRegPath.
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.MelneRioRegPath, ReporterRegistrySettings.KeyNameCaldeRexCollectVCls, ReporterRegistrySettings.DefaultCaldeRexCollectVCls);
            }
        }
        /// <summary>
        /// Read-only; it goes through ServiceRegPath, so it throws on a null or empty path rather
        /// than returning "localhost".
        /// </summary>
        public static string MonitorMachine
        {
            get
            {
                return WinRegistryHelper.GetStringValueFromRegistry(ServiceRegPath, Monitor_Machine, ReporterRegistrySettings.Default_Monitor_Machine);
            }
        }

        /// <summary>
        /// Fallback true; the setter writes the bool through ServiceRegPath.
        /// </summary>
        public static bool ConvertTaskTime
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(ReporterRegistrySettings.ServiceRegPath, Convert_Task_Time, Default_Convert_Task_Time);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(ReporterRegistrySettings.ServiceRegPath, Convert_Task_Time, value);
            }
        }

        /// <summary>
        /// Falls back to an empty string when the value is absent, and reads through the field, so
        /// an empty path does not throw here.
        /// </summary>
        public static string SchedulingServicePath
        {
            get
            {
                return WinRegistryHelper.GetStringValueFromRegistry(serviceRegPath, SCHEDULING_SERVICE_PATH, string.Empty);
            }
        }

        /// <summary>
        /// Returns -1 when the value is absent, and performs no range check on a stored level.
        /// </summary>
        public static int LogCompressionLevel
        {
            get
            {
                return WinRegistryHelper.GetIntValueFromRegistry(serviceRegPath, COMPRESSION_LEVEL_PATH, -1);
            }
        }

        #endregion Base Arguments

        /// <summary>
        /// Initialised by a static field initializer, so it is built from
        /// WinRegistryHelper.CylenoKeyPath before any member of this class is first used. Many
        /// accessors read this field directly and bypass the null/empty check in ServiceRegPath, so
        /// after it is set to null or empty they pass that path straight to WinRegistryHelper
        /// instead of throwing.
        /// </summary>
        private static string serviceRegPath = WinRegistryHelper.CylenoKeyPath + RE_SERVICE_REG_PATH;
        /// <summary>
        /// The getter throws InvalidOperationException when the path is null or empty. The setter
        /// stores any value, null included, without validation.
        /// </summary>
        public static string ServiceRegPath
        {
            get
            {
                // A null or empty path is caught here on reads through this property; code that
                // reads the field directly sees the null or empty path instead.
                if (string.IsNullOrEmpty(ReporterRegistrySettings.serviceRegPath))
                {
                    throw new InvalidOperationException("The property 'ServiceRegPath' must be initialized first");
                }

                return ReporterRegistrySettings.serviceRegPath;
            }
            set
            {
                // Assigning null or empty is accepted and only surfaces when a later read goes
                // through the getter; a non-empty assignment redirects every accessor, field-based
                // ones included.
                ReporterRegistrySettings.serviceRegPath = value;
            }
        }

        /// <summary>
        /// Goes through ServiceRegPath, so a null or empty path throws InvalidOperationException
        /// instead of returning false.
        /// </summary>
        public static bool IsReporterKeyExists()
        {
            return WinRegistryHelper.IsKeyExists(ServiceRegPath);
        }

        /// <summary>
        /// Writes a string under any value name, through ServiceRegPath. It can target names that
        /// have typed properties and will store them as text.
        /// </summary>
        public static void SetValue(string valName, string val)
        {
            WinRegistryHelper.SetValueToRegistry(ServiceRegPath, valName, val);
        }
    }
}
