namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    /// <summary>
    /// API model of a file to tape job. Every field except BackupServerId and Status is nullable,
    /// so a value the source does not supply reads as null rather than zero.
    /// </summary>
    public class FileToTapeJobInfo
    {
        /// <summary>
        /// Unique identifier of File to tape job in VBR.
        /// </summary>
        public Guid? FileToTapeJobUid { get; set; }

        /// <summary>
        /// Not nullable. When the JSON leaves it out, deserialization sets it to 0.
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
