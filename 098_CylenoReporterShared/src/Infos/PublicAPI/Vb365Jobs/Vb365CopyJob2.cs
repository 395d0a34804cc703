/*
 * Holds the same copy job fields as Vb365CopyJob, with Vb365JobStatus2 and
 * Vb365CopyJobScheduleType2 in place of the first enums and an added nullable Details list of
 * strings.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs
{
    /// <summary>
    /// The attribute's Name is Vb365CopyJob, which matches this class's name without its 2 suffix,
    /// as Vb365BackupJob2 does for backup jobs.
    /// </summary>
    [CustomSwaggerSchema(Name = "Vb365CopyJob")]
    public class Vb365CopyJob2
    {
        public Guid CopyJobUid { get; set; }

        public string? Name { get; set; }

        public long Vb365ServerId { get; set; }

        public Vb365JobStatus2 Status { get; set; }

        public IEnumerable<string>? Details { get; set; }

        public Vb365CopyJobScheduleType2 ScheduleType { get; set; }

        public bool IsEnabled { get; set; }

        public Guid? OrganizationUid { get; set; }

        public string? OrganizationName { get; set; }

        public Guid? RepositoryUid { get; set; }

        public string? RepositoryName { get; set; }

        public Guid? ProxyId { get; set; }

        public string? ProxyName { get; set; }

        public DateTime? LastRun { get; set; }

        public int? LastRunDurationSec { get; set; }

        public long? LastTransferredDataBytes { get; set; }

        public long? ProcessedItems { get; set; }
    }
}
