/*
 * Registers the dynamic entity types with the Entity Framework Core model by declaring one DbSet
 * property per type on this part of the context. EF Core finds these properties by reflection when
 * it builds the model, so each listed type becomes queryable through the context. Because the sets
 * are protected, only code inside the context or a derived class can reach them.
 */
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities.DynamicRest.Models;

namespace Cyleno.Reporter.Entities
{
    public partial class ReporterDbContext : DbContext, IPriorityContext
    {
        /// <summary>
        /// Each set keeps a setter so EF Core can assign a set instance when the context is
        /// constructed, and virtual lets a derived context replace any of them.
        /// </summary>
        protected virtual DbSet<DynamicCloudDatabasePolicyEntity> DynamicCloudDatabasePolicyEntitySet { get; set; }
        protected virtual DbSet<DynamicCloudNetworkPolicyEntity> DynamicCloudNetworkPolicyEntitySet { get; set; }
        protected virtual DbSet<DynamicCloudInstanceEntity> DynamicCloudInstanceEntitySet { get; set; }
        protected virtual DbSet<DynamicProtectedCloudVmEntity> DynamicProtectedCloudVmEntitySet { get; set; }
        protected virtual DbSet<DynamicProtectedCloudVmBackupEntity> DynamicProtectedCloudVmBackupEntitySet { get; set; }
        protected virtual DbSet<DynamicProtectedCloudVmRestorePointEntity> DynamicProtectedCloudVmRestorePointEntitySet { get; set; }
        protected virtual DbSet<DynamicProtectedCloudFileShareEntity> DynamicProtectedCloudFileShareEntitySet { get; set; }
        protected virtual DbSet<DynamicProtectedCloudFileShareBackupEntity> DynamicProtectedCloudFileShareBackupEntitySet { get; set; }
        protected virtual DbSet<DynamicCloudFileShareRestorePointEntity> DynamicCloudFileShareRestorePointEntitySet { get; set; }
        protected virtual DbSet<DynamicProtectedCloudDatabaseEntity> DynamicProtectedCloudDatabaseEntitySet { get; set; }
        protected virtual DbSet<DynamicProtectedCloudDatabaseBackupEntity> DynamicProtectedCloudDatabaseBackupEntitySet { get; set; }
        protected virtual DbSet<DynamicProtectedCloudDatabaseRestorePointEntity> DynamicProtectedCloudDatabaseRestorePointEntitySet { get; set; }
        protected virtual DbSet<DynamicProtectedCloudNetworkEntity> DynamicProtectedCloudNetworkEntitySet { get; set; }
        protected virtual DbSet<DynamicProtectedCloudNetworkBackupEntity> DynamicProtectedCloudNetworkBackupEntitySet { get; set; }
        protected virtual DbSet<DynamicProtectedCloudNetworkRestorePointEntity> DynamicProtectedCloudNetworkRestorePointEntitySet { get; set; }
        protected virtual DbSet<DynamicTieringSessionEntity> DynamicTieringSessionEntitySet { get; set; }
        /// <summary>
        /// When no table mapping is configured, EF Core takes the default table name from the
        /// property name, so DynamicBvObjectEntitySet rather than the type name decides it.
        /// Renaming a property can therefore change the mapped table.
        /// </summary>
        protected virtual DbSet<DynamicBVObjectEntity> DynamicBvObjectEntitySet { get; set; }
        protected virtual DbSet<DynamicVITreeEntity> DynamicViTreeEntitySet { get; set; }
        protected virtual DbSet<DynamicVmCopyJobEntity> DynamicVmCopyJobEntitySet { get; set; }
        protected virtual DbSet<DynamicVmReplicationJobs> DynamicVmReplicationJobsSet { get; set; }
        protected virtual DbSet<DynamicAgentBackupJobs> DynamicAgentBackupJobsSet { get; set; }
        protected virtual DbSet<DynamicVmBackupJobs> DynamicVmBackupJobsSet { get; set; }
        protected virtual DbSet<DynamicFileBackupJobs> DynamicFileBackupJobsSet { get; set; }
        protected virtual DbSet<DynamicUnstructuredDataFileShares> DynamicUnstructuredDataFileSharesSet { get; set; }
        protected virtual DbSet<DynamicProtectedVmBackupEntity> DynamicProtectedVmBackupEntitySet { get; set; }
        protected virtual DbSet<DynamicBackupCopyJobEntity> DynamicBackupCopyJobEntitySet { get; set; }
        /// <summary>
        /// A new dynamic type needs a line in the same form. Removing a line drops its type from
        /// the model unless another mapped type references it or it is configured elsewhere.
        /// </summary>
        protected virtual DbSet<DynamicBackupToTapeJobEntity> DynamicBackupToTapeJobEntitySet { get; set; }
    }
}
