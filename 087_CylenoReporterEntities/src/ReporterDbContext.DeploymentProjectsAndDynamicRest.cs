/*
 * Maps the deployment-project tables and exposes the dynamic report data sets on the shared
 * ReporterDbContext. DeploymentProjectEntitiesConfigure takes the model builder and wires each
 * project to its state, items, item types, action types and calculation result. It then seeds the
 * fixed lookup rows and one settings row. Every dynamic data-set property further down calls
 * GetQuery, which builds a select-all statement for the entity's table and runs it through
 * FromSqlRaw. The returned queries are deferred, so no SQL reaches the database until the caller
 * enumerates them.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities.DynamicRest;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Entities.DynamicRest.Models.Interfaces;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Entities.Reporter.DeploymentProjects;

namespace Cyleno.Reporter.Entities
{
    public partial class ReporterDbContext : DbContext, IPriorityContext
    {
        #region "Protected properties"

        /// <summary>
        /// These sets are protected, so code outside the context and its subclasses reaches dynamic
        /// data only through the IQueryable properties in the DynamicRestapi region.
        /// </summary>
        protected virtual DbSet<DynamicTable> DynamicTableSet { get; set; }
        protected virtual DbSet<DynamicProtectedVmEntity> DynamicProtectedVmEntitySet { get; set; }
        protected virtual DbSet<DynamicCloudVmPolicyEntity> DynamicCloudVmPolicyEntitySet { get; set; }
        protected virtual DbSet<DynamicCloudFileSharePolicyEntity> DynamicCloudFileSharePolicyEntitySet { get; set; }

        #endregion

        #region "Public properties"

        /// <summary>
        /// ProjectState holds the lookup rows seeded below (Id 1 Pending, Id 2 Completed), and
        /// DeploymentProjectSettings starts with the single seeded row Id 1.
        /// </summary>
        public virtual DbSet<DeploymentProject> DeploymentProjects { get; set; }
        public virtual DbSet<DeploymentProjectState> ProjectState { get; set; }
        public virtual DbSet<DeploymentProjectSettings> DeploymentProjectSettings { get; set; }

        #endregion

        #region "Private methods"

        /// <summary>
        /// Relationships are set by fluent API, so the foreign-key properties and constraint names
        /// here must match the table schema. Several relationships are described once from each
        /// end, and a change on one side needs the matching change on the other.
        /// </summary>
        private void DeploymentProjectEntitiesConfigure(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<DeploymentProject>(entity =>
            {
                // Many projects share one state through ProjectStateId. The named constraint fixes
                // the key's name in the database instead of the name EF Core would generate.
                entity.HasOne(p => p.ProjectState)
                    .WithMany(s => s.Projects)
                    .HasForeignKey(p => p.ProjectStateId)
                    .HasConstraintName("FK_utbl_CP_Project_utbl_CP_ProjectState");

                entity.HasOne(p => p.CalculationResult)
                    .WithOne(s => s.Project)
                    .HasForeignKey<DeploymentProject>(p => p.Id)
                    .OnDelete(DeleteBehavior.Cascade);

                // Deleting a project through the context also deletes its items, because this link
                // is configured to cascade. The item's foreign-key column is set in the
                // DeploymentProjectItem block below.
                entity.HasMany(p => p.ProjectItems)
                    .WithOne(i => i.Project)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<DeploymentProjectState>(entity =>
            {
                entity.HasMany(s => s.Projects)
                    .WithOne(p => p.ProjectState)
                    .HasForeignKey(p => p.ProjectStateId);
            });

            // Each item belongs to one project, one item type and one action type through
            // ProjectId, ProjectItemTypeId and ProjectItemActionTypeId. For example, an item with
            // ProjectItemTypeId 2 and ProjectItemActionTypeId 2 refers to the seeded Host and
            // Evict rows.
            modelBuilder.Entity<DeploymentProjectItem>(entity =>
            {
                entity.HasOne(i => i.Project)
                    .WithMany(p => p.ProjectItems)
                    .HasForeignKey(i => i.ProjectId)
                    .HasConstraintName("FK_utbl_CP_ProjectItem_utbl_CP_Project");

                entity.HasOne(i => i.ItemType)
                    .WithMany(t => t.ProjectItems)
                    .HasForeignKey(i => i.ProjectItemTypeId)
                    .HasConstraintName("FK_utbl_CP_ProjectItem_utbl_CP_ProjectItemType");

                entity.HasOne(i => i.ItemActionType)
                    .WithMany(a => a.ProjectItems)
                    .HasForeignKey(i => i.ProjectItemActionTypeId)
                    .HasConstraintName("FK_utbl_CP_ProjectItem_utbl_CP_ProjectItemActionType");
            });

            modelBuilder.Entity<DeploymentProjectItemType>(entity =>
            {
                entity.HasMany(t => t.ProjectItems)
                    .WithOne(i => i.ItemType);
            });
            
            modelBuilder.Entity<DeploymentProjectItemActionType>(entity =>
            {
                entity.HasMany(a => a.ProjectItems)
                    .WithOne(i => i.ItemActionType);
            });

            // Results refer to a calculation state by CalculationStateId, whose values 1 to 5 are
            // seeded at the end of this method.
            modelBuilder.Entity<DeploymentProjectCalculationState>(entity =>
            {
                entity.HasMany(r => r.CalculationResults)
                    .WithOne(p => p.CalculationState)
                    .HasForeignKey(r => r.CalculationStateId);
            });

            modelBuilder.Entity<DeploymentProjectCalculationResult>(entity =>
            {
                entity.HasOne(r => r.CalculationState)
                    .WithMany(s => s.CalculationResults)
                    .HasForeignKey(r => r.CalculationStateId)
                    .HasConstraintName("DF__utbl_CP_P__CalcS__2E9BCA86");

                entity.HasOne(r => r.Project)
                    .WithOne(p => p.CalculationResult)
                    .HasForeignKey<DeploymentProjectCalculationResult>(r => r.ProjectId);
            });

            modelBuilder.Entity<DeploymentProjectSettings>(entity =>
            {
                // Settings are keyed explicitly by Id, and the seed row below supplies that key.
                entity.HasKey(s => s.Id);
            });

            // HasData seeds need explicit key values, and EF Core writes them into migrations.
            // Changing an Id or Name here therefore produces a migration that alters the stored
            // rows.
            modelBuilder.Entity<DeploymentProjectState>().HasData(
                new DeploymentProjectState() { Id = 1, Name = "Pending" },
                new DeploymentProjectState() { Id = 2, Name = "Completed" }
            );

            modelBuilder.Entity<DeploymentProjectItemType>().HasData(
                new DeploymentProjectItemType() { Id = 1, Name = "Virtual Machine" },
                new DeploymentProjectItemType() { Id = 2, Name = "Host" }
            );

            modelBuilder.Entity<DeploymentProjectItemActionType>().HasData(
                new DeploymentProjectItemActionType() { Id = 1, Name = "Add" },
                new DeploymentProjectItemActionType() { Id = 2, Name = "Evict" }
            );

            // The states run from Id 1 to 5, with In Progress as Id 5. A new state needs the next
            // free Id, 6, so that no existing row is overwritten.
            modelBuilder.Entity<DeploymentProjectCalculationState>().HasData(
                new DeploymentProjectCalculationState() { Id = 1, Name = "Needs to be calculated" },
                new DeploymentProjectCalculationState() { Id = 2, Name = "Passed" },
                new DeploymentProjectCalculationState() { Id = 3, Name = "Failed" },
                new DeploymentProjectCalculationState() { Id = 4, Name = "Needs to be recalculated" },
                new DeploymentProjectCalculationState() { Id = 5, Name = "In Progress" }
            );

            // This is the only seeded settings row: CpuMaxLoad 80 and MemoryMaxLoad,
            // StorageMaxLoad and DiskIoMaxLoad 90 each. A freshly seeded database therefore holds
            // exactly one settings row.
            modelBuilder.Entity<DeploymentProjectSettings>().HasData(
                new DeploymentProjectSettings() { Id = 1, CpuMaxLoad = 80, MemoryMaxLoad = 90, StorageMaxLoad = 90, DiskIoMaxLoad = 90 }
            );
        }

        #endregion

        #region "DynamicRestapi"

        /// <summary>
        /// The setter is private, so only code inside ReporterDbContext can assign this value.
        /// </summary>
        public Guid DynamicContextUid { get; private set; }

        /// <summary>
        /// Each read of a property in this region calls GetQuery again and returns a new,
        /// unexecuted query. Any filters the caller adds are composed onto the raw select before it
        /// runs.
        /// </summary>
        public IQueryable<DynamicProtectedVmEntity> ProtectedVmEntities
        {
            get { return GetQuery<DynamicProtectedVmEntity>(); }
        }

        public IQueryable<DynamicCloudVmPolicyEntity> CloudVmPolicyEntities
        {
            get { return GetQuery<DynamicCloudVmPolicyEntity>(); }
        }

        public IQueryable<DynamicCloudFileSharePolicyEntity> CloudFileSharePolicyEntities
        {
            get { return GetQuery<DynamicCloudFileSharePolicyEntity>(); }
        }

        public IQueryable<DynamicCloudDatabasePolicyEntity> CloudDatabasePolicyEntities
        {
            get { return GetQuery<DynamicCloudDatabasePolicyEntity>(); }
        }

        public IQueryable<DynamicCloudNetworkPolicyEntity> CloudNetworkPolicyEntities
        {
            get { return GetQuery<DynamicCloudNetworkPolicyEntity>(); }
        }

        public IQueryable<DynamicCloudInstanceEntity> CloudInstanceEntities
        {
            get { return GetQuery<DynamicCloudInstanceEntity>(); }
        }

        public IQueryable<DynamicProtectedCloudVmEntity> ProtectedCloudVmEntities
        {
            get { return GetQuery<DynamicProtectedCloudVmEntity>(); }
        }

        public IQueryable<DynamicProtectedCloudVmBackupEntity> ProtectedCloudVmBackupEntities
        {
            get { return GetQuery<DynamicProtectedCloudVmBackupEntity>(); }
        }

        public IQueryable<DynamicProtectedCloudVmRestorePointEntity> ProtectedCloudVmRestorePointEntities
        {
            get { return GetQuery<DynamicProtectedCloudVmRestorePointEntity>(); }
        }

        public IQueryable<DynamicProtectedCloudFileShareEntity> ProtectedCloudFileShareEntities
        {
            get { return GetQuery<DynamicProtectedCloudFileShareEntity>(); }
        }

        public IQueryable<DynamicProtectedCloudFileShareBackupEntity> ProtectedCloudFileShareBackupEntities
        {
            get { return GetQuery<DynamicProtectedCloudFileShareBackupEntity>(); }
        }

        public IQueryable<DynamicCloudFileShareRestorePointEntity> ProtectedCloudFileShareRestorePointEntities
        {
            get { return GetQuery<DynamicCloudFileShareRestorePointEntity>(); }
        }

        public IQueryable<DynamicProtectedCloudDatabaseEntity> ProtectedCloudDatabaseEntities
        {
            get { return GetQuery<DynamicProtectedCloudDatabaseEntity>(); }
        }

        public IQueryable<DynamicProtectedCloudDatabaseBackupEntity> ProtectedCloudDatabaseBackupEntities
        {
            get { return GetQuery<DynamicProtectedCloudDatabaseBackupEntity>(); }
        }

        public IQueryable<DynamicProtectedCloudDatabaseRestorePointEntity> ProtectedCloudDatabaseRestorePointEntities
        {
            get { return GetQuery<DynamicProtectedCloudDatabaseRestorePointEntity>(); }
        }

        public IQueryable<DynamicProtectedCloudNetworkEntity> ProtectedCloudNetworkEntities
        {
            get { return GetQuery<DynamicProtectedCloudNetworkEntity>(); }
        }

        public IQueryable<DynamicProtectedCloudNetworkBackupEntity> ProtectedCloudNetworkBackupEntities
        {
            get { return GetQuery<DynamicProtectedCloudNetworkBackupEntity>(); }
        }

        public IQueryable<DynamicProtectedCloudNetworkRestorePointEntity> ProtectedCloudNetworkRestorePointEntities
        {
            get { return GetQuery<DynamicProtectedCloudNetworkRestorePointEntity>(); }
        }

        public IQueryable<DynamicTieringSessionEntity> TieringSessionEntities
        {
            get { return GetQuery<DynamicTieringSessionEntity>(); }
        }

        public IQueryable<DynamicBVObjectEntity> BvObjectEntities
        {
            get { return GetQuery<DynamicBVObjectEntity>(); }
        }

        public IQueryable<DynamicVITreeEntity> ViTreeEntities
        {
            get { return GetQuery<DynamicVITreeEntity>(); }
        }

        public IQueryable<DynamicVmCopyJobEntity> VmCopyJobEntities
        {
            get { return GetQuery<DynamicVmCopyJobEntity>(); }
        }

        public IQueryable<DynamicVmReplicationJobs> VmReplicationJobEntities
        {
            get { return GetQuery<DynamicVmReplicationJobs>(); }
        }

        public IQueryable<DynamicAgentBackupJobs> AgentBackupJobEntities
        {
            get { return GetQuery<DynamicAgentBackupJobs>(); }
        }

        public IQueryable<DynamicVmBackupJobs> VmBackupJobEntities
        {
            get { return GetQuery<DynamicVmBackupJobs>(); }
        }

        public IQueryable<DynamicFileBackupJobs> FileBackupJobsEntities
        {
            get { return GetQuery<DynamicFileBackupJobs>(); }
        }

        public IQueryable<DynamicUnstructuredDataFileShares> UnstructuredDataFileSharesEntities
        {
            get { return GetQuery<DynamicUnstructuredDataFileShares>(); }
        }

        public IQueryable<DynamicProtectedVmBackupEntity> ProtectedVmBackupEntities
        {
            get { return GetQuery<DynamicProtectedVmBackupEntity>(); }
        }

        public IQueryable<DynamicBackupCopyJobEntity> BackupCopyJobEntities
        {
            get { return GetQuery<DynamicBackupCopyJobEntity>(); }
        }

        /// <summary>
        /// A new dynamic data set is exposed by adding one more property of this shape. Its type
        /// must implement IDynamicDataSet to meet GetQuery's constraint.
        /// </summary>
        public IQueryable<DynamicBackupToTapeJobEntity> BackupToTapeJobEntities
        {
            get { return GetQuery<DynamicBackupToTapeJobEntity>(); }
        }

        /// <summary>
        /// TEntity must be a class implementing IDynamicDataSet and an entity type in this
        /// context's model, because Set&lt;TEntity&gt;() and FromSqlRaw both work on the mapped
        /// type. The statement is rebuilt on every call, so the table name is looked up each time.
        /// </summary>
        public IQueryable<TEntity> GetQuery<TEntity>() where TEntity : class, IDynamicDataSet
        {
            // GetTableFullName supplies the name of TEntity's table, and SqlStatementGenerator
            // turns it into a select-all statement passed on as a plain string.
            var sqlStatement = SqlStatementGenerator.SelectAllFromTableSqlStatement(GetTableFullName<TEntity>());
            // FromSqlRaw uses the string as the base of the query, so LINQ operators added later
            // are translated on top of it when the query is enumerated. The result columns map
            // onto TEntity's properties.
            return Set<TEntity>().FromSqlRaw(sqlStatement);
        }

        #endregion
    }
}
