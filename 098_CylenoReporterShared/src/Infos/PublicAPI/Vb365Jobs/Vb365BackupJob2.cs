/*
 * Holds the same backup job fields as Vb365BackupJob, but uses the Vb365JobStatus2 and
 * Vb365BackupType2 enums and adds a Details list of strings.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs
{
    /// <summary>
    /// The attribute's Name is Vb365BackupJob, which is this class's name without its 2 suffix.
    /// </summary>
    [CustomSwaggerSchema(Name = "Vb365BackupJob")]
    public class Vb365BackupJob2
    {
        public Guid BackupJobUid { get; set; }

        public string? Name { get; set; }

        public long Vb365ServerId { get; set; }

        public Vb365JobStatus2 Status { get; set; }

        /// <summary>
        /// Details is nullable, so a job with nothing to report may leave it null rather than
        /// empty.
        /// </summary>
        public IEnumerable<string>? Details { get; set; }

        public string? Description { get; set; }

        public Vb365BackupType2 BackupType { get; set; }

        public bool IsEnabled { get; set; }

        public Guid? OrganizationUid { get; set; }

        public string? OrganizationName { get; set; }

        public Guid? RepositoryUid { get; set; }

        public string? RepositoryName { get; set; }

        public Guid? ProxyUid { get; set; }

        public string? ProxyName { get; set; }

        public DateTime? LastRun { get; set; }

        public int? LastRunDurationSec { get; set; }

        public long? LastTransferredDataBytes { get; set; }

        public long? ProcessedItems { get; set; }
    }
}
