/*
 * Central source of scheduling-service settings. Registry-backed flags are read anew from the
 * service key through WinRegistryHelper on every property access. IsBusinessView, fixed to false
 * here, chooses between the Reporter Enterprise and Business View key names. GetConnectionString
 * uses an override string if set; when the server or database name is missing it falls back to the
 * app config string; otherwise it builds a string from CommonSettings.
 * InitSchedulingServiceSettings copies a registry flag into a static on DBCommon.Task.
 */
using System;
using System.Reflection;
using SchedulingService.Properties;
using Utilities;
using SelvoVio;
using Cyleno.Reporter.Shared;

namespace SchedulingService
{
    public static class SchedulingSettings
    {
        /// <summary>
        /// The RE_ and BV_ constants form parallel pairs, and the IsBusinessView-switched
        /// properties below choose between them.
        /// </summary>
        public const string RE_SERVICE_REG_PATH = "Reporter Enterprise";
        private const string BUSINESS_VIEW_PRODUCT_NAME = "Cyleno ONE Business View";
        public const string RE_SQL_UPDATE_SCRIPT_FILENAME = "CylenoReporterDBUpdate";
        public const string RE_SQL_EXECUTED_SCRIPTS_PATH = @"Cyleno\Reporter Enterprise\executed scripts\";
        public const string RE_SQL_UPDATE_SCRIPTS_PATH = @"Cyleno\Reporter Enterprise\";

        public const string BV_SERVICE_REG_PATH = @"Business View";
        public const string BV_SQL_UPDATE_SCRIPT_FILENAME = "CylenoBusinessViewDBUpdate";
        public const string BV_SQL_EXECUTED_SCRIPTS_PATH = @"Cyleno\Business View\executed scripts\";
        public const string BV_SQL_UPDATE_SCRIPTS_PATH = @"Cyleno\Business View\";
        private const char REG_SEPARATOR = '\\';

        private const string CUSTOM_ATTRIBUTE_UPDATE_Storage = "CAStorage";
        private const string CUSTOM_ATTRIBUTE_UPDATE_Cluster = "CACluster";

        private const string USE_CUSTOM_ATTRIBUTES_KEY = "UseCustomAttributes";

        private const string JobStartTimeCalculationLogging = "JobStartTimeCalculationLogging";

        /// <summary>
        /// Each read goes to the registry again, with false passed as the default.
        /// </summary>
        public static bool CAStorage => GetBoolValueFromRegistry(CUSTOM_ATTRIBUTE_UPDATE_Storage, false);
        public static bool CACluster => GetBoolValueFromRegistry(CUSTOM_ATTRIBUTE_UPDATE_Cluster, false);

        public static bool UseCustomAttributes => GetBoolValueFromRegistry(USE_CUSTOM_ATTRIBUTES_KEY, false);

        public static Version GetVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version;
        }

        /// <summary>
        /// Constant false, so every switched property resolves to its RE_ value and EventSource to
        /// the service display name.
        /// </summary>
        public static bool IsBusinessView => false;

        /// <summary>
        /// CylenoKeyPath is concatenated directly, so it must already end with a separator.
        /// </summary>
        public static string SERVICE_REG_PATH => WinRegistryHelper.CylenoKeyPath + (IsBusinessView ? BV_SERVICE_REG_PATH : RE_SERVICE_REG_PATH);

        public static string SQL_EXECUTED_SCRIPTS_PATH => IsBusinessView ? BV_SQL_EXECUTED_SCRIPTS_PATH : RE_SQL_EXECUTED_SCRIPTS_PATH;

        public static string SQL_UPDATE_SCRIPTS_PATH => IsBusinessView ? BV_SQL_UPDATE_SCRIPTS_PATH : RE_SQL_UPDATE_SCRIPTS_PATH;

        private static string GetFullValueName(string val)
        {
            // Trims any trailing backslashes and adds exactly one, so "...Reporter Enterprise"
            // with "CAStorage" gives "...Reporter Enterprise\CAStorage".
            return SERVICE_REG_PATH.TrimEnd(REG_SEPARATOR) + REG_SEPARATOR + val;
        }

        private static int GetIntValueFromRegistry(string valueName, int defaultValue)
        {
            return WinRegistryHelper.GetIntValueFromRegistry(SERVICE_REG_PATH, valueName, defaultValue);
        }

        private static bool GetBoolValueFromRegistry(string valueName, bool defaultValue)
        {
            return WinRegistryHelper.GetBoolValueFromRegistry(SERVICE_REG_PATH, valueName, defaultValue);
        }

        private static string GetStringValueFromRegistry(string valueName, string defaultValue)
        {
            return WinRegistryHelper.GetStringValueFromRegistry(SERVICE_REG_PATH, valueName, defaultValue);
        }

