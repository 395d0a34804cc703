/*
 * Gathers values shared across the code: fixed user names, display names for background task
 * types, the log folder paths, and groups of SQL error numbers. The two role-based user names are
 * read from enum member names once, when the class is first used. TaskTypeNames reuses the
 * task-name constants for its first eight entries and gives literal text for the other three. The
 * two log paths are properties, so they are rebuilt on every read rather than stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared
{
    public static class SharedConstants
    {
        public const string CylenoBuildEdition = "STANDARD";

        public const string AdminUserName = "Administrator";

        /// <summary>
        /// Enum.GetName returns the member's identifier as text, so this holds "ReportUser"; a null
        /// result throws during static initialisation, which callers see as a
        /// TypeInitializationException on first use of any member of the class.
        /// </summary>
        public static readonly string ReportUserName = Enum.GetName(typeof(AccessTokenRole), AccessTokenRole.ReportUser)
            ?? throw new InvalidOperationException();

        public static readonly string DashboardUserName = Enum.GetName(typeof(AccessTokenRole), AccessTokenRole.DashboardUser)
            ?? throw new InvalidOperationException();

        public const string DataAdministrationTaskName = "Database maintenance";

        public const string CapacityPlanningTaskName = "Deployment projects calculation";

        public const string AggregatePropertiesTaskName = "Object properties data collection";

        public const string BusinessviewDataTaskName = "Business View categories refresh";

        public const string LicenseReportTaskName = "License usage report generation";

        public const string ScheduleDashboardTaskName = "Dashboard scheduling";

        public const string ScheduleFolderTaskName = "Report folder scheduling";

        public const string ScheduleReportingTaskName = "Report scheduling";

        public const string DppoUpdateTableTaskName = "Threat Center refresh data scheduling";

        public const string IndexesUpgradeTaskName = "Reporting database optimization";

        public const string MelneRioReporterDbwritemutex = "MelneRio.Reporter.DBWriteMutex";

        /// <summary>
        /// Built from the machine-wide common application data folder plus four fixed folder names;
        /// it is recomputed on each access and nothing here creates the folder.
        /// </summary>
        public static string LogDirectory => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "Cyleno", "Cyleno ONE", "Logs", "Reporter");

        /// <summary>
        /// Derived from LogDirectory, so changing that path moves the task logs with it.
        /// </summary>
        public static string TasksLogDirectory => Path.Combine(LogDirectory, "Tasks");

        /// <summary>
        /// Reading a TaskType with no entry through the indexer throws KeyNotFoundException, so use
        /// TryGetValue for values not listed; a duplicate key added here would throw
        /// ArgumentException while the class initialises.
        /// </summary>
        public static readonly IDictionary<TaskType, string> TaskTypeNames = new Dictionary<TaskType, string>
        {
            { Shared.Enums.TaskType.DataAdministration, DataAdministrationTaskName },
            { Shared.Enums.TaskType.CapacityPlanning, CapacityPlanningTaskName },
            { Shared.Enums.TaskType.AggregateProperties, AggregatePropertiesTaskName },
            { Shared.Enums.TaskType.BusinessviewData, BusinessviewDataTaskName },
            { Shared.Enums.TaskType.LicenseReport, LicenseReportTaskName },
            { Shared.Enums.TaskType.ScheduleDashboard, ScheduleDashboardTaskName },
            { Shared.Enums.TaskType.ScheduleFolder, ScheduleFolderTaskName },
            { Shared.Enums.TaskType.ScheduleReporting, ScheduleReportingTaskName },

            { Shared.Enums.TaskType.EvteTo, "EvteTo caldeRex data collection" },
            { Shared.Enums.TaskType.HyperV, "Microsoft Hyper-V data collection" },
            { Shared.Enums.TaskType.VCloud, "EvteTo vCloud Director data collection" },
        };

        /// Activated when connection to database server has failed
        public static readonly int[] SqlErrorCodesOnNoServer =
        { -2, -1, 2, 21, 53, 18401, 18451, 18458, 18459, 18460, 18461 };

        /// Activated when failed to authorize using account, failed to determine Windows Account PSID
        public static readonly int[] SqlErrorCodesAuthErrors =
        { 18357, 18452, 18456, 18470, 18486, 18487, 18488 };

        // https://learn.microsoft.com/en-us/sql/relational-databases/errors-events/mssqlserver-error-object-reference
        public static readonly int[] SqlErrorCodesForRerun =
        {
            20, 64, 121, 233, 539, 617, 952, 956, 988, 1205, 1807, 3055, // 2008
            // 2012 - no new codes
            5034, 5059, 5061, 5065, 5295, // 2014
            8628, 8645, 10053, 10054, 10060, 10922, 10928, 10929, 10930, 12111, 14258, 19510, 20689, // 2016
            25003, 25738, 25740, 27118, 27230, 30024, 30026, 30085, 33115, 33116, 33136, 40197, 40501, 40602, 40613, 40642, 40648, 40671, 40675, 40806, 40807, 40825, 40938, 41301, 41302, 41305, 41325, 41828, 41838, 41839, // 2017
            45156, 45157, 45161, 45168, 45169, 45182, 47132, 49510, 49918, 49919, 49920 // 2019
        };
    }
}
