/*
 * Two settable records describe one backup of a protected computer: its job and job type, source
 * and restore point sizes in bytes, restore point count and last protection date. Each class nests
 * a repository record, ProtectedDataRepositoryInfo in the first and ProtectedDataRepositoryInfo2
 * in the second. Because the types differ, code mapping one class onto the other must convert
 * Repository and JobType rather than copy them. ProtectedComputerBackupInfo2 also adds
 * BackupServerName and carries CustomSwaggerSchema Name "ProtectedComputerBackupInfo".
 */
using System;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Computer
{
    public class ProtectedComputerBackupInfo
    {
        public Guid BackupUid { get; set; }

        public string Name { get; set; }

        public Guid? ComputerUidInVbr { get; set; }

        public Guid? JobUid { get; set; }

        public string JobName { get; set; }

        public AgentBackupJobType JobType { get; set; }

        public long? UsedSourceSizeBytes { get; set; }

        public long? ProvisionedSourceSizeBytes { get; set; }

        public long? TotalRestorePointSizeBytes { get; set; }

        public long? LatestRestorePointSizeBytes { get; set; }

        public int RestorePoints { get; set; }

        public DateTime? LastProtectedDate { get; set; }

        /// <summary>
        /// Left null on a new instance, so readers must check it before reading its fields.
        /// </summary>
        public ProtectedDataRepositoryInfo Repository { get; set; }

        public long? BackupServerId { get; set; }
    }

    [CustomSwaggerSchema(Name = "ProtectedComputerBackupInfo")]
    public class ProtectedComputerBackupInfo2
    {
        public Guid BackupUid { get; set; }

        public string Name { get; set; }

        public Guid? ComputerUidInVbr { get; set; }

        public Guid? JobUid { get; set; }

        public string JobName { get; set; }

        public AgentBackupJobType2 JobType { get; set; }

        public long? UsedSourceSizeBytes { get; set; }

        public long? ProvisionedSourceSizeBytes { get; set; }

        public long? TotalRestorePointSizeBytes { get; set; }

        public long? LatestRestorePointSizeBytes { get; set; }

        public int RestorePoints { get; set; }

        public DateTime? LastProtectedDate { get; set; }

        public ProtectedDataRepositoryInfo2 Repository { get; set; }

        public long? BackupServerId { get; set; }

        public string BackupServerName { get; set; }
    }
}
