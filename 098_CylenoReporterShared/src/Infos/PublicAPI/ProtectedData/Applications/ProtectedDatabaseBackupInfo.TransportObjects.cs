/*
 * Describes one backup of a protected application database: the backup and database identifiers,
 * the owning application and backup server by ID and name, the job that made it, session task
 * counts by outcome, the last database and log protection times, and the repository.
 */
using System;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Applications
{
    /// <summary>
    /// The attribute gives the schema the name ProtectedDatabaseBackupInfo, matching the class
    /// without the suffix.
    /// </summary>
    [CustomSwaggerSchema(Name = "ProtectedDatabaseBackupInfo")]
    public class ProtectedDatabaseBackupInfo2
    {
        public Guid? BackupUid { get; set; }
        public Guid? DatabaseUidInVbr { get; set; }

        public string DatabaseName { get; set; }
        public Guid? ApplicationUidInVbr { get; set; }

        public string ApplicationName { get; set; }

        public ProtectedApplicationPlatform ApplicationPlatform { get; set; }
        public long? BackupServerId { get; set; }

        public string BackupServerName { get; set; }
        /// <summary>
        /// JobUid is a non-nullable Guid, unlike the other identifiers, so an unset value is
        /// Guid.Empty rather than null.
        /// </summary>
        public Guid JobUid { get; set; }
        public string JobName { get; set; }
        public int? SessionTasks { get; set; }
        public int? SuccessSessionTasks { get; set; }
        public int? FailedSessionTasks { get; set; }
        public int? WarningSessiontasks { get; set; }
        public DateTime? LastDatabaseProtectionDate { get; set; }
        public DateTime? LastLogProtectionDate { get; set; }

        /// <summary>
        /// Repository uses ProtectedDataRepositoryInfo2, so this record stays within the suffixed
        /// type family.
        /// </summary>
        public ProtectedDataRepositoryInfo2 Repository { get; set; }
    }
}
