/*
 * Exposes the monitoring part of the reporting database as Entity Framework Core sets on the
 * partial ReporterDbContext, with one DbSet property per entity type and no logic of its own. When
 * EF Core builds the model it finds these properties and adds each listed type to the mapped
 * model. It also assigns a set instance to each property whenever a context is created. Callers
 * query through a property with LINQ, and entities they add or change through it are written only
 * when the context saves its changes.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Entities.Monitor.Alarms;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.HyperV;
using Cyleno.Reporter.Entities.Monitor.PublicCloud;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Monitor.Vbm365;
using Cyleno.Reporter.Entities.Monitor.Vcd;
using Cyleno.Reporter.Settings;

namespace Cyleno.Reporter.Entities;

public partial class ReporterDbContext : DbContext, IPriorityContext
{
   #region Monitor 
      /// <summary>
      /// The property is virtual so a test double or subclass can override it. EF Core uses the
      /// public setter to assign the set when the context is constructed, so an auto-property
      /// without a setter would stay null.
      /// </summary>
      public virtual DbSet<Alarm> Alarms { get; set; }
   
      /// <summary>
      /// By EF Core convention the property name, not the type name, is the default table name.
      /// Renaming a property here can point it at a different table unless the model configuration
      /// names the table explicitly.
      /// </summary>
      public virtual DbSet<BpEmBackupServer> BpEmBackupServer { get; set; }
    
      public virtual DbSet<BpSbJob> BpSbJob { get; set; }
    
      public virtual DbSet<BpSbJobSession> BpSbJobSession { get; set; }
    
      public virtual DbSet<BpSbSessionTask> BpSbSessionTask { get; set; }
    
      public virtual DbSet<BpOracleLogBackupJobLegacy> BpOracleLogBackupJobLegacy { get; set; }
    
      public virtual DbSet<BpSqlLogBackupJobLegacy> BpSqlLogBackupJobLegacy { get; set; }
    
      public virtual DbSet<BpJob> BpJob { get; set; }
    
      public virtual DbSet<BpChildJob> BpChildJob { get; set; }
    
      public virtual DbSet<BpJobSession> BpJobSession { get; set; }
    
      public virtual DbSet<BpLinkedJob> BpLinkedJob { get; set; }
    
      public virtual DbSet<BpSessionTask> BpSessionTask { get; set; }
    
      public virtual DbSet<BpJobSessionFailsInfo> BpJobSessionFailsInfo { get; set; }
    
      public virtual DbSet<BpSessionTaskFailsInfo> BpSessionTaskFailsInfo { get; set; }
    
      public virtual DbSet<BpJobLastFinishedResult> BpJobLastFinishedResult { get; set; }
    
      public virtual DbSet<BpCdpJob> BpCdpJob { get; set; }
    
      public virtual DbSet<BpCdpJobSession> BpCdpJobSession { get; set; }
    
      public virtual DbSet<BpCdpTaskSession> BpCdpTaskSession { get; set; }
    
      public virtual DbSet<BpProxy> BpProxy { get; set; }
    
      /// <summary>
      /// Each repository kind listed from here on is queried through its own property. How these
      /// types share or split tables comes from the model configuration, not from these
      /// declarations.
      /// </summary>
      public virtual DbSet<BpRepositoryBase> BpRepositoryBase { get; set; }
    
      public virtual DbSet<BpRepository> BpRepository { get; set; }

      public virtual DbSet<BpArchiveRepository> BpArchiveRepository { get; set; }
      
      public virtual DbSet<BpExtendableRepository> BpExtendableRepository { get; set; }
      public virtual DbSet<BpExtendableRepositoryExtentBase> BpExtendableRepositoryExtentBase { get; set; }
      public virtual DbSet<BpExternalRepository> BpExternalRepository { get; set; }
      public virtual DbSet<BpTapeProxy> BpTapeProxy { get; set; }
      public virtual DbSet<BpWanAccelerator> BpWanAccelerator { get; set; }
      public virtual DbSet<BpCloudGateway> BpCloudGateway { get; set; }
      public virtual DbSet<BpCloudGatewayPool> BpCloudGatewayPool { get; set; }
      public virtual DbSet<BpTenantCloud> BpTenantCloud { get; set; }
      public virtual DbSet<BpTenantRepository> BpTenantRepository { get; set; }
      
      /// <summary>
      /// This set's property name matches its type name, so by convention its default table is also
      /// called Entity.
      /// </summary>
      public virtual DbSet<Entity> Entity { get; set; }
   

      /// <summary>
      /// Hyper-V and vCloud inventory sets follow. Each is an independent query root, and any joins
      /// between them go through navigation properties or explicit LINQ joins.
      /// </summary>
      public virtual DbSet<HvCluster> HvCluster { get; set; }
    
      public virtual DbSet<HvCsvDisk> HvCsvDisk { get; set; }
    
      public virtual DbSet<HvHost> HvHost { get; set; }
    
      public virtual DbSet<HvHostGroup> HvHostGroup { get; set; }
    
      public virtual DbSet<HvPhysicalDisk> HvPhysicalDisk { get; set; }
    
      public virtual DbSet<HvScVmmServer> HvScVmmServer { get; set; }
    
      public virtual DbSet<HvShare> HvShare { get; set; }
    
      public virtual DbSet<HvVirtualMachine> HvVirtualMachine { get; set; }
    
      public virtual DbSet<VcdOrganization> VcdOrganization { get; set; }
    
      public virtual DbSet<VcdOrganizationVdc> VcdOrganizationVdc { get; set; }
    
      public virtual DbSet<VcdProviderVdc> VcdProviderVdc { get; set; }
    
      public virtual DbSet<VcdProviderDsRelation> VcdProviderDsRelation { get; set; }
    
      public virtual DbSet<VcdVcDatastore> VcdVcDatastore { get; set; }
    
      public virtual DbSet<VcdVcloudDirector> VcdVcloudDirector { get; set; }
    
      public virtual DbSet<VcdVirtualApp> VcdVirtualApp { get; set; }
    
      public virtual DbSet<BpExpEnumValue> BpExpEnumValue { get; set; }

      public virtual DbSet<BpExpObject> BpExpObject { get; set; }
    
      public virtual DbSet<BpExpPolicy> BpExpPolicy { get; set; }

      /// <summary>
      /// This property name is plural, unlike most of its neighbours, so its conventional table
      /// name is BpExpFileshares. Code must use the plural spelling to reach it.
      /// </summary>
      public virtual DbSet<BpExpFileshare> BpExpFileshares { get; set; }
      
      public virtual DbSet<BpExpDatabase> BpExpDatabases { get; set; }

      public virtual DbSet<BpExpVm> BpExpVm { get; set; }
      
      public virtual DbSet<BpExpVmPolicySession> BpExpVmPolicySession { get; set; }

      public virtual DbSet<BpExternalPlatform> BpExternalPlatform { get; set; }
      
      public virtual DbSet<BpExpPolicySession> BpExpPolicySession { get; set; }

      /// <summary>
      /// Querying a set runs SQL against its mapped table or view only when the query is
      /// enumerated. Building the LINQ expression alone touches no data.
      /// </summary>
      public virtual DbSet<BpVm> BpVm { get; set; }
    
      public virtual DbSet<BpVmInBackup> BpVmInBackup { get; set; }
    
      public virtual DbSet<BpBackup> BpBackup { get; set; }
    
      public virtual DbSet<RestRestorePointsApps> RestRestorePointsApps { get; set; }

      public virtual DbSet<RestRestorePointsCloud> RestRestorePointsCloud { get; set; }
      
      public virtual DbSet<RestRestorePointsComputers> RestRestorePointsComputers { get; set; }

      public virtual DbSet<RestRestorePointsVms> RestRestorePointsVms { get; set; }

      /// <summary>
      /// The property carries a View suffix that its type RestProtectedCloudVm lacks. Callers must
      /// use RestProtectedCloudVmView, which is also the conventional default table or view name.
      /// </summary>
      public virtual DbSet<RestProtectedCloudVm> RestProtectedCloudVmView { get; set; }

      public virtual DbSet<RestCloudBackupPolicies> RestCloudBackupPolicies { get; set; }
    
      public virtual DbSet<RestFailoverPlanJobs> RestFailoverPlanJobs { get; set; }

      public virtual DbSet<BpRestorePoint> BpRestorePoint { get; set; }
    
      public virtual DbSet<BpVmRestorePoint> BpVmRestorePoint { get; set; }
    
      /// <summary>
      /// The plural BpReplicaRestorePoints is the name callers use and the conventional table name,
      /// even though the element type is the singular BpReplicaRestorePoint.
      /// </summary>
      public virtual DbSet<BpReplicaRestorePoint> BpReplicaRestorePoints { get; set; }
    
      public virtual DbSet<BpAgentRestorePoint> BpAgentRestorePoint { get; set; }
    
      public virtual DbSet<BpHostSystem> BpHostSystem { get; set; }
    
      public virtual DbSet<BpHardwarePlan> BpHardwarePlan { get; set; }
    
      /// <summary>
      /// The property spelling BpVmInTenantHyperVreplica differs in letter case from its type
      /// BpVmInTenantHypervReplica. Code and the default table name both follow the property
      /// spelling.
      /// </summary>
      public virtual DbSet<BpVmInTenantHypervReplica> BpVmInTenantHyperVreplica { get; set; }
    
      public virtual DbSet<BpVmInTenantVcdReplica> BpVmInTenantVcdReplica { get; set; }
    
      public virtual DbSet<BpVmInTenantWareReplica> BpVmInTenantWareReplica { get; set; }
    
      public virtual DbSet<BpVccureportReplication> BpVccureportReplication { get; set; }
      
      public virtual DbSet<BpAgentToProtectedGroup> BpAgentToProtectedGroup { get; set; }
      
      public virtual DbSet<BpProtectedComputersGroup> BpProtectedComputersGroup { get; set; }
      
      /// <summary>
      /// The property is plural here, so the conventional table name is BpMbaJobSessions rather
      /// than the type name BpMbaJobSession.
      /// </summary>
      public virtual DbSet<BpMbaJobSession> BpMbaJobSessions { get; set; }

      public virtual DbSet<BpFileServer> BpFileServer { get; set; }
      
      public virtual DbSet<BpFileShare> BpFileShare { get; set; }
      
      public virtual DbSet<BpFileSystemItem> BpFileSystemItem { get; set; }

      public virtual DbSet<BpNasBackup> BpNasBackup { get; set; }
      
      public virtual DbSet<BpNasBackupJob> BpNasBackupJob { get; set; }
      
      public virtual DbSet<BpNasBackupPoint> BpNasBackupPoint { get; set; }

      public virtual DbSet<BpNasBackupPointSourceItem> BpNasBackupPointSourceItem { get; set; }

      public virtual DbSet<BpNasShortTermBackup> BpNasShortTermBackup { get; set; }

      public virtual DbSet<BpNasLongTermBackup> BpNasLongTermBackup { get; set; }
 
      public virtual DbSet<BpExpSnapshot> BpExpSnapshot { get; set; }
      
      public virtual DbSet<BpPolicyState> BpPolicyState { get; set; }
      
      public virtual DbSet<BpPlatformSnapshot> BpPlatformSnapshot { get; set; }
      
      public virtual DbSet<BpTape> BpTape { get; set; }
      
      public virtual DbSet<BpTapeStorage> BpTapeStorage { get; set; }
      
      public virtual DbSet<BpTapeStorageToTape> BpTapeStorageToTape { get; set; }
      
      public virtual DbSet<OneAgent> OneAgent { get; set; }
      
      public virtual DbSet<OneAgentLink> OneAgentLink { get; set; }

      /// <summary>
      /// The sets ending in View are declared like any other set. Whether they accept writes
      /// depends on how the model maps their types: a type configured as keyless can be queried but
      /// not tracked or saved.
      /// </summary>
      public virtual DbSet<ProtectedVm> ProtectedVmsView { get; set; }

      public virtual DbSet<ProtectedVmIpAddress> ProtectedVmIpAddressesView { get; set; }
      
      public virtual DbSet<ProtectedComputer> ProtectedComputersView { get; set; }

      public virtual DbSet<CloudVmBackup> CloudVmBackupsView { get; set; }

      public virtual DbSet<ProtectedVmBackup> ProtectedVmBackupsView { get; set; }
      
      /// <summary>
      /// Vbm sets from here down are separate query roots. Relations between organizations, users,
      /// jobs and restore points come only from the navigation properties and keys defined on those
      /// types.
      /// </summary>
      public virtual DbSet<VbmObjectStorageRepository> VbmObjectStorageRepository { get; set; }
      public virtual DbSet<VbmProxyPool> VbmProxyPool { get; set; }
      public virtual DbSet<VbmProxy> VbmProxy { get; set; }
      public virtual DbSet<VbmRepository> VbmRepository { get; set; }
      public virtual DbSet<VbmServer> VbmServer { get; set; }
      public virtual DbSet<VbmTree> VbmTree { get; set; }

      public virtual DbSet<VbmOrganization> VbmOrganization { get; set; }
      public virtual DbSet<VbmUser> VbmUser { get; set; }
      public virtual DbSet<VbmGroup> VbmGroup { get; set; }
      public virtual DbSet<VbmSite> VbmSite { get; set; }
      public virtual DbSet<VbmTeam> VbmTeam { get; set; }
      public virtual DbSet<VbmOneDrive> VbmOneDrive { get; set; }

      public virtual DbSet<VbmCopyJob> VbmCopyJob { get; set; }
      public virtual DbSet<VbmJob> VbmJob { get; set; }
      public virtual DbSet<VbmJobSession> VbmJobSession { get; set; }
      public virtual DbSet<VbmJobSessionLogItem> VbmJobSessionLogItem { get; set; }

      /// <summary>
      /// Every set in this region is reachable from a single context instance. Since a context is
      /// not thread-safe, concurrent queries on different sets still need separate context
      /// instances.
      /// </summary>
      public virtual DbSet<RestProtectedDataDatabaseBackups> RestProtectedDataDatabaseBackups { get; set; }

      public virtual DbSet<BpDbPluginServerWithJobLink> BpDbPluginServerWithJobLink { get; set; }

      public virtual DbSet<BpEpPlugin> BpEpPlugin { get; set; }

      public virtual DbSet<BpEpPluginDbEntity> BpEpPluginDbEntity { get; set; }

      public virtual DbSet<BpEpPluginToDbEntityLink> BpEpPluginToDbEntityLink { get; set; }

      public virtual DbSet<BpPluginHostInfo> BpPluginHostInfo { get; set; }

      public virtual DbSet<BpObjectRestorePoint> BpObjectRestorePoint { get; set; }

      public virtual DbSet<VbmRestorePoint> VbmRestorePoint { get; set; }

      public virtual DbSet<VbmRestorePointTeam> VbmRestorePointTeam { get; set; }
      public virtual DbSet<VbmRestorePointSite> VbmRestorePointSite { get; set; }

      public virtual DbSet<VbmRestorePointGroup> VbmRestorePointGroup { get; set; }

      public virtual DbSet<VbmRestorePointUser> VbmRestorePointUser { get; set; }


      /// <summary>
      /// Calling Add on this set only marks an entity for insertion in the change tracker. The row
      /// appears in the database after SaveChanges or SaveChangesAsync succeeds on the same
      /// context.
      /// </summary>
      public virtual DbSet<TriggeredAlarmHistoryEntity> TriggeredAlarmHistoryEntities { get; set; }
   #endregion
}
