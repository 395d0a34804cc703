using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.Models.Constants
{
    /// <summary>
    /// Report uids are kept as strings so they can be const; each must be a valid GUID string,
    /// because Guid.Parse throws FormatException otherwise.
    /// </summary>
    public static class DatasetConstant
    {
        /// <summary>
        /// Name of Report Data set that required caching data
        /// </summary>
        public const string CachedDatasetName = "dsData";

        /// <summary>
        /// Uid of 'Cyleno Backup & Replication | Infrastructure' report
        /// </summary>
        public const string ReportInfrastructure = "826c90df-3d1a-4ec1-8398-df9ef2fabeb9";

        /// <summary>
        /// Uid of 'Cyleno Backup & Replication | Workload Protection History' report
        /// </summary>
        public const string WorkloadProtectionHistoryUid = "1805e89f-3e7f-445c-936e-ca284deda413";

        /// <summary>
        /// Uid of 'Cyleno Backup & Replication | Infrastructure Audit' report
        /// </summary>
        public const string BackupInfrastructureAuditUid = "3e3667c9-3b92-46cf-ab03-a435d431379e";

        /// <summary>
        /// Uid of 'Cyleno Backup & Replication | Backup Objects Change Tracking' report
        /// </summary>
        public const string BackupObjectChangeTrackingUid = "3589f9ee-09c0-4b57-9d04-a0989ff3a959";

        /// <summary>
        /// Uid of 'Cyleno Backup & Replication | Job History' report
        /// </summary>
        public const string JobHistoryUid = "e5f36e2f-dc78-4418-b963-39f267db75d8";

        /// <summary>
        /// Uid of 'Cyleno Cloud Connect | Backups Statistics' report
        /// </summary>
        public const string BackupBillingUid = "db91537f-90c7-4e2e-9496-c4dc20a4c21a";
        
        /// <summary>
        /// Uid of 'Cyleno Backup & Replication | Built Report' report
        /// </summary>
        public static readonly Guid ReportBuilderReportUid = Guid.Parse("1d726c88-a210-41ed-8268-2c8f97cbcf08");
        
        
        /// <summary>
        /// The identifier used to technically bind all reports to a single backup server.
        /// </summary>
        public static readonly long AllBackupServersID = 1002L;

        /// <summary>
        /// Membership tests use Guid equality, so letter case in the uid strings does not matter.
        /// ReportInfrastructure and ReportBuilderReportUid are not in this set. A bad uid string
        /// makes Guid.Parse throw during static initialization, which fails the first access to any
        /// static field of DatasetConstant with TypeInitializationException. Adding a duplicate uid
        /// leaves the set unchanged.
        /// </summary>
        public static readonly IReadOnlySet<Guid> CachedReportsSet = new HashSet<Guid>
        {
            Guid.Parse(WorkloadProtectionHistoryUid),
            Guid.Parse(BackupInfrastructureAuditUid),
            Guid.Parse(BackupObjectChangeTrackingUid),
            Guid.Parse(JobHistoryUid),
            Guid.Parse(BackupBillingUid),
        };
    }
}
