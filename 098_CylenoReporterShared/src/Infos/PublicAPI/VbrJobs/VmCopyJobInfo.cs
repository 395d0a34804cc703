namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    /// <summary>
    /// Has the same fields as VmBackupJobInfo except Platform. Nullable fields that are never set
    /// serialize as null, not zero.
    /// </summary>
    public class VmCopyJobInfo
    {
        /// <summary>
        /// Unique identifier of VM Copy job in VBR.
        /// </summary>
        public Guid? VmCopyJobUid { get; set; }

        /// <summary>
        /// Not nullable. A value left out of the input becomes 0.
        /// </summary>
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


        /// <summary>
        /// Stored on disk as part of incremental backup (full backup excluded) (bytes).
        /// </summary>
        public long? LastTransferredDataBytes { get; set; }
    }
}
