/*
 * Two settable records describe one restore point of a computer backup. Each point is keyed by a
 * non-nullable RestorePointUid and linked by nullable computer, backup, job and repository uids.
 * The records keep three separate nullable sizes, along with a creation date, an incremental flag
 * and an immutability end. ProtectedComputerBackupRestorePointInfo2, with CustomSwaggerSchema Name
 * "ProtectedComputerBackupRestorePointInfo", adds JobName and FileCreationTime.
 */
using System;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Computer
{
    public class ProtectedComputerBackupRestorePointInfo
    {
        public Guid RestorePointUid { get; set; }

        public Guid? ComputerUidInVbr { get; set; }

        public Guid? BackupUid { get; set; }

        public Guid? JobUid { get; set; }

        public Guid? RepositoryUid { get; set; }

        public long? SizeBytes { get; set; }

        public long? SourceSizeBytes { get; set; }

        public long? OriginalSizeBytes { get; set; }

        public DateTime? BackupCreationDate { get; set; }

        /// <summary>
        /// Nullable, so false and unknown stay distinct.
        /// </summary>
        public bool? IsIncremental { get; set; }

        public DateTime? ImmutableTill { get; set; }
    }

    [CustomSwaggerSchema(Name = "ProtectedComputerBackupRestorePointInfo")]
    public class ProtectedComputerBackupRestorePointInfo2
    {
        public Guid RestorePointUid { get; set; }

        public Guid? ComputerUidInVbr { get; set; }

        public Guid? BackupUid { get; set; }

        public Guid? JobUid { get; set; }

        public string JobName { get; set; }

        public Guid? RepositoryUid { get; set; }

        public long? SizeBytes { get; set; }

        public long? SourceSizeBytes { get; set; }

        public long? OriginalSizeBytes { get; set; }

        public DateTime? BackupCreationDate { get; set; }

        public bool? IsIncremental { get; set; }

        public DateTime? ImmutableTill { get; set; }

        /// <summary>
        /// Kept apart from BackupCreationDate, and either of the two can be null on its own.
        /// </summary>
        public DateTime? FileCreationTime { get; set; }
    }
}
