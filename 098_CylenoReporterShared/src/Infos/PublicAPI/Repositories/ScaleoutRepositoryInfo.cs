/*
 * ScaleoutRepositoryInfo describes a scale-out repository: ids, backup server, name, capacity and
 * free space, running tasks, OutOfSpaceInDays, state, ScaleoutRepositoryPolicy, and copy, move and
 * archiving settings with archive encryption. Its ScaleoutRepositoryId is non-nullable, whereas
 * PerformanceTierExtentInfo holds a nullable field of that name.
 */
using System;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Repositories
{
    public class ScaleoutRepositoryInfo
    {
        public long ScaleoutRepositoryId { get; set; }

        public Guid? ScaleoutRepositoryUidInVbr { get; set; }

        public long BackupServerId { get; set; }

        public string Name { get; set; }

        public long? CapacityBytes { get; set; }

        public long? FreeSpaceBytes { get; set; }

        public int RunningTasks { get; set; }

        public int? OutOfSpaceInDays { get; set; }

        public RepositoryState State { get; set; }

        public ScaleoutRepositoryPolicy ScaleoutRepositoryPolicy { get; set; }

        public bool? CopyPolicy { get; set; }

        public int? MovePolicyInDays { get; set; }

        public int? ArchivingPolicyInDays { get; set; }

        public bool? EncryptArchivedData { get; set; }
    }
}
