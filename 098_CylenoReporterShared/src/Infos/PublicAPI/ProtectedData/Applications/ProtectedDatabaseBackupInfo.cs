/*
 * Describes one backup of a protected application database with the fields of
 * ProtectedDatabaseBackupInfo2, except that it has no backup server name, types the platform as
 * ApplicationPlatform and refers to ProtectedDataRepositoryInfo.
 */
using System;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Applications;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Applications
{
    public class ProtectedDatabaseBackupInfo
    {
        public Guid? BackupUid { get; set; }
        public Guid? DatabaseUidInVbr { get; set; }

        public string DatabaseName { get; set; }
        public Guid? ApplicationUidInVbr { get; set; }

        public string ApplicationName { get; set; }

        public ApplicationPlatform ApplicationPlatform { get; set; }
        public long? BackupServerId { get; set; }

        /// <summary>
        /// JobUid cannot be null, so a missing job shows as Guid.Empty.
        /// </summary>
        public Guid JobUid { get; set; }
        public string JobName { get; set; }
        /// <summary>
        /// The session task counts are nullable, so a count that was never filled stays null rather
        /// than zero.
        /// </summary>
        public int? SessionTasks { get; set; }
        public int? SuccessSessionTasks { get; set; }
        public int? FailedSessionTasks { get; set; }
        public int? WarningSessiontasks { get; set; }
        public DateTime? LastDatabaseProtectionDate { get; set; }
        public DateTime? LastLogProtectionDate { get; set; }

        public ProtectedDataRepositoryInfo Repository { get; set; }
    }
}
