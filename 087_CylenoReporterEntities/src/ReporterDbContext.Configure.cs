using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Monitor.PublicCloud;
using Cyleno.Reporter.Entities.Monitor.HyperV;
using Cyleno.Reporter.Entities.Monitor.Vbm365;
using Cyleno.Reporter.Entities.Monitor.Vcd;
using Cyleno.Reporter.Entities.Monitor.Alarms;
using Cyleno.Reporter.Entities.Monitor.Bv;
using Cyleno.Reporter.Entities.Monitor.CaldeRex;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.GeoData;

namespace Cyleno.Reporter.Entities;

/// <summary>
/// Relationship configuration that the entity classes leave to the model: their comments say the
/// joins of these navigations are "configured elsewhere". Keys and foreign keys follow the mapped
/// columns (e.g. job_id with bp_server_id to the job of the same backup server).
/// </summary>
public partial class ReporterDbContext
{
    /// <summary>
    /// Dashboards, their images and widgets (keys and joins as the dashboard migrations created
    /// them).
    /// </summary>
    private void DashboardEntitiesConfigure(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<Dashboard>(entity =>
        {
            // Two references to the same image table each need their own inverse collection,
            // because convention alone cannot tell the normal image from the hover image. The
            // constraint names keep the names the migrations created; changing one renames that
            // constraint in the next migration.
            entity.HasOne(d => d.DashboardImage).WithMany(p => p.DashboardDashboardImages).HasForeignKey(d => d.DashboardImageId).HasConstraintName("FK_Dashboard_DashboardImage");
            entity.HasOne(d => d.DashboardImageHover).WithMany(p => p.DashboardDashboardImageHovers).HasForeignKey(d => d.DashboardImageHoverId).HasConstraintName("FK_Dashboard_DashboardImageHover");
            entity.HasOne(d => d.User).WithMany(p => p.Dashboards).HasForeignKey(d => d.UserId);
            entity.HasOne(d => d.ExtApplication).WithMany(p => p.Dashboards).HasForeignKey(d => d.ExtApplicationId);
        });
        modelBuilder.Entity<DashboardImage>(entity =>
        {
            // With WithOne, EF Core cannot tell which side holds the foreign key, so the generic
            // argument names DashboardImage as the dependent. A ResourceLibrary row then has at
            // most one image, through a unique index on ResourceLibraryId. The same applies to
            // every HasForeignKey<T> in this file.
            entity.HasOne(d => d.ResourceLibrary).WithOne(p => p.DashboardImage).HasForeignKey<DashboardImage>(d => d.ResourceLibraryId).HasConstraintName("FK_DashboardImage_ResourceLibrary");
        });
        modelBuilder.Entity<DashboardPublicAccess>(entity =>
        {
            // Deleting a dashboard deletes its public access row, and so does deleting the user.
            // Each dashboard and each user has at most one such row.
            entity.HasOne(d => d.Dashboard).WithOne(p => p.PublicAccess).HasForeignKey<DashboardPublicAccess>(d => d.DashboardId).OnDelete(DeleteBehavior.Cascade);
            entity.HasOne(d => d.User).WithOne(p => p.DashboardPublicAccess).HasForeignKey<DashboardPublicAccess>(d => d.UserId).OnDelete(DeleteBehavior.Cascade);
        });
        modelBuilder.Entity<DashboardWidget>(entity =>
        {
            entity.HasOne(d => d.Dashboard).WithMany(p => p.DashboardWidgets).HasForeignKey(d => d.DashboardId).HasConstraintName("FK_DashboardWidget_Dashboard");
            entity.HasOne(d => d.ExtensionItemWidget).WithMany(p => p.DashboardWidgets).HasForeignKey(d => d.ExtensionItemWidgetId).HasConstraintName("FK_DashboardWidget_ExtensionItemWidget");
            entity.HasOne(d => d.Report).WithMany(p => p.DashboardWidgets).HasForeignKey(d => d.ReportId).HasConstraintName("FK_DashboardWidget_rs_Report");
            entity.HasOne(d => d.User).WithMany(p => p.DashboardWidgets).HasForeignKey(d => d.UserId).HasConstraintName("FK_DashboardWidget_User");
        });
        modelBuilder.Entity<DashboardWidgetDataField>(entity =>
        {
            // The key includes the field type, so a widget may hold the same field name under
            // different types, but never twice under the same type.
            entity.HasKey(e => new { e.DashboardWidgetId, e.FieldType, e.FieldName });
            // Deleting a widget deletes its data fields.
            entity.HasOne(d => d.DashboardWidget).WithMany(p => p.DashboardWidgetDataFields).HasForeignKey(d => d.DashboardWidgetId).HasConstraintName("FK_DashboardWidgetDataField_DashboardWidget").OnDelete(DeleteBehavior.Cascade);
        });
        modelBuilder.Entity<DashboardWidgetLayout>(entity =>
        {
            // The column is WidgetId, not the conventional DashboardWidgetId, so the foreign key
            // has to be named. Deleting a widget deletes its layouts.
            entity.HasOne(d => d.DashboardWidget).WithMany(p => p.DashboardWidgetLayouts).HasForeignKey(d => d.WidgetId).OnDelete(DeleteBehavior.Cascade);
        });
        modelBuilder.Entity<DashboardWidgetParameterValue>(entity =>
        {
            // A widget holds at most one value per parameter.
            entity.HasKey(e => new { e.DashboardWidgetId, e.ExtensionItemParameterId });
            entity.HasOne(d => d.DashboardWidget).WithMany(p => p.DashboardWidgetParameterValues).HasForeignKey(d => d.DashboardWidgetId).HasConstraintName("FK_DashboardWidgetParameterValue_DashboardWidget");
            entity.HasOne(d => d.ExtensionItemParameter).WithMany(p => p.DashboardWidgetParameterValues).HasForeignKey(d => d.ExtensionItemParameterId);
        });
    }

