/*
 * Holds one backup repository's record as plain settable properties with no logic; only
 * RepositoryId, Type and State are non-nullable, so every other value, including both space
 * figures, may be absent.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Repositories
{
    public class BackupRepositoryInfo
    {
        public long RepositoryId { get; set; }

        public Guid? RepositoryUidInVbr { get; set; }

        public long? BackupServerId { get; set; }

        public string? Name { get; set; }

        /// <summary>
        /// Type and State are enums, not nullable, so an instance that never sets them still
        /// carries the enum's default member rather than null.
        /// </summary>
        public RegularRepositoryType Type { get; set; }

        /// <summary>
        /// Total capacity, bytes
        /// </summary>
        public long? CapacityBytes { get; set; }

        /// <summary>
        /// Free space, bytes
        /// </summary>
        public long? FreeSpaceBytes { get; set; }

        /// <summary>
        /// Both task counts are nullable and set independently; nothing here keeps RunningTasks at
        /// or below MaxConcurrentTasks.
        /// </summary>
        public int? RunningTasks { get; set; }

        public int? MaxConcurrentTasks { get; set; }

        public bool? UpgradeRequired { get; set; }

        public int? OutOfSpaceInDays { get; set; }

        public RepositoryState State { get; set; }

        public string? Path { get; set; }

        public bool? OneBackupFilePerVm { get; set; }

        public bool? IsReFs { get; set; }

        public bool? IsImmutable { get; set; }

        public int? ImmutabilityIntervalDays { get; set; }
    }
}
