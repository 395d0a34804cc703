/*
 * Builds the EF Core model for a family of entity types whose names start with Dynamic. It sets
 * each type's key, and for most of them links the type to BpBackupServer through BackupServerId.
 * DynamicEntitiesConfigure is private, so it runs only when another member of this partial class
 * hands it the shared ModelBuilder. Every call here only adds mappings, so their order inside the
 * method does not change the model. Most keys pair an identifier with BackupServerId, so the same
 * identifier reported by two backup servers is stored as two separate rows.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.DataService.Monitor.CommonDtos;
using Cyleno.Reporter.Datasource.JobSession.Dtos;
using Cyleno.Reporter.Entities.Analytics.InfrastructureDataModel;
using Cyleno.Reporter.Entities.Analytics.InfrastructureDataModel.HpBackupAppliance;
using Cyleno.Reporter.Entities.Analytics.InfrastructureDataModel.HpVault;
using Cyleno.Reporter.Entities.Analytics.MonitorDataModel;
using Cyleno.Reporter.Entities.Analytics.MonitorDataModel.Job;
using Cyleno.Reporter.Entities.Analytics.MonitorDataModel.JobSessions;
using Cyleno.Reporter.Entities.Analytics.MonitorDataModel.JobSessions.AgentBackup;
using Cyleno.Reporter.Entities.Analytics.MonitorDataModel.JobSessions.Backup;
using Cyleno.Reporter.Entities.Analytics.MonitorDataModel.JobSessions.FileBackup;
using Cyleno.Reporter.Entities.Analytics.MonitorDataModel.ProtectedData;
using Cyleno.Reporter.Entities.Analytics.MonitorDataModel.ProtectedData.Files;
using Cyleno.Reporter.Entities.Analytics.MonitorDataModel.ProtectedData.Replicas;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Common.ReportsAppellation;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;
using Cyleno.Reporter.Entities.JonParser;
using Cyleno.Reporter.Entities.LicensingDataModel.AboutVdc;
using Cyleno.Reporter.Entities.LicensingDataModel.AboutVb;
using Cyleno.Reporter.Entities.LicensingDataModel.CalculatorV4;
using Cyleno.Reporter.Entities.LicensingDataModel.LicenseActivation;
using Cyleno.Reporter.Entities.LicensingDataModel.LicenseKeys;
using Cyleno.Reporter.Entities.LicensingDataModel.LicenseSupportInfo;
using Cyleno.Reporter.Entities.LicensingDataModel.VBRLicense;
using Cyleno.Reporter.Entities.LicensingDataModel.VBRLicense.Edition;
using Cyleno.Reporter.Entities.LicensingDataModel.VBRLicense.Instances;
using Cyleno.Reporter.Entities.LicensingDataModel.VBRLicense.UsageDetails;
using Cyleno.Reporter.Entities.LicensingDataModel.VBRLicense.Workload;
using Cyleno.Reporter.Entities.LicensingDataModel.VBRLicense.Features;
using Cyleno.Reporter.Entities.Monitor.Analytics.ProtectedData;
using Cyleno.Reporter.Entities.Monitor.AppConfig;
using Cyleno.Reporter.Entities.Monitor.AppConfig.MaskData;
using Cyleno.Reporter.Entities.Monitor.AppConfig.PersonalMonitor;
using Cyleno.Reporter.Entities.Monitor.AppConfig.PersonalMonitor.Events;
using Cyleno.Reporter.Entities.Monitor.AppConfig.PersonalMonitor.Pages;
using Cyleno.Reporter.Entities.Monitor.AppConfig.Presets;
using Cyleno.Reporter.Entities.Monitor.AppConfig.Schedule;
using Cyleno.Reporter.Entities.Monitor.AppConfig.Settings;
using Cyleno.Reporter.Entities.Monitor.AppConfig.UsageTracking;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Monitor.ProtectedData.Cloud;
using Cyleno.Reporter.Entities.Monitor.Replication;
using Cyleno.Reporter.Entities.Monitor.Tape;
using Cyleno.Reporter.Entities.Monitor.Tape.TapeLibrary;
using Cyleno.Reporter.Entities.Monitor.Tape.TapeServer;
using Cyleno.Reporter.Entities.Monitor.Tape.TapeVault;
using Cyleno.Reporter.Entities.Monitor.VbrJob;
using Cyleno.Reporter.Entities.NotEntities;
using Cyleno.Reporter.Entities.PlanningModel.Arrays;
using Cyleno.Reporter.Entities.PlanningModel.Basic;
using Cyleno.Reporter.Entities.PlanningModel.CalculatorV4;

namespace Cyleno.Reporter.Entities
{
    public partial class ReporterDbContext : DbContext, IPriorityContext
    {
        #region DynamicConfigure

        /// <summary>
        /// Registers keys and relationships on the given builder and returns nothing. Any type that
        /// needs a key or a relationship the conventions cannot infer must be added here. Otherwise
        /// model building fails for a type with no key, or it gets a different key.
        /// </summary>
        private void DynamicEntitiesConfigure(ModelBuilder modelBuilder)
        {
            // DynamicTable is keyless. EF Core can query it, but it never tracks changes to it, so
            // its rows cannot be inserted, updated or deleted through SaveChanges.
            modelBuilder
                .Entity<DynamicTable>(entity => { entity.HasNoKey(); });

            modelBuilder.Entity<DynamicProtectedVmEntity>(entity =>
            {
                // The key is the pair, not VmUidInVbr alone. For example, VM uid A seen by server
                // 1 and by server 2 gives the keys (A, 1) and (A, 2), two distinct rows.
                entity.HasKey(e => new { e.VmUidInVbr, e.BackupServerId });

                // The IP address rows point back to a VM through both key columns. The principal
                // and foreign key lambdas are matched by position, so VmUidInVbr pairs with
                // VmUidInVbr and BackupServerId with BackupServerId. Reordering one list without
                // the other would pair the wrong columns.
                entity
                    .HasMany(e => e.IpAddresses)
                    .WithOne(e => e.DynamicProtectedVmEntity)
                    .HasPrincipalKey(e => new { e.VmUidInVbr, e.BackupServerId })
                    .HasForeignKey(e => new { e.VmUidInVbr, e.BackupServerId });

                // Each VM row belongs to one BpBackupServer, and a server holds many VM rows.
                // BackupServerId does double duty as part of the primary key and as this foreign
                // key. If Id is not BpBackupServer's primary key, HasPrincipalKey makes EF Core
                // treat Id as an alternate key.
                entity
                    .HasOne(d => d.BpBackupServer)
                    .WithMany(p => p.DynamicProtectedVmEntities)
                    .HasForeignKey(d => d.BackupServerId)
                    .HasPrincipalKey(p => p.Id);
            });

            modelBuilder.Entity<DynamicCloudVmPolicyEntity>(entity =>
            {
                // Policies are identified per server. The same PolicyUid from two servers gives
                // two rows.
                entity.HasKey(e => new { e.PolicyUid, e.BackupServerId });

                // The same one-server-to-many-rows link as for VMs, using the
                // DynamicCloudVmPolicyEntities collection on the server side.
                entity
                    .HasOne(d => d.BpBackupServer)
                    .WithMany(p => p.DynamicCloudVmPolicyEntities)
                    .HasForeignKey(d => d.BackupServerId)
                    .HasPrincipalKey(p => p.Id);
            });

            modelBuilder.Entity<DynamicCloudFileSharePolicyEntity>(entity =>
            {
                // File share policies follow the same per-server key rule as VM policies.
                entity.HasKey(e => new { e.PolicyUid, e.BackupServerId });

                entity
                    .HasOne(d => d.BpBackupServer)
                    .WithMany(p => p.DynamicCloudFileSharePolicyEntities)
                    .HasForeignKey(d => d.BackupServerId)
                    .HasPrincipalKey(p => p.Id);
            });

            modelBuilder.Entity<DynamicCloudDatabasePolicyEntity>(entity =>
            {
                // Database policies are also keyed per server.
                entity.HasKey(e => new { e.PolicyUid, e.BackupServerId });

                entity
                    .HasOne(d => d.BpBackupServer)
                    .WithMany(p => p.DynamicCloudDatabasePolicyEntities)
                    .HasForeignKey(d => d.BackupServerId)
                    .HasPrincipalKey(p => p.Id);
            });

            modelBuilder.Entity<DynamicCloudNetworkPolicyEntity>(entity =>
            {
                entity.HasKey(e => new { e.PolicyUid, e.BackupServerId });

                // The collection name DynamicCloudNetworkPolicyEnties must match the property on
                // the server type exactly, because the lambda binds to that member.
                entity
                    .HasOne(d => d.BpBackupServer)
                    .WithMany(p => p.DynamicCloudNetworkPolicyEnties)
                    .HasForeignKey(d => d.BackupServerId)
                    .HasPrincipalKey(p => p.Id);
            });

            modelBuilder.Entity<DynamicCloudInstanceEntity>(entity =>
            {
                // A third key part lets one policy on one server own several instances. For
                // example, (P, 1, i-1) and (P, 1, i-2) are both allowed, but a second (P, 1, i-1)
                // is a duplicate key.
                entity.HasKey(e => new { e.PolicyUid, e.BackupServerId, e.InstanceId });

                entity
                    .HasOne(d => d.BpBackupServer)
                    .WithMany(p => p.DynamicCloudInstanceEntities)
                    .HasForeignKey(d => d.BackupServerId)
                    .HasPrincipalKey(p => p.Id);
            });

            modelBuilder.Entity<DynamicProtectedCloudVmEntity>(entity =>
            {
                // Cloud VMs are keyed by CloudVmUid together with the server, like the on-premises
                // VMs above.
                entity.HasKey(e => new { e.CloudVmUid, e.BackupServerId });

                entity
                    .HasOne(d => d.BpBackupServer)
                    .WithMany(p => p.DynamicProtectedCloudVmEntities)
                    .HasForeignKey(d => d.BackupServerId)
                    .HasPrincipalKey(p => p.Id);
            });

            modelBuilder.Entity<DynamicProtectedCloudVmBackupEntity>(entity =>
            {
                // Backups of cloud VMs are keyed by BackupUid per server.
                entity.HasKey(e => new { e.BackupUid, e.BackupServerId });

                entity
                    .HasOne(d => d.BpBackupServer)
                    .WithMany(p => p.DynamicProtectedCloudVmBackupEntities)
                    .HasForeignKey(d => d.BackupServerId)
                    .HasPrincipalKey(p => p.Id);
            });

            modelBuilder.Entity<DynamicProtectedCloudVmRestorePointEntity>(entity =>
            {
                // The restore point key has no server column, so RestorePointUid must be unique
                // across all servers. No relationship is configured here for this type.
                entity.HasKey(e => e.RestorePointUid);
            });

            modelBuilder.Entity<DynamicProtectedCloudFileShareEntity>(entity =>
            {
                // Cloud file shares use the same uid-plus-server key shape.
                entity.HasKey(e => new { e.CloudFileShareUid, e.BackupServerId });

                entity
                    .HasOne(d => d.BpBackupServer)
                    .WithMany(p => p.DynamicProtectedCloudFileShareEntities)
                    .HasForeignKey(d => d.BackupServerId)
                    .HasPrincipalKey(p => p.Id);
            });

            modelBuilder.Entity<DynamicProtectedCloudFileShareBackupEntity>(entity =>
            {
                // File share backups are keyed by BackupUid per server, like cloud VM backups.
                entity.HasKey(e => new { e.BackupUid, e.BackupServerId });

                entity
                    .HasOne(d => d.BpBackupServer)
                    .WithMany(p => p.DynamicProtectedCloudFileShareBackupEntities)
                    .HasForeignKey(d => d.BackupServerId)
                    .HasPrincipalKey(p => p.Id);
            });

            modelBuilder.Entity<DynamicCloudFileShareRestorePointEntity>(entity =>
            {
                // As with the cloud VM restore points, this single-column key must be unique
                // across all servers.
                entity.HasKey(e => e.RestorePointUid);
            });

            modelBuilder.Entity<DynamicProtectedCloudDatabaseEntity>(entity =>
            {
                // Cloud databases are keyed per server.
                entity.HasKey(e => new { e.CloudDatabaseUid, e.BackupServerId });

                entity
                    .HasOne(d => d.BpBackupServer)
                    .WithMany(p => p.DynamicProtectedCloudDatabaseEntities)
                    .HasForeignKey(d => d.BackupServerId)
                    .HasPrincipalKey(p => p.Id);
            });

            modelBuilder.Entity<DynamicProtectedCloudDatabaseBackupEntity>(entity =>
            {
                // Database backups use BackupUid with the server as the key.
                entity.HasKey(e => new { e.BackupUid, e.BackupServerId });

                entity
                    .HasOne(d => d.BpBackupServer)
                    .WithMany(p => p.DynamicProtectedCloudDatabaseBackupEntities)
                    .HasForeignKey(d => d.BackupServerId)
                    .HasPrincipalKey(p => p.Id);
            });

            modelBuilder.Entity<DynamicProtectedCloudDatabaseRestorePointEntity>(entity =>
            {
                // The single-column restore point key again spans every server.
                entity.HasKey(e => e.RestorePointUid);
            });

            modelBuilder.Entity<DynamicProtectedCloudNetworkEntity>(entity =>
            {
                // Cloud networks are keyed by CloudNetworkUid per server.
                entity.HasKey(e => new { e.CloudNetworkUid, e.BackupServerId });

                entity
                    .HasOne(d => d.BpBackupServer)
                    .WithMany(p => p.DynamicProtectedCloudNetworkEntities)
                    .HasForeignKey(d => d.BackupServerId)
                    .HasPrincipalKey(p => p.Id);
            });

            modelBuilder.Entity<DynamicProtectedCloudNetworkBackupEntity>(entity =>
            {
                entity.HasKey(e => new { e.BackupUid, e.BackupServerId });

                // The last BpBackupServer link in this method. The types configured after this
                // point set only keys.
                entity
                    .HasOne(d => d.BpBackupServer)
                    .WithMany(p => p.DynamicProtectedCloudNetworkBackupEntities)
                    .HasForeignKey(d => d.BackupServerId)
                    .HasPrincipalKey(p => p.Id);
            });

            modelBuilder.Entity<DynamicProtectedCloudNetworkRestorePointEntity>(entity =>
            {
                // Network restore points are keyed by RestorePointUid alone.
                entity.HasKey(e => e.RestorePointUid);
            });

            modelBuilder.Entity<DynamicTieringSessionEntity>(entity =>
            {
                // Tiering sessions are keyed by SessionUid alone, with no server column and no
                // configured relationship.
                entity.HasKey(e => e.SessionUid);
            });

            modelBuilder.Entity<DynamicBVObjectEntity>(entity =>
            {
                // One ReporterObjectId may appear once for each distinct GroupTitle and CategoryId
                // combination. Two rows that repeat all three values are duplicates.
                entity.HasKey(e => new { e.ReporterObjectId, e.GroupTitle, e.CategoryId });
            });

            modelBuilder.Entity<DynamicVITreeEntity>(entity =>
            {
                // The same object may appear at several paths. The key only forbids repeating an
                // identical object and path pair.
                entity.HasKey(e => new { e.ReporterObjectId, e.ObjectPath });
            });

            modelBuilder.Entity<DynamicVmCopyJobEntity>(entity =>
            {
                // The job types from here on are keyed by job uid per server. No navigation to
                // BpBackupServer is set for them, so BackupServerId is just a key column here.
                entity.HasKey(e => new { e.VmCopyJobUid, e.BackupServerId });
            });

            modelBuilder.Entity<DynamicVmReplicationJobs>(entity =>
            {
                // Replication jobs use the same uid-plus-server key as copy jobs.
                entity.HasKey(e => new { e.VmReplicationJobUid, e.BackupServerId });
            });

            modelBuilder.Entity<DynamicAgentBackupJobs>(entity =>
            {
                // Agent backup jobs are keyed per server.
                entity.HasKey(e => new { e.AgentBackupJobUid, e.BackupServerId });
            });

            modelBuilder.Entity<DynamicVmBackupJobs>(entity =>
            {
                // VM backup jobs are keyed per server.
                entity.HasKey(e => new { e.VmBackupJobUid, e.BackupServerId });
            });

            modelBuilder.Entity<DynamicFileBackupJobs>(entity =>
            {
                // File backup jobs are keyed per server.
                entity.HasKey(e => new { e.FileBackupJobUid, e.BackupServerId });
            });

            modelBuilder.Entity<DynamicUnstructuredDataFileShares>(entity =>
            {
                // File shares are keyed by FileShareUidInVbr together with the server.
                entity.HasKey(e => new { e.FileShareUidInVbr, e.BackupServerId });
            });

            modelBuilder.Entity<DynamicProtectedVmBackupEntity>(entity =>
            {
                // This type has the same key shape as DynamicProtectedVmEntity, but no
                // relationship is configured for it here.
                entity.HasKey(e => new { e.VmUidInVbr, e.BackupServerId });
            });

            modelBuilder.Entity<DynamicBackupCopyJobEntity>(entity =>
            {
                // Backup copy jobs are keyed by job uid per server.
                entity.HasKey(e => new { e.BackupCopyJobUid, e.BackupServerId });
            });

            modelBuilder.Entity<DynamicBackupToTapeJobEntity>(entity =>
            {
                // The last type configured here. Backup-to-tape jobs are keyed by
                // BackupToTapeJobUid per server.
                entity.HasKey(e => new { e.BackupToTapeJobUid, e.BackupServerId });
            });
        }

        #endregion
    }
}
