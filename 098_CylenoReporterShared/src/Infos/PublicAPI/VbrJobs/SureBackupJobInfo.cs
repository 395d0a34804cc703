namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    /// <summary>
    /// The identifier is a non-nullable Guid, so a missing value becomes Guid.Empty. The VM job
    /// models give null instead.
    /// </summary>
    public class SureBackupJobInfo
    {
        public Guid SureBackupJobUid { get; set; }

        /// <summary>
        /// Not nullable. A missing value reads as 0.
        /// </summary>
        public long BackupServerId { get; set; }

        public string? Name { get; set; }

        public BackupJobStatus Status { get; set; }

        /// <summary>
        /// Username that has created job.
        /// </summary>
        public string? CreatedBy { get; set; }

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
