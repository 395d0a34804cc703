/*
 * Reads and writes settings of the reporting service: whether its Windows service is registered,
 * the SQL command timeout kept in the registry, and the report viewer URI. The URI is read from
 * the registry first and, only if it is empty there, from a single-row settings table in SQL
 * Server. Registry access goes through RegistryHelper, and database reads use
 * CommonSettings.SqlConnectionString. Database failures are logged and replaced by a default.
 */
using System;
using System.ComponentModel;
using Microsoft.Data.SqlClient;
using System.ServiceProcess;
using Utilities;

namespace MelneRio.SettingsTool
{
    internal class ReporterServerSettings
    {
        public const string ServiceName = "CylenoRSS";
        public const string ServiceDisplayName = "Cyleno ONE Reporting Service";

        private const string RegistryPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\Cyleno\Reporter Enterprise";
        private const string SettingsTable = @"[reporter].[ServerSettings]";

        public static bool IsInstalled()
        {
            try
            {
                using var serviceController = new ServiceController(ServiceName);
                // Reading Status makes the controller query the service manager, so a missing
                // service surfaces here as an InvalidOperationException wrapping Win32 error 1060.
                var _ = serviceController.Status;
            }
            catch (InvalidOperationException e) when (e.InnerException is Win32Exception { NativeErrorCode: 1060 /*ERROR_SERVICE_DOES_NOT_EXIST*/ })
            {
                // Only the "service does not exist" case yields false; any other failure, such as
                // access denied, propagates to the caller.
                return false;
            }
            return true;
        }

        private const string SqlCommandTimeoutName = "SQLCommandTimeout";
        public static TimeSpan SqlCommandTimeout
        {
            get
            {
                // The registry stores whole seconds; a missing value gives 18000 seconds, i.e. 5
                // hours.
                var sqlCommandTimeout = RegistryHelper.GetIntValue(RegistryPath, SqlCommandTimeoutName, 18000);
                return TimeSpan.FromSeconds(sqlCommandTimeout);
            }
            set
            {
                // Convert.ToInt32 rounds half to even, so 90.5 s is stored as 90 and 91.5 s as 92.
                // A TimeSpan beyond int range throws OverflowException here, before the 0..86400
                // (one day) range checks run.
                var sqlCommandTimeoutInSeconds = Convert.ToInt32(value.TotalSeconds);
                const int maxValue = 86400;
                if (sqlCommandTimeoutInSeconds > maxValue)
                {
                    throw new ArgumentOutOfRangeException(SqlCommandTimeoutName, $"Value can not be more than {maxValue} seconds.");
                }
                if (sqlCommandTimeoutInSeconds < 0)
                {
                    throw new ArgumentOutOfRangeException(SqlCommandTimeoutName, $"Value can not be less than 0");
                }
                RegistryHelper.SetValue(RegistryPath, SqlCommandTimeoutName, sqlCommandTimeoutInSeconds);
            }
        }

        /// <summary>
        /// Gets the report viewer URI for report URLs generation.
        /// </summary>
        public const string ReportViewerUriName = "ReportViewerUri";
        public static string ReportViewerUri
        {
            get
            {
                var reportViewerUri = RegistryHelper.GetStringValue(RegistryPath, ReportViewerUriName, string.Empty);
                if (string.IsNullOrEmpty(reportViewerUri))
                {
                    // The registry value takes priority; the database is queried only when it is
                    // missing or empty, and a failed query gives an empty string.
                    reportViewerUri = GetDbSetting(ReportViewerUriName, string.Empty);
                }
                return reportViewerUri;
            }
        }

        private static string GetDbSetting(string name, string defaultValue)
        {
            try
            {
                using var connection = new SqlConnection(CommonSettings.SqlConnectionString);
                connection.Open();
                // The setting name is used as a column of the settings table, and only the first
                // row returned is read.
                using var command = new SqlCommand($"SELECT [{name}] FROM {SettingsTable}", connection);
                var reader = command.ExecuteReader();
                reader.Read();
                // A NULL or non-string column gives defaultValue. With no rows, Read returns
                // false, the indexer throws, and the catch also returns defaultValue.
                return reader[name] as string ?? defaultValue;
            }
            catch (Exception ex)
            {
                BaseLog.WriteError(ex);
                return defaultValue;
            }
        }
    }
}
