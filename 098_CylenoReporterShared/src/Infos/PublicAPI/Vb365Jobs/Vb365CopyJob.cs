/*
 * Holds one copy job record as settable properties; it has the backup job's shape, except that
 * ScheduleType takes the place of Description and BackupType and the proxy Guid is named ProxyId.
 */
using System;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs
{
    /// <summary>
    /// Information about backup copy job in Cyleno backup for Microsoft 365 version 8.0 and above.
    /// </summary>
    public class Vb365CopyJob
    {
        public Guid CopyJobUid { get; set; }

        public string? Name { get; set; }

        public long Vb365ServerId { get; set; }

        /// <summary>
        /// Status uses the first Vb365JobStatus enum, the same one Vb365BackupJob uses.
        /// </summary>
        public Vb365JobStatus Status { get; set; }

        public Vb365CopyJobScheduleType ScheduleType { get; set; }


        public bool IsEnabled { get; set; }

        public Guid? OrganizationUid { get; set; }

        public string? OrganizationName { get; set; }

        public Guid? RepositoryUid { get; set; }

        public string? RepositoryName { get; set; }

        public Guid? ProxyId { get; set; }

        public string? ProxyName { get; set; }

        /// <summary>
        /// LastRun and the figures after it are each nullable, so any of them can be absent on its
        /// own.
        /// </summary>
        public DateTime? LastRun { get; set; }

        public int? LastRunDurationSec { get; set; }

        public long? LastTransferredDataBytes { get; set; }

        public long? ProcessedItems { get; set; }
    }
}
