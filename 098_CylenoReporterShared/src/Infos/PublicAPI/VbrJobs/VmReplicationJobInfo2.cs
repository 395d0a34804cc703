namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    /// <summary>
    /// Published as VmReplicationJobInfo, so both classes share one schema name. It adds Details,
    /// and its other fields must match that class.
    /// </summary>
    [CustomSwaggerSchema(Name = "VmReplicationJobInfo")]
    public class VmReplicationJobInfo2
    {
        /// <summary>
        /// Unique identifier of VM Replication job in VBR.
        /// </summary>
        public Guid? VmReplicationJobUid { get; set; }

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
        public VmReplicationJobPlatform Platform { get; set; }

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
