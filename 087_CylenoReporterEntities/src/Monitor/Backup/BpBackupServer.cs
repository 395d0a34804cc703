/*
 * Maps one monitored backup server to a row of monitor.BpBackupServer for Entity Framework Core.
 * It stores the server's version, connection state, license terms, license usage counters,
 * capacity figures and protection counts as columns. Almost every scalar is nullable, so a null
 * means the value was not recorded, not zero or false. The Id is shared with an Entity row through
 * the ForeignKey on BackupServerAsEntity. The other virtual properties reach the jobs, agents,
 * repositories, restore points, protected objects, dynamic cloud entities, best-practice statuses
 * and alarm history tied to this server.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Entities.Monitor.PublicCloud;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Monitor.Alarms;
using Cyleno.Reporter.Entities.Reporter.GeoData;

namespace Cyleno.Reporter.Entities.Monitor.Backup;

/// <summary>
/// The Table attribute fixes both the table name and the monitor schema, and each Column attribute
/// fixes a column name, so a C# property can be renamed without changing the database.
/// </summary>
[Table("BpBackupServer", Schema = "monitor")]
public class BpBackupServer
{
    /// <summary>
    /// Fourteen collection navigations start as empty HashSets, so children can be added to a new,
    /// unsaved server without a null check. Every other collection, such as Entities, BpChildJob,
    /// ProtectedVms and all the dynamic ones, stays null until EF loads it or a caller assigns it.
    /// </summary>
    public BpBackupServer()
    {
        BpAgent = new HashSet<BpAgent>();
        BpExternalRepository = new HashSet<BpExternalRepository>();
        BpJob = new HashSet<BpJob>();
        BpExpObject = new HashSet<BpExpObject>();
        BpExpPolicy = new HashSet<BpExpPolicy>();
        BpExpVm = new HashSet<BpExpVm>();
        BpExpVmPolicySession = new HashSet<BpExpVmPolicySession>();
        BpExternalPlatform = new HashSet<BpExternalPlatform>();
        BpVms = new HashSet<BpVm>();
        BpVmInBackups = new HashSet<BpVmInBackup>();
        BpBackups = new HashSet<BpBackup>();
        BpRestorePoints = new HashSet<BpRestorePoint>();
        BpVmRestorePoints = new HashSet<BpVmRestorePoint>();
        OneAgentLinks = new HashSet<OneAgentLink>();
    }

    /// <summary>
    /// Id is the only non-nullable scalar. Because BackupServerAsEntity names Id as its foreign
    /// key, a server with Id 42 must pair with the Entity whose key is 42.
    /// </summary>
    [Key, Column("id")]
    public long Id { get; set; }
    [Column("db_instance_uid")]
    public Guid? DbInstanceUid { get; set; }
    [Column("version"), StringLength(256)]
    public string? Version { get; set; }
    /// <summary>
    /// This flag and the other bool? columns have three states, so a check for true must treat null
    /// as its own case and not as false.
    /// </summary>
    [Column("is_deleting")]
    public bool? IsDeleting { get; set; }
    [Column("last_error_text"), StringLength(1024)]
    public string? LastErrorText { get; set; }
    [Column("connection_state")]
    public int? ConnectionState { get; set; }
    [Column("highest_usn")]
    public long? HighestUsn { get; set; }
    [Column("license_edition"), StringLength(256)]
    public string? LicenseEdition { get; set; }
    [Column("license_full_mode")]
    public bool? LicenseFullMode { get; set; }
    [Column("license_is_full")]
    public bool? LicenseIsFull { get; set; }
    /// <summary>
    /// TypeName pins these four license and support timestamps to a datetime column instead of the
    /// provider's default mapping. EF does not store DateTimeKind, so values read back carry Kind
    /// Unspecified and writers must agree on one time zone.
    /// </summary>
    [Column("license_expiration_date", TypeName = "datetime")]
    public DateTime? LicenseExpirationDate { get; set; }
    [Column("license_support_expiration_date", TypeName = "datetime")]
    public DateTime? LicenseSupportExpirationDate { get; set; }
    [Column("last_license_event_time", TypeName = "datetime")]
    public DateTime? LastLicenseEventTime { get; set; }
    [Column("last_support_event_time", TypeName = "datetime")]
    public DateTime? LastSupportEventTime { get; set; }
    /// <summary>
    /// A long is needed here because an int stops at 2,147,483,647 bytes. For example, 64 GiB is
    /// 68,719,476,736 bytes.
    /// </summary>
    [Column("memory_size_bytes")]
    public long? MemorySizeBytes { get; set; }
    [Column("is_configuration_backup_enabled")]
    public bool? IsConfigurationBackupEnabled { get; set; }
    [Column("is_parallel_processing_enabled")]
    public bool? IsParallelProcessingEnabled { get; set; }
    [Column("vm_protected_count")]
    public int? VmProtectedCount { get; set; }
    [Column("sql_server_edition"), StringLength(64)]
    public string? SqlServerEdition { get; set; }
    [Column("sql_server_version"), StringLength(64)]
    public string? SqlServerVersion { get; set; }
    /// <summary>
    /// The minimum and maximum latency are separate nullable millisecond columns, and nothing here
    /// checks that the minimum is not above the maximum.
    /// </summary>
    [Column("lpt_by_ds_latency")]
    public bool? LptByDsLatency { get; set; }
    [Column("max_ds_latency_ms")]
    public int? MaxDsLatencyMs { get; set; }
    [Column("min_ds_latency_ms")]
    public int? MinDsLatencyMs { get; set; }
    [Column("vcp_vms_protected")]
    public int? VcpVmsProtected { get; set; }
    [Column("is_vcp_supported")]
    public bool? IsVcpSupported { get; set; }
    /// <summary>
    /// These integer socket totals have double counterparts in the _flt columns further down. The
    /// two sets are stored on their own, so a fractional total such as 2.5 fits only the double
    /// column.
    /// </summary>
    [Column("license_total_sockets")]
    public int? LicenseTotalSockets { get; set; }
    [Column("license_total_hv_sockets")]
    public int? LicenseTotalHvSockets { get; set; }
    [Column("license_total_vmw_sockets")]
    public int? LicenseTotalVmwSockets { get; set; }
    [Column("license_used_hv_sockets")]
    public int? LicenseUsedHvSockets { get; set; }
    [Column("license_used_vmw_sockets")]
    public int? LicenseUsedVmwSockets { get; set; }
    [Column("installation_id")]
    public Guid? InstallationId { get; set; }
    [Column("license_total_hv_vms")]
    public int? LicenseTotalHvVms { get; set; }
    [Column("license_total_vmw_vms")]
    public int? LicenseTotalVmwVms { get; set; }
    [Column("license_type")]
    public int? LicenseType { get; set; }
    [Column("license_plan")]
    public int? LicensePlan { get; set; }
    [Column("vmw_protected_vms_count")]
    public int? VmwProtectedVmsCount { get; set; }
    [Column("hv_protected_vms_count")]
    public int? HvProtectedVmsCount { get; set; }
    [Column("broker_service_state")]
    public int? BrokerServiceState { get; set; }
    [Column("cloud_endpoint_used_servers")]
    public int? CloudEndpointUsedServers { get; set; }
    [Column("cloud_endpoint_used_workstations")]
    public int? CloudEndpointUsedWorkstations { get; set; }
    [Column("cloud_endpoint_trial_servers")]
    public int? CloudEndpointTrialServers { get; set; }
    [Column("cloud_endpoint_trial_workstations")]
    public int? CloudEndpointTrialWorkstations { get; set; }
    [Column("cloud_endpoint_rental_servers")]
    public int? CloudEndpointRentalServers { get; set; }
    [Column("cloud_endpoint_renatl_workstations")]
    public int? CloudEndpointRenatlWorkstations { get; set; }
    [Column("cloud_backup_used_vms")]
    public int? CloudBackupUsedVms { get; set; }
    [Column("cloud_backup_trial_vms")]
    public int? CloudBackupTrialVms { get; set; }
    [Column("cloud_backup_rental_vms")]
    public int? CloudBackupRentalVms { get; set; }
    [Column("cloud_replica_used_vms")]
    public int? CloudReplicaUsedVms { get; set; }
    [Column("cloud_replica_trial_vms")]
    public int? CloudReplicaTrialVms { get; set; }
    [Column("cloud_replica_rental_vms")]
    public int? CloudReplicaRentalVms { get; set; }
    /// <summary>
    /// These cloud-connect license counts are plain nullable ints. They are separate from the
    /// cloud_backup and cloud_replica used, trial and rental counts above, and nothing here derives
    /// one set from the other.
    /// </summary>
    [Column("license_cc_agent_server_backups")]
    public int? LicenseCcAgentServerBackups { get; set; }
    [Column("license_cc_agent_workstation_backups")]
    public int? LicenseCcAgentWorkstationBackups { get; set; }
    [Column("license_cc_backups")]
    public int? LicenseCcBackups { get; set; }
    [Column("license_cc_replicas")]
    public int? LicenseCcReplicas { get; set; }
    [Column("license_is_unlim_cloud_backups")]
    public bool? LicenseIsUnlimCloudBackups { get; set; }
    [Column("license_is_unlim_cloud_replicas")]
    public bool? LicenseIsUnlimCloudReplicas { get; set; }
    [Column("license_is_auto_update")]
    public bool? LicenseIsAutoUpdate { get; set; }
    /// <summary>
    /// The counter strings here and below declare no StringLength, so the provider's default
    /// unbounded text type applies. This class treats their content as opaque text and never parses
    /// it.
    /// </summary>
    [Column("license_licensed_instances_counters")]
    public string? LicenseLicensedInstancesCounters { get; set; }
    [Column("license_adjusted_licensed_instances_counters")]
    public string? LicenseAdjustedLicensedInstancesCounters { get; set; }
    [Column("license_licensed_cloud_instances_counters")]
    public string? LicenseLicensedCloudInstancesCounters { get; set; }
    [Column("license_adjusted_licensed_cloud_instances_counters")]
    public string? LicenseAdjustedLicensedCloudInstancesCounters { get; set; }
    [Column("license_counters_collection")]
    public string? LicenseCountersCollection { get; set; }
    [Column("license_administrator_email")]
    public string? LicenseAdministratorEmail { get; set; }
    [Column("license_email")]
    public string? LicenseEmail { get; set; }
    /// <summary>
    /// The same three totals as the integer socket columns, but held as double. A reader must pick
    /// one source, because the two can differ.
    /// </summary>
    [Column("license_total_sockets_flt")]
    public double? LicenseTotalSocketsFlt { get; set; }
    [Column("license_total_hv_sockets_flt")]
    public double? LicenseTotalHvSocketsFlt { get; set; }
    [Column("license_total_vmw_sockets_flt")]
    public double? LicenseTotalVmwSocketsFlt { get; set; }
    [Column("license_is_community")]
    public bool? LicenseIsCommunity { get; set; }
    [Column("license_is_feature_license")]
    public bool? LicenseIsFeatureLicense { get; set; }
    [Column("license_monitoring_allowed")]
    public bool? LicenseMonitoringAllowed { get; set; }
    [Column("license_behaviour")]
    public int? LicenseBehaviour { get; set; }
    [Column("license_is_multi_section")]
    public bool? LicenseIsMultiSection { get; set; }
    [Column("license_rounded_licensed_instances_counters")]
    public string? LicenseRoundedLicensedInstancesCounters { get; set; }
    /// <summary>
    /// The total capacity is a double, while the object size on the next column is an int number of
    /// gigabytes. They are separate columns, and neither is computed from the other here.
    /// </summary>
    [Column("license_total_capacity")]
    public double? LicenseTotalCapacity { get; set; }
    [Column("license_capacity_object_size_gb")]
    public int? LicenseCapacityObjectSizeGb { get; set; }
    [Column("license_licensed_capacity_counters")]
    public string? LicenseLicensedCapacityCounters { get; set; }
    [Column("license_cloud_connect")]
    public int? LicenseCloudConnect { get; set; }
    /// <summary>
    /// Unlike Version, which is capped at 256 characters, DisplayVersion has no declared length.
    /// </summary>
    [Column("display_version")]
    public string? DisplayVersion { get; set; }
    [Column("license_aws_rds_instances_counters")]
    public string? LicenseAwsRdsInstancesCounters { get; set; }
    [Column("os_type")]
    public int? OsType { get; set; }

    /// <summary>
    /// Every navigation is virtual, so EF lazy-loading proxies can override them if the context
    /// enables proxies. Otherwise, a navigation is empty or null unless it is loaded with Include
    /// or explicit loading.
    /// </summary>
    public virtual ICollection<BpAgent> BpAgent { get; set; }
    /// <summary>
    /// ForeignKey("Id") on this reference makes the server's primary key also its foreign key to
    /// Entity. That gives a one-to-one link in which the server row depends on an Entity with the
    /// same key.
    /// </summary>
    [ForeignKey("Id")]
    public virtual Entity BackupServerAsEntity { get; set; }
    /// <summary>
    /// Entities is a collection separate from the single BackupServerAsEntity reference, and the
    /// constructor leaves it null.
    /// </summary>
    public virtual ICollection<Entity> Entities { get; set; }
    public virtual ICollection<OneAgentLink> OneAgentLinks { get; set; }
    public virtual ICollection<BpExternalRepository> BpExternalRepository { get; set; }
    public virtual ICollection<BpJob> BpJob { get; set; }
    public virtual ICollection<BpChildJob> BpChildJob { get; set; }
    /// <summary>
    /// BpEmBackupServer, BpServerStates and BackupServerLocation are single references, so each is
    /// at most one related row, and each is null when it is absent or not loaded.
    /// </summary>
    public virtual BpEmBackupServer BpEmBackupServer { get; set; }
    public virtual ICollection<BpExpObject> BpExpObject { get; set; }
    public virtual ICollection<BpExpPolicy> BpExpPolicy { get; set; }
    public virtual ICollection<BpExpFileshare> BpExpFileshares { get; set; }
    public virtual ICollection<BpExpDatabase> BpExpDatabases { get; set; }
    public virtual ICollection<BpExpVm> BpExpVm { get; set; }
    public virtual ICollection<BpExpVmPolicySession> BpExpVmPolicySession { get; set; }
    public virtual ICollection<BpExternalPlatform> BpExternalPlatform { get; set; }
    public virtual ICollection<BpVm> BpVms { get; set; }
    public virtual ICollection<BpVmInBackup> BpVmInBackups { get; set; }
    public virtual ICollection<BpBackup> BpBackups { get; set; }
    public virtual ICollection<BpRestorePoint> BpRestorePoints { get; set; }
    public virtual ICollection<BpVmRestorePoint> BpVmRestorePoints { get; set; }
    public virtual ICollection<BpMbaJobSession> BpMbaJobSessions { get; set; }
    public virtual ICollection<CloudVmBackup> CloudVmBackups { get; set; }
    public virtual ICollection<ProtectedVm> ProtectedVms { get; set; }

    // Dynamic Entities
    public virtual ICollection<DynamicProtectedVmEntity> DynamicProtectedVmEntities { get; set; }
    /// <summary>
    /// None of these dynamic collections is created by the constructor. Code that adds to them on a
    /// new server must assign a collection first, or a NullReferenceException follows.
    /// </summary>
    public virtual ICollection<DynamicCloudVmPolicyEntity> DynamicCloudVmPolicyEntities { get; set; }
    public virtual ICollection<DynamicCloudFileSharePolicyEntity> DynamicCloudFileSharePolicyEntities { get; set; }
    public virtual ICollection<DynamicCloudDatabasePolicyEntity> DynamicCloudDatabasePolicyEntities { get; set; }
    public virtual ICollection<DynamicCloudNetworkPolicyEntity> DynamicCloudNetworkPolicyEnties { get; set; }
    public virtual ICollection<DynamicCloudInstanceEntity> DynamicCloudInstanceEntities { get; set; }
    public virtual ICollection<DynamicProtectedCloudVmEntity> DynamicProtectedCloudVmEntities { get; set; }
    public virtual ICollection<DynamicProtectedCloudVmBackupEntity> DynamicProtectedCloudVmBackupEntities { get; set; }
    public virtual ICollection<DynamicProtectedCloudFileShareEntity> DynamicProtectedCloudFileShareEntities { get; set; }
    public virtual ICollection<DynamicProtectedCloudFileShareBackupEntity> DynamicProtectedCloudFileShareBackupEntities { get; set; }
    public virtual ICollection<DynamicProtectedCloudDatabaseEntity> DynamicProtectedCloudDatabaseEntities { get; set; }
    public virtual ICollection<DynamicProtectedCloudDatabaseBackupEntity> DynamicProtectedCloudDatabaseBackupEntities { get; set; }
    public virtual ICollection<DynamicProtectedCloudNetworkEntity> DynamicProtectedCloudNetworkEntities { get; set; }
    public virtual ICollection<DynamicProtectedCloudNetworkBackupEntity> DynamicProtectedCloudNetworkBackupEntities { get; set; }

    /// <summary>
    /// These protected-data and infrastructure collections are also left null by the constructor.
    /// Loading all of them for one server issues a separate query or join for each one requested.
    /// </summary>
    public virtual ICollection<ProtectedVmBackup> ProtectedVmBackups { get; set; }
    public virtual ICollection<BpReplicaRestorePoint> BpReplicaRestorePoints { get; set; }
    public virtual ICollection<ProtectedComputer> ProtectedComputers { get; set; }
    public virtual ICollection<BpFileSystemItem> BpFileSystemItems { get; set; }
    public virtual ICollection<BpFileShare> BpFileShares { get; set; }
    public virtual ICollection<BpEpPlugin> BpEpPlugins { get; set; }
    public virtual ICollection<BpObjectRestorePoint> BpObjectRestorePoints { get; set; }
    public virtual ICollection<BpSbJob> BpSbJobs { get; set; }
    public virtual ICollection<BpCdpJob> BpCdpJobs { get; set; }
    public virtual ICollection<BpRepositoryBase> BpRepositoryBases { get; set; }
    public virtual ICollection<BpProxy> BpProxies { get; set; }
    public virtual ICollection<BpWanAccelerator> BpWanAccelerators { get; set; }
    public virtual ICollection<BpTapeProxy> BpTapeProxies { get; set; }
    public virtual ICollection<BpRepository> BpRepositories { get; set; }
    /// <summary>
    /// These are the per-check results for this server. Each BpBestPracticeStatus row joins this
    /// server to one BpBestPracticeList entry through its BpBackupServer and BpBestPracticeTemplate
    /// navigations.
    /// </summary>
    public virtual ICollection<BpBestPracticeStatus> BestPracticeStatusCollection { get; set; }
    public virtual BpServerStates BpServerStates { get; set; }

    public virtual BackupServerLocation BackupServerLocation { get; set; }
    /// <summary>
    /// This collection is also uninitialized, and it comes from the Alarms namespace.
    /// </summary>
    public virtual ICollection<TriggeredAlarmHistoryEntity> TriggeredAlarmHistoryEntities { get; set; }
}
