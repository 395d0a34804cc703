namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    /// <summary>
    /// Published as VmCopyJobInfo, and this class adds Details. Edit both classes together so the
    /// published shape stays consistent.
    /// </summary>
    [CustomSwaggerSchema(Name = "VmCopyJobInfo")]
    public class VmCopyJobInfo2
    {
        /// <summary>
        /// Unique identifier of VM Copy job in VBR.
        /// </summary>
        public Guid? VmCopyJobUid { get; set; }

        public long BackupServerId { get; set; }

        public BackupJobStatus Status { get; set; }

        /// <summary>
        /// Null when no details are supplied.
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