    /// <summary>
    /// Monitor tables are keyed per backup server: their classes mark every key column with [Key]
    /// (e.g. Uid and BpServerId). EF Core takes a composite key only from code, so each such
    /// entity gets its [Key] properties as key, in declaration order; then the joins follow.
    /// </summary>
    private void MonitorEntitiesConfigure(ModelBuilder modelBuilder)
    {
        // The entity types are copied into a list first because configuring keys inside the loop
        // works on the same model being enumerated. Only types already in the model at this point
        // are visited. A Monitor type that first enters the model through one of the Entity<T>()
        // calls below gets no key from this loop.
        foreach (var entityType in modelBuilder.Model.GetEntityTypes().ToList())
        {
            var clrType = entityType.ClrType;
            // This matches the Monitor namespace, every namespace under it (Backup, Vbm365, Alarms
            // and so on), and any namespace that merely begins with the same text. A type without
            // a namespace yields null here, which "!= true" treats as not matching.
            if (clrType.Namespace?.StartsWith("Cyleno.Reporter.Entities.Monitor") != true)
            {
                continue;
            }

            // Key columns are sorted by metadata token, which follows the order the properties are
            // declared in the class. That order matters. A composite foreign key given without
            // HasPrincipalKey, such as new { d.JobId, d.BpServerId }, is matched to the
            // principal's primary key by position. A principal declared with Uid before BpServerId
            // therefore pairs JobId with Uid. Moving BpServerId above Uid in such a class would
            // swap that pairing for every join that targets it.
            var keyNames = clrType.GetProperties()
                .Where(p => p.GetCustomAttribute<KeyAttribute>() != null)
                .OrderBy(p => p.MetadataToken)
                .Select(p => p.Name)
                .ToArray();
            // With a single [Key], EF Core's convention already sets the key. With none, the
            // entity is left to convention and to the explicit configuration below (its own HasKey
            // or HasNoKey). This loop runs before that configuration, so a later explicit HasKey,
            // such as the ones for BpRestorePoint and ProtectedVm, replaces the key set here.
            if (keyNames.Length > 1)
            {
                modelBuilder.Entity(clrType).HasKey(keyNames);
            }
        }

        // Entity: extension rows share the entity's id; hosted entities point at their host.
        modelBuilder.Entity<Entity>(entity =>
        {
            // Host, BpBackupServer and VbmServer all read HostId. Backup servers and Microsoft 365
            // servers share their id with their Entity row (next lines), so the same HostId
            // reaches the host as an Entity and, where such a row exists, as the typed server.
            entity.HasOne(d => d.Host).WithMany(p => p.InverseHost).HasForeignKey(d => d.HostId);
            entity.HasOne(d => d.BpBackupServer).WithMany(p => p.Entities).HasForeignKey(d => d.HostId);
            entity.HasOne(d => d.VbmServer).WithMany(p => p.Entities).HasForeignKey(d => d.HostId);
            // This is a one-to-one with the foreign key on the extension's own Id. An extension
            // row has the same id as its Entity row and cannot exist without it, and each entity
            // has at most one row per extension table. The same holds for every WithOne that
            // follows in this block.
            entity.HasOne(d => d.EntityAsBackupServer).WithOne(p => p.BackupServerAsEntity).HasForeignKey<BpBackupServer>(p => p.Id);
            entity.HasOne(d => d.EntityAsVbmServer).WithOne(p => p.VbmServerAsEntity).HasForeignKey<VbmServer>(p => p.Id);
            entity.HasOne(d => d.VwEsx).WithOne(p => p.Entity).HasForeignKey<VwEsx>(p => p.Id);
            entity.HasOne(d => d.BpAgent).WithOne(p => p.Entity).HasForeignKey<BpAgent>(p => p.Id);
            entity.HasOne(d => d.VwVirtualMachine).WithOne(p => p.Entity).HasForeignKey<VwVirtualMachine>(p => p.Id);
            entity.HasOne(d => d.BpEpPlugin).WithOne(p => p.Entity).HasForeignKey<BpEpPlugin>(p => p.Id);
            entity.HasOne(d => d.BpEnterpriseManager).WithOne(p => p.Entity).HasForeignKey<BpEnterpriseManager>(p => p.Id);
            entity.HasOne(d => d.VbmProxyPool).WithOne(p => p.Entity).HasForeignKey<VbmProxyPool>(p => p.Id);
            entity.HasOne(d => d.BpProxy).WithOne(p => p.Entity).HasForeignKey<BpProxy>(p => p.Id);
            entity.HasOne(d => d.BpRepository).WithOne(p => p.Entity).HasForeignKey<BpRepository>(p => p.Id);
            entity.HasOne(d => d.BpExternalRepository).WithOne(p => p.Entity).HasForeignKey<BpExternalRepository>(p => p.Id);
            entity.HasOne(d => d.BpArchiveRepository).WithOne(p => p.Entity).HasForeignKey<BpArchiveRepository>(p => p.Id);
            entity.HasOne(d => d.BpWanAccelerator).WithOne(p => p.Entity).HasForeignKey<BpWanAccelerator>(p => p.Id);
            entity.HasOne(d => d.BpTapeProxy).WithOne(p => p.Entity).HasForeignKey<BpTapeProxy>(p => p.Id);
            entity.HasOne(d => d.BpCloudGateway).WithOne(p => p.Entity).HasForeignKey<BpCloudGateway>(p => p.Id);
            entity.HasOne(d => d.BpCloudGatewayPool).WithOne(p => p.Entity).HasForeignKey<BpCloudGatewayPool>(p => p.Id);
            entity.HasOne(d => d.BpTenantCloud).WithOne(p => p.Entity).HasForeignKey<BpTenantCloud>(p => p.Id);
            entity.HasOne(d => d.BpTenantRepository).WithOne(p => p.Entity).HasForeignKey<BpTenantRepository>(p => p.Id);
            entity.HasOne(d => d.HvVirtualMachine).WithOne(p => p.Entity).HasForeignKey<HvVirtualMachine>(p => p.Id);
            entity.HasOne(d => d.HvHost).WithOne(p => p.Entity).HasForeignKey<HvHost>(p => p.Id);
            // The repository base row carries its entity id in Id alongside its per-server uid
            // key. The one-to-one puts a unique index on Id, so an entity has at most one
            // repository base row.
            entity.HasOne(d => d.BpRepositoryBase).WithOne(p => p.Entity).HasForeignKey<BpRepositoryBase>(p => p.Id);
            entity.HasOne(d => d.VbmObjectStorageRepository).WithOne(p => p.Entity).HasForeignKey<VbmObjectStorageRepository>(p => p.Id);
            entity.HasOne(d => d.VbmProxy).WithOne(p => p.Entity).HasForeignKey<VbmProxy>(p => p.Id);
            entity.HasOne(d => d.VbmRepository).WithOne(p => p.Entity).HasForeignKey<VbmRepository>(p => p.Id);
        });

        // Trees and views over entities: Id is the entity, ParentId its parent entity.
        modelBuilder.Entity<BackupTree>(entity =>
        {
            // Two relationships to the same Entity table need separate inverse collections on
            // Entity.
            entity.HasOne(d => d.Entity).WithMany(p => p.VbrTreeById).HasForeignKey(d => d.Id);
            entity.HasOne(d => d.Parent).WithMany(p => p.VbrTreeByParentId).HasForeignKey(d => d.ParentId);
        });
        modelBuilder.Entity<TechInfrastructure>(entity =>
        {
            entity.HasOne(d => d.IdNavigation).WithMany(p => p.TechInfrastructureById).HasForeignKey(d => d.Id);
            entity.HasOne(d => d.Parent).WithMany(p => p.TechInfrastructureByParentId).HasForeignKey(d => d.ParentId);
        });
        modelBuilder.Entity<VbmTree>(entity =>
        {
            entity.HasOne(d => d.Entity).WithMany(p => p.VbmInfrastructureById).HasForeignKey(d => d.Id);
            entity.HasOne(d => d.Parent).WithMany(p => p.VbmInfrastructureByParentId).HasForeignKey(d => d.ParentId);
        });
        modelBuilder.Entity<VcdTree>(entity =>
        {
            entity.HasOne(d => d.Entity).WithMany(p => p.VcdTreeById).HasForeignKey(d => d.Id);
            entity.HasOne(d => d.ParentEntity).WithMany(p => p.VcdTreeByParentId).HasForeignKey(d => d.ParentId);
            // ParentId is read twice. ParentEntity joins it to Entity, and Parent joins it to the
            // VcdTree row whose key equals it, which gives each node its Childs collection.
            entity.HasOne(d => d.Parent).WithMany(p => p.Childs).HasForeignKey(d => d.ParentId);
        });
        modelBuilder.Entity<BusinessView>(entity =>
        {
            entity.HasOne(d => d.Entity).WithMany(p => p.BusinessViewById).HasForeignKey(d => d.Id);
            entity.HasOne(d => d.Parent).WithMany(p => p.BusinessViewByParentId).HasForeignKey(d => d.ParentId);
        });
        modelBuilder.Entity<VwVcVcdLink>(entity =>
        {
            entity.HasKey(e => new { e.VcId, e.VcdId });
            entity.HasOne(d => d.Vc).WithMany(p => p.VcdLinkByVcId).HasForeignKey(d => d.VcId);
            entity.HasOne(d => d.Vcd).WithMany(p => p.VcVcdLinkByVcdId).HasForeignKey(d => d.VcdId);
        });
        // OneAgentLink is configured again further down. Both calls add to the same entity type,
        // so its joins come from both places.
        modelBuilder.Entity<OneAgentLink>(entity =>
        {
            entity.HasOne(d => d.Entity).WithMany(p => p.OneAgentLinks).HasForeignKey(d => d.EntityId);
        });



        // Microsoft 365 backup: rows are keyed per backup server (VbmServerId); infrastructure rows
        // (Id-keyed extensions of Entity) are joined through their uid.
        modelBuilder.Entity<VbmOrganization>().HasOne(d => d.VbmServer).WithMany(p => p.VbmOrganization).HasForeignKey(d => d.VbmServerId);
        modelBuilder.Entity<VbmProxyPool>().HasOne(d => d.VbmServer).WithMany(p => p.VbmProxyPools).HasForeignKey(d => d.VbmServerId);
        modelBuilder.Entity<VbmProxy>(entity =>
        {
            entity.HasOne(d => d.VbmServer).WithMany(p => p.VbmProxies).HasForeignKey(d => d.VbmServerId);
            // Proxy pools are extension rows of Entity, joined by Id, so the uid join needs its
            // own principal key. HasPrincipalKey makes (Uid, VbmServerId) an alternate key, which
            // EF Core backs with a unique constraint: a pool uid can occur only once per server.
            entity.HasOne(d => d.VbmProxyPool).WithMany(p => p.VbmProxies).HasForeignKey(d => new { d.ProxyPoolUid, d.VbmServerId }).HasPrincipalKey(p => new { p.Uid, p.VbmServerId });
        });
        modelBuilder.Entity<VbmObjectStorageRepository>().HasOne(d => d.VbmServer).WithMany(p => p.VbmObjectStorageRepositories).HasForeignKey(d => d.VbmServerId);
        modelBuilder.Entity<VbmRepository>(entity =>
        {
            entity.HasOne(d => d.VbmServer).WithMany(p => p.VbmRepositories).HasForeignKey(d => d.VbmServerId);
            // Proxies are likewise Entity extensions, so the repository reaches its proxy through
            // the (Uid, VbmServerId) alternate key.
            entity.HasOne(d => d.VbmProxy).WithMany(p => p.VbmRepositories).HasForeignKey(d => new { d.ProxyId, d.VbmServerId }).HasPrincipalKey(p => new { p.Uid, p.VbmServerId });
            // As a one-to-one with VbmRepository as dependent, this puts a unique index on
            // (ObjectStorageId, VbmServerId). Each object storage repository backs at most one
            // repository per server.
            entity.HasOne(d => d.VbmObjectStorageRepository).WithOne(p => p.VbmRepository).HasForeignKey<VbmRepository>(d => new { d.ObjectStorageId, d.VbmServerId }).HasPrincipalKey<VbmObjectStorageRepository>(p => new { p.Uid, p.VbmServerId });
        });
        modelBuilder.Entity<VbmJob>(entity =>
        {
            entity.HasOne(d => d.VbmServer).WithMany(p => p.VbmJobs).HasForeignKey(d => d.VbmServerId);
            // No principal key is given, so (OrganizationId, VbmServerId) is matched by position
            // against VbmOrganization's primary key.
            entity.HasOne(d => d.VbmOrganization).WithMany(p => p.VbmJobs).HasForeignKey(d => new { d.OrganizationId, d.VbmServerId });
            // Repositories are Entity extensions, so jobs join them by the (Uid, VbmServerId)
            // alternate key.
            entity.HasOne(d => d.VbmRepository).WithMany(p => p.VbmJobs).HasForeignKey(d => new { d.RepositoryId, d.VbmServerId }).HasPrincipalKey(p => new { p.Uid, p.VbmServerId });
        });
        modelBuilder.Entity<VbmCopyJob>(entity =>
        {
            // As a one-to-one, this puts a unique index on (BackupJobUid, VbmServerId), so a
            // backup job has at most one copy job.
            entity.HasOne(d => d.VbmJob).WithOne(p => p.VbmCopyJob).HasForeignKey<VbmCopyJob>(d => new { d.BackupJobUid, d.VbmServerId });
            entity.HasOne(d => d.VbmRepository).WithMany(p => p.VbmCopyJobs).HasForeignKey(d => new { d.RepositoryUid, d.VbmServerId }).HasPrincipalKey(p => new { p.Uid, p.VbmServerId });
        });
        modelBuilder.Entity<VbmJobSession>(entity =>
        {
            // (JobId, VbmServerId) is the foreign key to both jobs and copy jobs. These are two
            // separate relationships over the same columns, and a session reaches whichever table
            // holds that uid.
            entity.HasOne(d => d.VbmJob).WithMany(p => p.VbmJobSessions).HasForeignKey(d => new { d.JobId, d.VbmServerId });
            entity.HasOne(d => d.VbmCopyJob).WithMany(p => p.VbmJobSessions).HasForeignKey(d => new { d.JobId, d.VbmServerId });
        });
        modelBuilder.Entity<VbmJobSessionLogItem>().HasOne(d => d.VbmJobSession).WithMany(p => p.VbmJobSessionLogItems).HasForeignKey(d => new { d.SessionId, d.VbmServerId });
        modelBuilder.Entity<VbmRestorePoint>(entity =>
        {
            entity.HasOne(d => d.VbmRepository).WithMany(p => p.VbmRestorePoints).HasForeignKey(d => new { d.RepositoryUid, d.VbmServerId }).HasPrincipalKey(p => new { p.Uid, p.VbmServerId });
            // JobUid is read against both jobs and copy jobs, as for sessions.
            entity.HasOne(d => d.VbmJob).WithMany(p => p.VbmRestorePoints).HasForeignKey(d => new { d.JobUid, d.VbmServerId });
            entity.HasOne(d => d.VbmCopyJob).WithMany(p => p.VbmRestorePoints).HasForeignKey(d => new { d.JobUid, d.VbmServerId });
        });
        modelBuilder.Entity<VbmUser>(entity =>
        {
            entity.HasOne(d => d.VbmServer).WithMany(p => p.VbmUsers).HasForeignKey(d => d.VbmServerId);
            entity.HasOne(d => d.VbmOrganization).WithMany(p => p.VbmUsers).HasForeignKey(d => new { d.OrganizationId, d.VbmServerId });
        });
        modelBuilder.Entity<VbmGroup>(entity =>
        {
            entity.HasOne(d => d.VbmServer).WithMany(p => p.VbmGroups).HasForeignKey(d => d.VbmServerId);
            entity.HasOne(d => d.VbmOrganization).WithMany(p => p.VbmGroups).HasForeignKey(d => new { d.OrganizationId, d.VbmServerId });
        });
        modelBuilder.Entity<VbmSite>(entity =>
        {
            entity.HasOne(d => d.VbmServer).WithMany(p => p.VbmSites).HasForeignKey(d => d.VbmServerId);
            entity.HasOne(d => d.VbmOrganization).WithMany(p => p.VbmSites).HasForeignKey(d => new { d.OrganizationId, d.VbmServerId });
        });
        modelBuilder.Entity<VbmTeam>(entity =>
        {
            entity.HasOne(d => d.VbmServer).WithMany(p => p.VbmTeam).HasForeignKey(d => d.VbmServerId);
            entity.HasOne(d => d.VbmOrganization).WithMany(p => p.VbmTeams).HasForeignKey(d => new { d.OrganizationId, d.VbmServerId });
        });
        modelBuilder.Entity<VbmOneDrive>().HasOne(d => d.VbmOrganization).WithMany(p => p.VbmOneDrives).HasForeignKey(d => new { d.OrganizationId, d.VbmServerId });
        // Restore point items: Uid is the object (user, group, site, team) in the restore point.
        modelBuilder.Entity<VbmRestorePointUser>(entity =>
        {
            entity.HasOne(d => d.VbmServer).WithMany(p => p.VbmRestorePointUsers).HasForeignKey(d => d.VbmServerId);
            entity.HasOne(d => d.VbmRestorePoint).WithMany(p => p.VbmRestorePointUsers).HasForeignKey(d => new { d.RestorePointUid, d.VbmServerId });
            // A restore point item names its object by the object's ObjectId, not by the user
            // row's Uid. The join therefore uses (ObjectId, VbmServerId) as an alternate key of
            // VbmUser, which makes ObjectId unique per server.
            entity.HasOne(d => d.VbmUser).WithMany(p => p.VbmRestorePointUsers).HasForeignKey(d => new { d.Uid, d.VbmServerId }).HasPrincipalKey(p => new { p.ObjectId, p.VbmServerId });
            entity.HasOne(d => d.VbmOrganization).WithMany(p => p.VbmRestorePointUsers).HasForeignKey(d => new { d.OrganizationId, d.VbmServerId });
        });
        modelBuilder.Entity<VbmRestorePointGroup>(entity =>
        {
            entity.HasOne(d => d.VbmServer).WithMany(p => p.VbmRestorePointGroups).HasForeignKey(d => d.VbmServerId);
            entity.HasOne(d => d.VbmRestorePoint).WithMany(p => p.VbmGroupRestorePoints).HasForeignKey(d => new { d.RestorePointUid, d.VbmServerId });
            // As for users, groups are matched by ObjectId, which becomes unique per server.
            entity.HasOne(d => d.VbmGroup).WithMany(p => p.VbmRestorePointGroups).HasForeignKey(d => new { d.Uid, d.VbmServerId }).HasPrincipalKey(p => new { p.ObjectId, p.VbmServerId });
            entity.HasOne(d => d.VbmOrganization).WithMany(p => p.VbmRestorePointGroups).HasForeignKey(d => new { d.OrganizationId, d.VbmServerId });
        });
        modelBuilder.Entity<VbmRestorePointSite>(entity =>
        {
            entity.HasOne(d => d.VbmServer).WithMany(p => p.VbmRestorePointSites).HasForeignKey(d => d.VbmServerId);
            entity.HasOne(d => d.VbmRestorePoint).WithMany(p => p.VbmSiteRestorePoints).HasForeignKey(d => new { d.RestorePointUid, d.VbmServerId });
            // Sites are matched by ObjectId, which becomes unique per server.
            entity.HasOne(d => d.VbmSite).WithMany(p => p.VbmSiteRestorePoints).HasForeignKey(d => new { d.Uid, d.VbmServerId }).HasPrincipalKey(p => new { p.ObjectId, p.VbmServerId });
        });
        modelBuilder.Entity<VbmRestorePointTeam>(entity =>
        {
            entity.HasOne(d => d.VbmRestorePoint).WithMany(p => p.VbmTeamRestorePoints).HasForeignKey(d => new { d.RestorePointUid, d.VbmServerId });
            // Teams are matched by ObjectId, which becomes unique per server.
            entity.HasOne(d => d.VbmTeam).WithMany(p => p.VbmTeamRestorePoints).HasForeignKey(d => new { d.Uid, d.VbmServerId }).HasPrincipalKey(p => new { p.ObjectId, p.VbmServerId });
        });

        // Alarm history rows: one row per triggered (sub-)alarm and time.
        modelBuilder.Entity<HistoryAdvTriggAlarm>().HasKey(e => new { e.TriggeredAlarmId, e.Time });

        // Read-only REST views without a key of their own.
        modelBuilder.Entity<RestFailoverPlanJobs>().HasKey(e => new { e.FailoverPlanJobUid, e.BackupServerId });
        // This entity is keyless and mapped to a view in the monitor schema. Its rows can be
        // queried but are not tracked or saved, and migrations create no table for it.
        modelBuilder.Entity<RestRestorePointsVms>(entity => { entity.HasNoKey(); entity.ToView("RestRestorePointsVMs", "monitor"); });
        modelBuilder.Entity<RestRestorePointsComputers>(entity => { entity.HasNoKey(); entity.ToView("RestRestorePointsComputers", "monitor"); });
        modelBuilder.Entity<RestRestorePointsCloud>(entity => { entity.HasNoKey(); entity.ToView("RestRestorePointsCloud", "monitor"); });
        modelBuilder.Entity<RestProtectedDataDatabaseBackups>(entity => { entity.HasNoKey(); entity.ToView("RestProtectedDataDatabaseBackups", "monitor"); });
        // The key is AgentId, which EF Core would not find by convention.
        modelBuilder.Entity<OneAgent>().HasKey(e => e.AgentId);
        // Keyless entities can be queried only; they are never tracked or saved.
        modelBuilder.Entity<RestCloudBackupPolicies>().HasNoKey();
        modelBuilder.Entity<RestProtectedCloudVm>().HasNoKey();
        // Per-server rows and read models.
        modelBuilder.Entity<BpServerStates>().HasOne(d => d.BpBackupServer).WithOne(p => p.BpServerStates).HasForeignKey<BpServerStates>(d => d.BpServerId);
        // A backup server has at most one location row.
        modelBuilder.Entity<BackupServerLocation>().HasOne(d => d.BpBackupServer).WithOne(p => p.BackupServerLocation).HasForeignKey<BackupServerLocation>(l => l.BackupServerId);
        // The location refers to the repository's (uid, server) key, so a repository has at most
        // one location.
        modelBuilder.Entity<RepositoryLocation>().HasOne(d => d.RepositoryBase).WithOne(p => p.RepositoryLocation).HasForeignKey<RepositoryLocation>(l => new { l.RepositoryUid, l.BackupServerId });
        // This joins through the backup server's DbInstanceUid, which becomes an alternate key. It
        // must be unique over all backup servers, not just per server.
        modelBuilder.Entity<BpEmBackupServer>().HasOne(d => d.BpBackupServer).WithOne(p => p.BpEmBackupServer).HasForeignKey<BpEmBackupServer>(d => d.BpUid).HasPrincipalKey<BpBackupServer>(p => p.DbInstanceUid);
        modelBuilder.Entity<BpBestPracticeStatus>(entity =>
        {
            entity.HasOne(d => d.BpBestPracticeTemplate).WithMany(p => p.BestPracticeStatusCollection).HasForeignKey(d => d.BestPracticeId);
            entity.HasOne(d => d.BpBackupServer).WithMany(p => p.BestPracticeStatusCollection).HasForeignKey(d => d.BpServerId);
        });
        modelBuilder.Entity<TriggeredAlarmHistoryEntity>(entity =>
        {
            // The sub-alarm id is part of the key, so several sub-alarms of one alarm may share a
            // time.
            entity.HasKey(e => new { e.TriggeredAlarmId, e.TriggeredSubAlarmId, e.Time });
            entity.HasOne(d => d.BackupServer).WithMany(p => p.TriggeredAlarmHistoryEntities).HasForeignKey(d => d.BpServerId);
            // The principal key here is BpRepositoryBase.Id, the id the repository shares with its
            // Entity row, not the (uid, server) key the other repository joins use. EntityId
            // therefore holds an entity id. This also makes Id an alternate key, unique over all
            // repository base rows.
            entity.HasOne(d => d.RepositoryBase).WithMany(p => p.TriggeredAlarmHistoryEntities).HasForeignKey(d => d.EntityId).HasPrincipalKey(p => p.Id);
        });
        // EntityId serves both the Entity join above and BackupServer here, as two relationships
        // over one column.
        modelBuilder.Entity<OneAgentLink>(entity =>
        {
            entity.HasOne(d => d.OneAgent).WithMany(p => p.OneAgentLink).HasForeignKey(d => d.AgentId);
            entity.HasOne(d => d.BackupServer).WithMany(p => p.OneAgentLinks).HasForeignKey(d => d.EntityId);
        });
        modelBuilder.Entity<CloudVmBackup>().HasOne(d => d.BpBackupServer).WithMany(p => p.CloudVmBackups).HasForeignKey(d => d.BackupServerId);
        modelBuilder.Entity<ProtectedComputer>().HasOne(d => d.BackupServer).WithMany(p => p.ProtectedComputers).HasForeignKey(d => d.BackupServerId);
        modelBuilder.Entity<ProtectedVmBackup>().HasOne(d => d.BpBackupServer).WithMany(p => p.ProtectedVmBackups).HasForeignKey(d => d.BackupServerId);
        modelBuilder.Entity<ProtectedVm>(entity =>
        {
            // This key is set after the loop at the top, so it wins over whatever the [Key]
            // attributes give.
            entity.HasKey(e => new { e.VmUidInVbr, e.BackupServerId });
            entity.HasOne(d => d.BpBackupServer).WithMany(p => p.ProtectedVms).HasForeignKey(d => d.BackupServerId);
            // The address rows join on both parts of the VM key.
            entity.HasMany(d => d.IpAddresses).WithOne(p => p.ProtectedVm).HasForeignKey(p => new { p.VmUidInVbr, p.BackupServerId });
        });
        // The address is part of the key, so a VM may have several addresses, each only once.
        modelBuilder.Entity<ProtectedVmIpAddress>().HasKey(e => new { e.VmUidInVbr, e.BackupServerId, e.IpAddress });
        modelBuilder.Entity<RestRestorePointsApps>(entity =>
        {
            // The view has no server column, so neither link can be joined; nothing uses them.
            entity.HasNoKey();
            entity.ToView("RestRestorePointsApps", "monitor");
            // Both ends of an unused link are ignored. Ignoring only one side could leave EF Core
            // to build the relationship from the navigation that remains.
            entity.Ignore(d => d.BpJob);
            entity.Ignore(d => d.BpRepositoryBase);
        });
        // This is the other end of the links ignored on the apps view.
        modelBuilder.Entity<BpJob>().Ignore(d => d.RestRestorePointsAppsCollection);
        modelBuilder.Entity<BpRepositoryBase>().Ignore(d => d.RestRestorePointsAppsCollection);

        // Virtual infrastructure.
        modelBuilder.Entity<VwEsxSensor>().HasOne(d => d.Esx).WithMany(p => p.VwEsxSensors).HasForeignKey(d => d.EntityId);
        modelBuilder.Entity<VcdProviderDsRelation>(entity =>
        {
            // A datastore appears once per host and provider VDC.
            entity.HasKey(e => new { e.HostId, e.ProviderId, e.DatastoreId });
            entity.HasOne(d => d.VcdVcDatastore).WithMany(p => p.VcdProviderDsRelations).HasForeignKey(d => d.DatastoreId);
            entity.HasOne(d => d.VcdProviderVdc).WithMany(p => p.VcdProviderDsRelations).HasForeignKey(d => d.ProviderId);
        });
        // The link's VcId also joins the datastore's HostId, which becomes an alternate key and so
        // unique. As a one-to-one, it also puts a unique index on VcId, so a vCenter appears in at
        // most one link row even though the key is (VcId, VcdId).
        modelBuilder.Entity<VwVcVcdLink>().HasOne(d => d.VcdVcDatastore).WithOne(p => p.VwVcVcdLink).HasForeignKey<VwVcVcdLink>(d => d.VcId).HasPrincipalKey<VcdVcDatastore>(p => p.HostId);

        // Public cloud (external platform) objects.
        modelBuilder.Entity<BpExpObject>(entity =>
        {
            // The platform is matched by (Id, BpServerId) as an alternate key, not by its primary
            // key.
            entity.HasOne(d => d.Platform).WithMany(p => p.BpExpObject).HasForeignKey(d => new { d.PlatformId, d.BpServerId }).HasPrincipalKey(p => new { p.Id, p.BpServerId });
        });
        modelBuilder.Entity<BpExpDatabase>(entity =>
        {
            entity.HasOne(d => d.BpBackupServer).WithMany(p => p.BpExpDatabases).HasForeignKey(d => d.BpServerId);
            entity.HasOne(d => d.BpExpObject).WithOne(p => p.BpExpDatabase).HasForeignKey<BpExpDatabase>(d => d.Id);
        });
        modelBuilder.Entity<BpExpFileshare>(entity =>
        {
            entity.HasOne(d => d.BpBackupServer).WithMany(p => p.BpExpFileshares).HasForeignKey(d => d.BpServerId);
            entity.HasOne(d => d.BpExpObject).WithOne(p => p.BpExpFileshare).HasForeignKey<BpExpFileshare>(d => d.Id);
        });
        modelBuilder.Entity<BpExpPolicy>().HasOne(d => d.BpExpObject).WithOne(p => p.BpExpPolicy).HasForeignKey<BpExpPolicy>(d => d.Id);
        // The other end, BpVm.BpExpVm, is ignored with the VM configuration.
        modelBuilder.Entity<BpExpVm>().Ignore(p => p.BpVms);
        modelBuilder.Entity<BpExpVm>().HasOne(d => d.BpExpObject).WithOne(p => p.BpExpVm).HasForeignKey<BpExpVm>(d => d.Id);
        modelBuilder.Entity<BpExpVmPolicySession>().HasOne(d => d.BpExpObject).WithOne(p => p.BpExpVmPolicySession).HasForeignKey<BpExpVmPolicySession>(d => d.Id);
        // Jobs and their sessions; every link stays within one backup server (BpServerId).
        modelBuilder.Entity<BpJob>(entity =>
        {
            // RepositoryId with BpServerId is read against the base, plain and archive repository
            // tables. The latter two are Entity extensions, so they join through their (Uid,
            // BpServerId) alternate key.
            entity.HasOne(d => d.BpRepositoryBase).WithMany(p => p.BpJobs).HasForeignKey(d => new { d.RepositoryId, d.BpServerId });
            entity.HasOne(d => d.BpRepository).WithMany(p => p.BpJobs).HasForeignKey(d => new { d.RepositoryId, d.BpServerId }).HasPrincipalKey(p => new { p.Uid, p.BpServerId });
            entity.HasOne(d => d.BpArchiveRepository).WithMany(p => p.BpJobs).HasForeignKey(d => new { d.RepositoryId, d.BpServerId }).HasPrincipalKey(p => new { p.Uid, p.BpServerId });
            // No column of the job names its cloud policy (BpExpPolicy.Uid is text); nothing uses this link.
            entity.Ignore(d => d.BpExpPolicy);
            // As a one-to-one with BpJob as dependent, this puts a unique index on (PlatformId,
            // BpServerId), so at most one job per platform on a server.
            entity.HasOne(d => d.BpExternalPlatform).WithOne(p => p.BpJob).HasForeignKey<BpJob>(d => new { d.PlatformId, d.BpServerId });
        });
        // This is the other end of the ignored BpJob.BpExpPolicy.
        modelBuilder.Entity<BpExpPolicy>().Ignore(p => p.BpJobs);
        modelBuilder.Entity<BpChildJob>(entity =>
        {
            entity.HasOne(d => d.BpServer).WithMany(p => p.BpChildJob).HasForeignKey(d => d.BpServerId);
            entity.HasOne(d => d.ParentJob).WithMany(p => p.BpChildJobs).HasForeignKey(d => new { d.ParentJobId, d.BpServerId });
            // The child job row's own uid is the job's uid, so each job has at most one child job
            // row.
            entity.HasOne(d => d.Job).WithOne(p => p.BpChildJobRef).HasForeignKey<BpChildJob>(d => new { d.Uid, d.BpServerId });
        });
        modelBuilder.Entity<BpLinkedJob>(entity =>
        {
            entity.HasOne(d => d.ParentJob).WithMany(p => p.BpLinkedJobs).HasForeignKey(d => new { d.JobId, d.BpServerId });
            // LinkedJobId gets a unique index, so a job is linked under at most one parent.
            entity.HasOne(d => d.Job).WithOne(p => p.BpLinkedJobRef).HasForeignKey<BpLinkedJob>(d => new { d.LinkedJobId, d.BpServerId });
        });
        modelBuilder.Entity<BpJobSession>(entity =>
        {
            entity.HasOne(d => d.BpJob).WithMany(p => p.BpJobSessions).HasForeignKey(d => new { d.JobId, d.BpServerId });
            // A child session refers to its parent session on the same server.
            entity.HasOne(d => d.ParentSession).WithMany(p => p.ChildJobSessions).HasForeignKey(d => new { d.ParentJobSessionUid, d.BpServerId });
        });
        modelBuilder.Entity<BpMbaJobSession>(entity =>
        {
            entity.HasOne(d => d.BpJob).WithMany(p => p.BpMbaJobSessions).HasForeignKey(d => new { d.JobUid, d.BpServerId });
            // The MBA session row shares its (uid, server) with its job session.
            entity.HasOne(d => d.BpJobSession).WithOne(p => p.BpMbaJobSession).HasForeignKey<BpMbaJobSession>(d => new { d.Uid, d.BpServerId });
        });
        modelBuilder.Entity<BpJobSessionFailsInfo>(entity =>
        {
            // One failure info row serves both regular and SB job sessions through the same (Uid,
            // BpServerId).
            entity.HasOne(d => d.BpJobSession).WithOne(p => p.BpJobSessionFailsInfo).HasForeignKey<BpJobSessionFailsInfo>(d => new { d.Uid, d.BpServerId });
            entity.HasOne(d => d.BpSbJobSession).WithOne(p => p.BpJobSessionFailsInfo).HasForeignKey<BpJobSessionFailsInfo>(d => new { d.Uid, d.BpServerId });
        });
        modelBuilder.Entity<BpJobLastFinishedResult>(entity =>
        {
            // The last finished result's LastSessionUid is read against both session tables.
            entity.HasOne(d => d.BpJobSession).WithOne(p => p.BpJobLastFinishedResult).HasForeignKey<BpJobLastFinishedResult>(d => new { d.LastSessionUid, d.BpServerId });
            entity.HasOne(d => d.BpSbJobSession).WithOne(p => p.BpJobLastFinishedResult).HasForeignKey<BpJobLastFinishedResult>(d => new { d.LastSessionUid, d.BpServerId });
        });
        modelBuilder.Entity<BpSessionTask>(entity =>
        {
            entity.HasOne(d => d.BpJobSession).WithMany(p => p.BpSessionTasks).HasForeignKey(d => new { d.JobSessionUid, d.BpServerId });
            entity.HasOne(d => d.BpVm).WithOne(p => p.BpSessionTask).HasForeignKey<BpSessionTask>(d => new { d.VmUid, d.BpServerId });
            entity.HasOne(d => d.BpEpPluginDbEntity).WithMany(p => p.BpSessionTasks).HasForeignKey(d => new { d.VmUid, d.BpServerId });
        });
        modelBuilder.Entity<BpSessionTaskFailsInfo>(entity =>
        {
            entity.HasOne(d => d.BpSessionTask).WithOne(p => p.BpSessionTaskFailsInfo).HasForeignKey<BpSessionTaskFailsInfo>(d => new { d.Uid, d.BpServerId });
        });
        modelBuilder.Entity<BpCdpJob>(entity =>
        {
            // The CDP job row shares its (uid, server) with its job.
            entity.HasOne(d => d.BpJob).WithOne(p => p.BpCdpJob).HasForeignKey<BpCdpJob>(d => new { d.Uid, d.BpServerId });
            entity.HasOne(d => d.BpBackupServer).WithMany(p => p.BpCdpJobs).HasForeignKey(d => d.BpServerId);
        });
        modelBuilder.Entity<BpCdpJobSession>(entity =>
        {
            entity.HasOne(d => d.CdpJob).WithMany(p => p.CdpJobSessions).HasForeignKey(d => new { d.JobId, d.BpServerId });
        });
        modelBuilder.Entity<BpCdpTaskSession>(entity =>
        {
            entity.HasOne(d => d.CdpJobSession).WithMany(p => p.CdpTaskSessions).HasForeignKey(d => new { d.JobSessionId, d.BpServerId });
        });
        modelBuilder.Entity<BpSbJob>(entity =>
        {
            entity.HasOne(d => d.BpBackupServer).WithMany(p => p.BpSbJobs).HasForeignKey(d => d.BpServerId);
        });
        modelBuilder.Entity<BpSbJobSession>(entity =>
        {
            entity.HasOne(d => d.BpSbJob).WithMany(p => p.BpSbJobSessions).HasForeignKey(d => new { d.SbJobUid, d.BpServerId });
        });
        modelBuilder.Entity<BpSbSessionTask>(entity =>
        {
            entity.HasOne(d => d.BpSbJobSession).WithMany(p => p.BpSbSessionTasks).HasForeignKey(d => new { d.SbJobSessionUid, d.BpServerId });
        });
        modelBuilder.Entity<BpNasBackupJob>(entity =>
        {
            entity.HasOne(d => d.BpJob).WithOne(p => p.BpNasBackupJob).HasForeignKey<BpNasBackupJob>(d => new { d.JobId, d.BpServerId });
            entity.HasOne(d => d.BpRepositoryBase).WithOne(p => p.BpNasBackupJob).HasForeignKey<BpNasBackupJob>(d => new { d.ArchiveRepositoryId, d.BpServerId });
        });
        modelBuilder.Entity<BpPolicyState>(entity =>
        {
            entity.HasOne(d => d.BpJob).WithOne(p => p.BpPolicyState).HasForeignKey<BpPolicyState>(d => new { d.JobId, d.BpServerId });
        });
        modelBuilder.Entity<BpDbPluginServerWithJobLink>(entity =>
        {
            entity.HasOne(d => d.BpJob).WithOne(p => p.BpDbPluginServerWithJobLink).HasForeignKey<BpDbPluginServerWithJobLink>(d => new { d.JobUid, d.BpServerId });
            entity.HasOne(d => d.BpPluginHostInfo).WithMany(p => p.BpDbPluginServerWithJobLinks).HasForeignKey(d => new { d.ServerUid, d.BpServerId });
        });
        modelBuilder.Entity<BpOracleLogBackupJobLegacy>(entity =>
        {
            entity.HasOne(d => d.BpJob).WithOne(p => p.BpOracleLogBackupJobLegacy).HasForeignKey<BpOracleLogBackupJobLegacy>(d => new { d.JobUid, d.BpServerId });
        });

        // Repositories: a base row per repository (uid per server); the typed rows extend it.
        modelBuilder.Entity<BpRepositoryBase>(entity =>
        {
            entity.HasOne(d => d.BpBackupServer).WithMany(p => p.BpRepositoryBases).HasForeignKey(d => d.BpServerId);
        });
        modelBuilder.Entity<BpExtendableRepositoryExtentBase>(entity =>
        {
            entity.HasOne(d => d.BpRepositoryBase).WithOne(p => p.BpExtendableRepositoryExtentBase).HasForeignKey<BpExtendableRepositoryExtentBase>(d => new { d.RepositoryUid, d.BpServerId });
            entity.HasOne(d => d.ParentBpRepositoryBase).WithMany(p => p.ChildBpExtendableRepositoryExtentBases).HasForeignKey(d => new { d.ParentRepositoryUid, d.BpServerId });
            // RepositoryUid is joined to the base, plain and archive repository tables. The latter
            // two use the uid alternate key because they are Entity extensions.
            entity.HasOne(d => d.BpRepository).WithOne(p => p.BpExtendableRepositoryExtentBase).HasForeignKey<BpExtendableRepositoryExtentBase>(d => new { d.RepositoryUid, d.BpServerId }).HasPrincipalKey<BpRepository>(p => new { p.Uid, p.BpServerId });
            entity.HasOne(d => d.BpArchiveRepository).WithOne(p => p.BpExtendableRepositoryExtentBase).HasForeignKey<BpExtendableRepositoryExtentBase>(d => new { d.RepositoryUid, d.BpServerId }).HasPrincipalKey<BpArchiveRepository>(p => new { p.Uid, p.BpServerId });
        });
        modelBuilder.Entity<BpExtendableRepository>(entity =>
        {
            entity.HasOne(d => d.BpRepository).WithOne(p => p.BpExtendableRepository).HasForeignKey<BpExtendableRepository>(d => new { d.RepositoryUid, d.BpServerId }).HasPrincipalKey<BpRepository>(p => new { p.Uid, p.BpServerId });
        });
        modelBuilder.Entity<BpArchiveRepository>(entity =>
        {
            // The archive repository's own key columns are its foreign key to the base row, so it
            // cannot exist without one.
            entity.HasOne(d => d.BpRepositoryBase).WithOne(p => p.BpArchiveRepository).HasForeignKey<BpArchiveRepository>(d => new { d.Uid, d.BpServerId });
        });
        modelBuilder.Entity<BpExternalRepository>(entity =>
        {
            entity.HasOne(d => d.BpRepositoryBase).WithOne(p => p.BpExternalRepository).HasForeignKey<BpExternalRepository>(d => new { d.Uid, d.BpServerId });
        });
        modelBuilder.Entity<BpRepository>(entity =>
        {
            entity.HasOne(d => d.BpBackupServer).WithMany(p => p.BpRepositories).HasForeignKey(d => d.BpServerId);
        });
        modelBuilder.Entity<BpProxy>().HasOne(d => d.BpBackupServer).WithMany(p => p.BpProxies).HasForeignKey(d => d.BpServerId);
        modelBuilder.Entity<BpWanAccelerator>().HasOne(d => d.BpBackupServer).WithMany(p => p.BpWanAccelerators).HasForeignKey(d => d.BpServerId);
        modelBuilder.Entity<BpTapeProxy>().HasOne(d => d.BpBackupServer).WithMany(p => p.BpTapeProxies).HasForeignKey(d => d.BpServerId);
        // Gateway pools are Entity extensions, so gateways join by the pool's (Uid, BpServerId)
        // alternate key.
        modelBuilder.Entity<BpCloudGateway>().HasOne(d => d.BpCloudGatewayPool).WithMany(p => p.BpCloudGateways).HasForeignKey(d => new { d.GatewayPoolId, d.BpServerId }).HasPrincipalKey(p => new { p.Uid, p.BpServerId });
        // Tenant clouds are Entity extensions, so tenant repositories join by the (Uid,
        // BpServerId) alternate key.
        modelBuilder.Entity<BpTenantRepository>().HasOne(d => d.BpTenantCloud).WithMany(p => p.BpTenantRepositories).HasForeignKey(d => new { d.TenantId, d.BpServerId }).HasPrincipalKey(p => new { p.Uid, p.BpServerId });
        modelBuilder.Entity<BpNasShortTermBackup>(entity =>
        {
            entity.HasOne(d => d.BpRepositoryBase).WithOne(p => p.BpNasShortTermBackup).HasForeignKey<BpNasShortTermBackup>(d => new { d.RepositoryId, d.BpServerId });
            entity.HasOne(d => d.BpNasBackup).WithOne(p => p.BpNasShortTermBackup).HasForeignKey<BpNasShortTermBackup>(d => new { d.NasBackupId, d.BpServerId });
        });
        modelBuilder.Entity<BpNasLongTermBackup>(entity =>
        {
            entity.HasOne(d => d.BpRepositoryBase).WithOne(p => p.BpNasLongTermBackup).HasForeignKey<BpNasLongTermBackup>(d => new { d.RepositoryId, d.BpServerId });
            entity.HasOne(d => d.NasBackup).WithOne(p => p.BpNasLongTermBackup).HasForeignKey<BpNasLongTermBackup>(d => new { d.NasBackupId, d.BpServerId });
        });

        // Backups, restore points and the objects in them.
        modelBuilder.Entity<BpBackup>(entity =>
        {
            entity.HasOne(d => d.BpJob).WithMany(p => p.BpBackups).HasForeignKey(d => new { d.JobUid, d.BpServerId });
            entity.HasOne(d => d.BpRepositoryBase).WithMany(p => p.BpBackups).HasForeignKey(d => new { d.RepositoryUid, d.BpServerId });
            // A backup copy points at its original backup on the same server.
            entity.HasOne(d => d.OriginalBackup).WithMany(p => p.BackupCopies).HasForeignKey(d => new { d.OriginalUid, d.BpServerId });
            // Backups reach the plug-in link by JobUid, which becomes an alternate key of the link
            // table. The one-to-one with BpJob above already makes it unique per server.
            entity.HasOne(d => d.BpDbPluginServerWithJobLink).WithMany(p => p.BpBackups).HasForeignKey(d => new { d.JobUid, d.BpServerId }).HasPrincipalKey(p => new { p.JobUid, p.BpServerId });
            // As for jobs, no column of the backup names its cloud policy; nothing uses this link.
            entity.Ignore(d => d.BpExpPolicy);
        });
        // This is the other end of the ignored BpBackup.BpExpPolicy.
        modelBuilder.Entity<BpExpPolicy>().Ignore(p => p.BpBackups);
        modelBuilder.Entity<BpRestorePoint>(entity =>
        {
            // Set after the loop at the top, this key wins over the [Key] attributes.
            entity.HasKey(e => new { e.Uid, e.BpServerId });
            entity.HasOne(d => d.BpBackup).WithMany(p => p.BpRestorePoints).HasForeignKey(d => new { d.BackupUid, d.BpServerId });
        });
        modelBuilder.Entity<BpVmRestorePoint>(entity =>
        {
            entity.HasOne(d => d.BpRestorePoint).WithMany(p => p.BpVmRestorePoints).HasForeignKey(d => new { d.RestorePointUid, d.BpServerId });
            entity.HasOne(d => d.BpVm).WithMany(p => p.BpVmRestorePoints).HasForeignKey(d => new { d.VmUid, d.BpServerId });
        });
        modelBuilder.Entity<BpAgentRestorePoint>(entity =>
        {
            entity.HasOne(d => d.BpRestorePoint).WithOne(p => p.BpAgentRestorePoint).HasForeignKey<BpAgentRestorePoint>(d => new { d.RestorePointUid, d.BpServerId });
            // Agents are Entity extensions, so restore points join them by the (Uid, BpServerId)
            // alternate key.
            entity.HasOne(d => d.BpAgent).WithMany(p => p.BpAgentRestorePoints).HasForeignKey(d => new { d.AgentUid, d.BpServerId }).HasPrincipalKey(p => new { p.Uid, p.BpServerId });
        });
        modelBuilder.Entity<BpObjectRestorePoint>(entity =>
        {
            entity.HasOne(d => d.BpRestorePoint).WithOne(p => p.BpObjectRestorePoint).HasForeignKey<BpObjectRestorePoint>(d => new { d.RestorePointUid, d.BpServerId });
            entity.HasOne(d => d.BpBackupServer).WithMany(p => p.BpObjectRestorePoints).HasForeignKey(d => d.BpServerId);
        });
        modelBuilder.Entity<BpReplicaRestorePoint>(entity =>
        {
            entity.HasOne(d => d.BpBackup).WithMany(p => p.BpReplicaRestorePoints).HasForeignKey(d => new { d.BackupUid, d.BpServerId });
            entity.HasOne(d => d.BpVm).WithMany(p => p.BpReplicaRestorePoints).HasForeignKey(d => new { d.VmUid, d.BpServerId });
            entity.HasOne(d => d.BpBackupServer).WithMany(p => p.BpReplicaRestorePoints).HasForeignKey(d => d.BpServerId);
        });
        modelBuilder.Entity<BpVmInBackup>(entity =>
        {
            entity.HasOne(d => d.BpVm).WithMany(p => p.BpVmInBackups).HasForeignKey(d => new { d.VmUid, d.BpServerId });
            entity.HasOne(d => d.BpBackup).WithMany(p => p.BpVmInBackups).HasForeignKey(d => new { d.BackupUid, d.BpServerId });
            entity.HasOne(d => d.BpPlatformSnapshot).WithMany(p => p.BpVmInBackups).HasForeignKey(d => new { d.SnapshotId, d.BpServerId });
        });
        modelBuilder.Entity<BpVm>(entity =>
        {
            entity.HasOne(d => d.BpHostSystem).WithMany(p => p.BpVms).HasForeignKey(d => new { d.HostsystemUid, d.BpServerId });
            // As for jobs, a unique index on (PlatformId, BpServerId) allows at most one VM per
            // platform on a server.
            entity.HasOne(d => d.BpExternalPlatform).WithOne(p => p.BpVm).HasForeignKey<BpVm>(d => new { d.PlatformId, d.BpServerId });
            // No column of the VM names its cloud VM row (BpExpVm.Uid is text); nothing uses this link.
            entity.Ignore(d => d.BpExpVm);
            // EntityId is read against both VMware and Hyper-V VM rows.
            entity.HasOne(d => d.VwVirtualMachine).WithMany(p => p.BpVm).HasForeignKey(d => d.EntityId);
            entity.HasOne(d => d.HvVirtualMachine).WithMany(p => p.BpVms).HasForeignKey(d => d.EntityId);
        });
        modelBuilder.Entity<BpTapeStorage>(entity =>
        {
            entity.HasOne(d => d.BpBackup).WithMany(p => p.BpTapeStorages).HasForeignKey(d => new { d.BpTapeBackupId, d.BpServerId });
        });
        modelBuilder.Entity<BpTapeStorageToTape>(entity =>
        {
            entity.HasOne(d => d.BpTapeStorage).WithOne(p => p.BpTapeStorageToTape).HasForeignKey<BpTapeStorageToTape>(d => new { d.BpTapeStorageId, d.BpServerId });
            entity.HasOne(d => d.BpTape).WithMany(p => p.BpTapeStorageToTapes).HasForeignKey(d => new { d.BpTapeId, d.BpServerId });
        });


        // Tenant replicas and hardware plans.
        modelBuilder.Entity<BpVmInTenantVcdReplica>(entity =>
        {
            entity.HasOne(d => d.BpVm).WithOne(p => p.BpVmInTenantVcdReplica).HasForeignKey<BpVmInTenantVcdReplica>(d => new { d.VmUid, d.BpServerId });
        });
        modelBuilder.Entity<BpVccureportReplication>(entity =>
        {
            // The replica's own (VmUid, BpServerId) serves as the principal key, so a replica has
            // at most one replication row.
            entity.HasOne(d => d.BpVmInTenantVcdReplica).WithOne(p => p.BpVccureportReplication).HasForeignKey<BpVccureportReplication>(d => new { d.VmUid, d.BpServerId }).HasPrincipalKey<BpVmInTenantVcdReplica>(p => new { p.VmUid, p.BpServerId });
            entity.HasOne(d => d.BpHardwarePlan).WithMany(p => p.BpVccureportReplications).HasForeignKey(d => new { d.HardwareplanUid, d.BpServerId });
        });
        modelBuilder.Entity<BpVmInTenantHypervReplica>(entity =>
        {
            entity.HasOne(d => d.BpVm).WithOne(p => p.BpVmInTenantHypervReplica).HasForeignKey<BpVmInTenantHypervReplica>(d => new { d.VmUid, d.BpServerId });
            entity.HasOne(d => d.BpHardwarePlan).WithMany(p => p.BpVmInTenantHypervReplicas).HasForeignKey(d => new { d.HardwarePlanId, d.BpServerId });
        });
        modelBuilder.Entity<BpVmInTenantWareReplica>(entity =>
        {
            entity.HasOne(d => d.BpVm).WithOne(p => p.BpVmInTenantWareReplica).HasForeignKey<BpVmInTenantWareReplica>(d => new { d.VmUid, d.BpServerId });
            entity.HasOne(d => d.BpHardwarePlan).WithMany(p => p.BpVmInTenantWareReplicas).HasForeignKey(d => new { d.HardwarePlanId, d.BpServerId });
        });
        // File shares and NAS backups.
        modelBuilder.Entity<BpFileSystemItem>(entity =>
        {
            entity.HasOne(d => d.BpBackupServer).WithMany(p => p.BpFileSystemItems).HasForeignKey(d => d.BpServerId);
            // HostId with BpServerId is read against both file servers and file shares.
            entity.HasOne(d => d.BpFileServer).WithMany(p => p.BpFileSystemItems).HasForeignKey(d => new { d.HostId, d.BpServerId });
            entity.HasOne(d => d.BpFileShare).WithMany(p => p.BpFileSystemItems).HasForeignKey(d => new { d.HostId, d.BpServerId });
        });
        modelBuilder.Entity<BpFileShare>().HasOne(d => d.BpBackupServer).WithMany(p => p.BpFileShares).HasForeignKey(d => d.BpServerId);
        modelBuilder.Entity<BpNasBackup>(entity =>
        {
            entity.HasOne(d => d.BpFileSystemItem).WithMany(p => p.BpNasBackups).HasForeignKey(d => new { d.FileSystemItemId, d.BpServerId });
            entity.HasOne(d => d.BpBackup).WithMany(p => p.BpNasBackups).HasForeignKey(d => new { d.BackupId, d.BpServerId });
        });
        modelBuilder.Entity<BpNasBackupPoint>().HasOne(d => d.BpNasBackup).WithMany(p => p.BpNasBackupPoints).HasForeignKey(d => new { d.BackupId, d.BpServerId });
        modelBuilder.Entity<BpNasBackupPointSourceItem>().HasOne(d => d.BpNasBackupPoint).WithMany(p => p.BpNasBackupPointSourceItems).HasForeignKey(d => new { d.NasBackupPointId, d.BpServerId });

        // Agents and application plug-ins.
        modelBuilder.Entity<BpEpPlugin>(entity =>
        {
            entity.HasOne(d => d.BpBackupServer).WithMany(p => p.BpEpPlugins).HasForeignKey(d => d.BpServerId);
            entity.HasOne(d => d.BpPluginHostInfo).WithOne(p => p.BpEpPlugin).HasForeignKey<BpEpPlugin>(d => new { d.HostUid, d.BpServerId });
            // The plug-in row shares its (Uid, BpServerId) with the agent of the same uid,
            // one-to-one.
            entity.HasOne(d => d.PluginAsAgent).WithOne(p => p.AgentAsPlugin).HasForeignKey<BpEpPlugin>(d => new { d.Uid, d.BpServerId }).HasPrincipalKey<BpAgent>(p => new { p.Uid, p.BpServerId });
        });
        modelBuilder.Entity<BpEpPluginToDbEntityLink>(entity =>
        {
            entity.HasOne(d => d.BpEpPlugin).WithMany(p => p.BpEpPluginToDbEntityLinks).HasForeignKey(d => new { d.PluginId, d.BpServerId }).HasPrincipalKey(p => new { p.Uid, p.BpServerId });
            entity.HasOne(d => d.BpEpPluginDbEntity).WithOne(p => p.BpEpPluginToDbEntityLink).HasForeignKey<BpEpPluginToDbEntityLink>(d => new { d.Uid, d.BpServerId });
        });
        // A plug-in database entity refers to its parent entity on the same server.
        modelBuilder.Entity<BpEpPluginDbEntity>().HasOne(d => d.ParentBpEpPluginDbEntity).WithMany(p => p.ChildBpEpPluginDbEnities).HasForeignKey(d => new { d.ParentId, d.BpServerId });
        modelBuilder.Entity<BpAgentToProtectedGroup>(entity =>
        {
            entity.HasOne(d => d.BpAgent).WithOne(p => p.BpAgentToProtectedGroup).HasForeignKey<BpAgentToProtectedGroup>(d => new { d.AgentUid, d.BpServerId }).HasPrincipalKey<BpAgent>(p => new { p.Uid, p.BpServerId });
            // AgentUid is joined to both agents and plug-ins by their uid alternate keys.
            entity.HasOne(d => d.BpEpPlugin).WithOne(p => p.BpAgentToProtectedGroup).HasForeignKey<BpAgentToProtectedGroup>(d => new { d.AgentUid, d.BpServerId }).HasPrincipalKey<BpEpPlugin>(p => new { p.Uid, p.BpServerId });
            // The two key lists pair by position: BpServerId with BpServerId, and Uid with
            // GroupUid. Changing the order on only one side would pair a server id with a group
            // uid.
            entity.HasMany(d => d.BpProtectedComputersGroups).WithOne(p => p.BpAgentToProtectedGroup).HasForeignKey(p => new { p.BpServerId, p.Uid }).HasPrincipalKey(d => new { d.BpServerId, d.GroupUid });
        });
        modelBuilder.Entity<BpSqlLogBackupJobLegacy>(entity =>
        {
            entity.HasOne(d => d.BpJob).WithOne(p => p.BpSqlLogBackupJobLegacy).HasForeignKey<BpSqlLogBackupJobLegacy>(d => new { d.JobUid, d.BpServerId });
        });
    }
}
