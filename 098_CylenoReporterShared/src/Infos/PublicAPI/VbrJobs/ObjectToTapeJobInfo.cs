namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    /// <summary>
    /// This job model already carries Details, and it has no schema attribute or second class.
    /// </summary>
    public class ObjectToTapeJobInfo
    {
        /// <summary>
        /// Unique identifier of object to tape job in VBR.
        /// </summary>
        public Guid? ObjectToTapeJobUid { get; set; }

        /// <summary>
        /// Not nullable, so a value left out of the JSON deserializes as 0.
        /// </summary>
        public long BackupServerId { get; set; }

        public BackupJobStatus Status { get; set; }

        public IEnumerable<string>? Details { get; set; }

        public string? Name { get; set; }

        public string? Description { get; set; }

        public DateTime? LastRun { get; set; }

        public int? LastRunDurationSec { get; set; }

        public int? AvgDurationSec { get; set; }

        /// <summary>
        /// Stored on disk as part of incremental backup (full backup excluded) (bytes).
        /// </summary>
        public long? LastTransferredDataBytes { get; set; }
    }
}
