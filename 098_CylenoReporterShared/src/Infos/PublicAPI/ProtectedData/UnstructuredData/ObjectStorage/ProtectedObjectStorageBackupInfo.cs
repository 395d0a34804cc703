/*
 * Describes one backup of a protected object storage in the same shape as
 * ProtectedFileShareBackupInfo2, but with ObjectStorageUidInVbr and ObjectStorageBackupJobType.
 * Backup and archive locations are nested ProtectedDataRepositoryInfo2 records that start null,
 * and every identifier here is nullable.
 */
using System;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.ObjectStorage
{
    [CustomSwaggerSchema(Name = "ProtectedObjectStorageBackupInfo")]
    public class ProtectedObjectStorageBackupInfo
    {
        public Guid? BackupUid { get; set; }

        public Guid? ObjectStorageUidInVbr { get; set; }

        public Guid? JobUid { get; set; }

        public string JobName { get; set; }

        public ObjectStorageBackupJobType JobType { get; set; }

        public long? BackupSize { get; set; }

        public long? ArchiveSize { get; set; }

        /// <summary>
        /// Not nullable, so a new instance reports 0.
        /// </summary>
        public int RestorePoints { get; set; }

        public DateTime? LastProtectedDate { get; set; }

        public ProtectedDataRepositoryInfo2 Repository { get; set; }

        public ProtectedDataRepositoryInfo2 ArchiveRepository { get; set; }

        public long? BackupServerId { get; set; }

        public string BackupServerName { get; set; }
    }
}
