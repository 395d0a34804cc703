/*
 * Holds one backup job record as settable properties with no behaviour; the job Guid, server id,
 * Status, BackupType and IsEnabled are non-nullable, while the organization, repository and proxy
 * links and the last-run figures may be null.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs
{
    /// <summary>
    /// Information about backup job in Cyleno backup for Microsoft 365 version 8.0 and above.
    /// </summary>
    public class Vb365BackupJob
    {
        public Guid BackupJobUid { get; set; }

        public string? Name { get; set; }

        public long Vb365ServerId { get; set; }

        public Vb365JobStatus Status { get; set; }

        public string? Description { get; set; }

        public Vb365BackupType BackupType { get; set; }

        public bool IsEnabled { get; set; }

        /// <summary>
        /// Organization, repository and proxy each appear as a nullable Guid paired with a name,
        /// and the two values are set independently.
        /// </summary>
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
