/*
 * Message texts for report banners about outdated, unlicensed or incompatible backup data; the
 * templates take server lists through placeholders in string.Format style.
 */
using System.Linq;

namespace Cyleno.Reporter.Shared.Infos.Banners
{
    public static class BackupBannersConstants
    {
        /// <summary>
        /// The \n splits each message so the advice about triggered alarms starts on its own line.
        /// </summary>
        public const string DefaultMessage = "The report data might be outdated.\nReview the triggered alarms to narrow down the issue.";
        public const string MessageOutdatedBackupTemplate = "The report data might be outdated for the following backup servers: {0}.\nReview the triggered alarms to narrow down the issue.";
        public const string MessageOutdatedEnterpriseManagerTemplate = "The report data might be outdated for the following Enterprise Manager servers: {0}.\nReview the triggered alarms to narrow down the issue.";
        /// <summary>
        /// The placeholders are swapped against the reading order: argument {0} fills the
        /// Enterprise Manager list and {1} the backup server list, so pass Enterprise Manager names
        /// first.
        /// </summary>
        public const string MessageOutdatedMixedTemplate= "The report data might be outdated for the following backup servers: {1} and Enterprise Manager servers: {0}.\nReview the triggered alarms to narrow down the issue.";
        public const string UnlicensedWorkloadsTemplate = "The report contains data from the backup servers with unlicensed workloads: {0}." +
                                                          "You must update the existing license or decrease the number of managed objects.";
        public const string IncompatibleBackupVersionTemplate = "The report missed data from the outdated backup servers." +
                                                                "To get complete data in this report, upgrade the following Cyleno Backup & Replication servers: {0}.";
    }
}
