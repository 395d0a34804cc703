namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    /// <summary>
    /// The schema name matches the class name here, with no paired class. The identifier is spelled
    /// ObjectStoraBackupJobUid, and renaming it changes the JSON key that clients read.
    /// </summary>
    [CustomSwaggerSchema(Name = "ObjectStorageBackupJobInfo")]
    public class ObjectStorageBackupJobInfo
    {
        /// <summary>
        /// Unique identifier of object storage backup job in VBR.
        /// </summary>
        public Guid? ObjectStoraBackupJobUid { get; set; }

        public long BackupServerId { get; set; }

        public BackupJobStatus Status { get; set; }

        /// <summary>
        /// Null when no details are supplied. It may also be an empty sequence, so callers should
        /// handle both.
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
