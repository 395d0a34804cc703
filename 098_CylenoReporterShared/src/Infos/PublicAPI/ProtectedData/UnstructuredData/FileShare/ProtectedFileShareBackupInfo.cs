/*
 * Two settable records describe one backup of a protected file share: its job and job type, backup
 * and archive sizes, restore point count and last protection date. Each class nests two repository
 * records, one for backups and one for archives. ProtectedFileShareBackupInfo2, with
 * CustomSwaggerSchema Name "ProtectedFileShareBackupInfo", uses FileShareBackupJobType2 and
 * ProtectedDataRepositoryInfo2 instead and adds BackupServerName.
 */
using System;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare
{
    public class ProtectedFileShareBackupInfo
    {
        /// <summary>
        /// Even the backup uid is nullable here, unlike in the computer and cloud VM backup
        /// records.
        /// </summary>
        public Guid? BackupUid { get; set; }

        public Guid? FileShareUidInVbr { get; set; }

        public Guid? JobUid { get; set; }

        public string JobName { get; set; }

        public FileShareBackupJobType JobType { get; set; }

        public long? BackupSize { get; set; }

        public long? ArchiveSize { get; set; }

        public int RestorePoints { get; set; }

        public DateTime? LastProtectedDate { get; set; }

        public ProtectedDataRepositoryInfo Repository { get; set; }

        /// <summary>
        /// Both repository properties start null, and either may be absent on an instance.
        /// </summary>
        public ProtectedDataRepositoryInfo ArchiveRepository { get; set; }

        public long? BackupServerId { get; set; }
    }

    [CustomSwaggerSchema(Name = "ProtectedFileShareBackupInfo")]
    public class ProtectedFileShareBackupInfo2
    {
        public Guid? BackupUid { get; set; }

        public Guid? FileShareUidInVbr { get; set; }

        public Guid? JobUid { get; set; }

        public string JobName { get; set; }

        public FileShareBackupJobType2 JobType { get; set; }

        public long? BackupSize { get; set; }

        public long? ArchiveSize { get; set; }

        public int RestorePoints { get; set; }

        public DateTime? LastProtectedDate { get; set; }

        public ProtectedDataRepositoryInfo2 Repository { get; set; }

        public ProtectedDataRepositoryInfo2 ArchiveRepository { get; set; }

        public long? BackupServerId { get; set; }

        public string BackupServerName { get; set; }
    }
}