        public static string EventSource => IsBusinessView ? Resources.BVServiceDisplayName : Resources.ServiceDisplayName;

        public static bool CollectAudit => ReporterRegistrySettings.CollectAudit;

        public static string ServiceVersion => Assembly.GetExecutingAssembly().GetName().Version.ToString();

        private static string Database_Setting =>
            @"database = " + (IsBusinessView ? Resources.BVDefaultDatabaseName : Resources.DefaultDatabaseName) + ";";

        private const string Integrated_Security_Setting = "Integrated security=SSPI;";

        /// <summary>
        /// sServerName is prefixed unchanged, so it must already carry its own key and trailing
        /// ';'. For example, "server=db1;" with "Rep" gives "server=db1;Integrated
        /// security=SSPI;database=Rep;".
        /// </summary>
        private static string GenerateSQLConnectionString(string sServerName, string sDBName)
        {
            string ret = sServerName;
            string sDatabaseName = "database=" + sDBName + ";";
            ret += Integrated_Security_Setting;
            ret += sDatabaseName;
            return ret;
        }

        /// <summary>
        /// The string is rebuilt on every read, so changes to the underlying settings take effect
        /// on the next access.
        /// </summary>
        public static string ConnectionString => GetConnectionString();
        private static string GetConnectionString()
        {
            // A non-empty override takes precedence over every other source.
            if (Cyleno.Reporter.Shared.StringExtensions.NotEmpty(Cyleno.Reporter.Settings.ServiceSettings.OverridedSqlConnectionString))
            {
                return Cyleno.Reporter.Settings.ServiceSettings.OverridedSqlConnectionString;
            }

            // With the server or database name empty, the app config string is the only fallback;
            // without it the method throws instead of building a partial string.
            if (Cyleno.Reporter.Shared.StringExtensions.IsEmpty(CommonSettings.DatabaseServer) || Cyleno.Reporter.Shared.StringExtensions.IsEmpty(CommonSettings.DatabaseName))
            {
                if (Cyleno.Reporter.Shared.StringExtensions.NotEmpty(Cyleno.Reporter.Settings.AppConfigSettings.SqlConnectionString))
                {
                    return Cyleno.Reporter.Settings.AppConfigSettings.SqlConnectionString;
                }
                throw new Cyleno.Reporter.Shared.Exceptions.InvalidServerSettingsException("Database connection settings error. Check connection settings.");
            }

            var csb = new Microsoft.Data.SqlClient.SqlConnectionStringBuilder()
            {
                DataSource = CommonSettings.DatabaseServer,
                InitialCatalog = CommonSettings.DatabaseName,
                ConnectTimeout = ReporterSettings.SqlConnectionTimeout.Less1ToNull() ?? 30,
                IntegratedSecurity = !CommonSettings.DatabaseSqlAuth,

                MultipleActiveResultSets = CommonSettings.DatabaseMultipleActiveResultSets,
                MultiSubnetFailover = CommonSettings.SqlServerMultiSubnetFailover,
                TrustServerCertificate = CommonSettings.DatabaseTrustServerCertificate,
            };
            // The mode is compared as an int against the enum values; any other value leaves
            // Encrypt at the builder's default.
            switch (CommonSettings.DatabaseConnectionEncryptionMode)
            {
                case (int)DatabaseConnectionEncryptionModeEnum.ConnectionOnly:
                    csb.Encrypt = Microsoft.Data.SqlClient.SqlConnectionEncryptOption.Optional;
                    break;
                case (int)DatabaseConnectionEncryptionModeEnum.DataTransferring:
                    csb.Encrypt = Microsoft.Data.SqlClient.SqlConnectionEncryptOption.Mandatory;
                    break;
                case (int)DatabaseConnectionEncryptionModeEnum.DataTransferringStrict:
                    csb.Encrypt = Microsoft.Data.SqlClient.SqlConnectionEncryptOption.Strict;
                    break;
            }
            if (CommonSettings.DatabaseSqlAuth)
            {
                csb.UserID = CommonSettings.DatabaseLogin;
                csb.Password = CommonSettings.DatabasePassword;
            }

            return csb.ConnectionString;
        }

        public static TimeSpan SQLCommandTimeout => ReporterRegistrySettings.SQLCommandTimeout;
        public static TimeSpan StopThreadTimeout => ReporterRegistrySettings.StopThreadTimeout;

        private static void InitStartTimeCalcLogFromReg()
        {
            // Reads the flag once, at call time; a later registry change takes effect only when
            // this runs again.
            DBCommon.Task.LoggingEnabled = ReporterRegistrySettings.JobStartTimeCalculationLogging;
        }

        public static void InitSchedulingServiceSettings()
        {
            InitStartTimeCalcLogFromReg();
        }
    }

}
