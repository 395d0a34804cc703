namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    /// <summary>
    /// Has no transferred data size field, unlike the backup, copy and replication job models.
    /// </summary>
    public class VmSnapshotOnlyJobInfo
    {
        /// <summary>
        /// Nullable, so a job with no known identifier serializes as null.
        /// </summary>
        public Guid? VmSnapshotOnlyJobUid { get; set; }

        public long BackupServerId { get; set; }

        public BackupJobStatus Status { get; set; }

        /// <summary>
        /// Job name.
        /// </summary>
        public string? Name { get; set; }
        
        /// <summary>
        /// Job description.
        /// </summary>
        public string? Description { get; set; }

        /// <summary>
        /// Started on.
        /// </summary>
        public DateTime? LastRun { get; set; }
        
        /// <summary>
        /// Last run duration, sec.
        /// </summary>
        public int? LastRunDurationSec { get; set; }
        
        /// <summary>
        /// Average duration, sec.
        /// </summary>
        public int? AvgDurationSec { get; set; }
    }
}
