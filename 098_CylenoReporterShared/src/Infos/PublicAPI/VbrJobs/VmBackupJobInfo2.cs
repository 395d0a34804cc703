namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    /// <summary>
    /// Published as VmBackupJobInfo, so clients see one schema name for both classes. It adds
    /// Details, and its other fields must match VmBackupJobInfo.
    /// </summary>
    [CustomSwaggerSchema(Name = "VmBackupJobInfo")]
    public class VmBackupJobInfo2
    {
        /// <summary>
        /// Unique identifier of VM Backup job in VBR.
        /// </summary>
        public Guid? VmBackupJobUid { get; set; }

        public long BackupServerId { get; set; }

        public BackupJobStatus Status { get; set; }

        /// <summary>
        /// Null when no details exist.
        /// </summary>
        public IEnumerable<string>? Details { get; set; }

        /// <summary>
        /// Job name.
        /// </summary>
        public string? Name { get; set; }

        /// <summary>
        /// Job description.
        /// </summary>
        public string? Description { get; set; }

        /// <summary>
        /// Platform type.
        /// </summary>
        public VmBackupJobPlatform Platform { get; set; }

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

        /// <summary>
        /// Stored on disk as part of incremental backup (full backup excluded) (bytes).
        /// </summary>
        public long? LastTransferredDataBytes { get; set; }
    }
}
