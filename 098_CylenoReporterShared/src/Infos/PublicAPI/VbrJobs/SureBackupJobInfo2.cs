namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    /// <summary>
    /// Published in the schema as SureBackupJobInfo. It adds Details and otherwise matches that
    /// class field for field.
    /// </summary>
    [CustomSwaggerSchema(Name = "SureBackupJobInfo")]
    public class SureBackupJobInfo2
    {
        /// <summary>
        /// Non-nullable, so a value left out of the JSON deserializes as Guid.Empty.
        /// </summary>
        public Guid SureBackupJobUid { get; set; }

        public long BackupServerId { get; set; }

        public string? Name { get; set; }

        public BackupJobStatus Status { get; set; }

        public IEnumerable<string>? Details { get; set; }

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
