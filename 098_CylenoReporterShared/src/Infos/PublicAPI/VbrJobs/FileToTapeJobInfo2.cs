namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    /// <summary>
    /// Appears in the API schema under the name FileToTapeJobInfo, so both classes share one
    /// published name. Keep their common fields in step when editing either one.
    /// </summary>
    [CustomSwaggerSchema(Name = "FileToTapeJobInfo")]
    public class FileToTapeJobInfo2
    {
        /// <summary>
        /// Unique identifier of File to tape job in VBR.
        /// </summary>
        public Guid? FileToTapeJobUid { get; set; }

        public long BackupServerId { get; set; }

        public BackupJobStatus Status { get; set; }

        /// <summary>
        /// Status details that FileToTapeJobInfo lacks. Null when none are supplied.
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
