/*
 * Holds the settings of one CDP job on one backup server. These are the RPO, short-term and
 * long-term retention, a restore-point lifetime in days, cluster and host references, a replica
 * name suffix, and proxy and application-aware switches. The entity links to its general BpJob
 * row, its CdpJobSession rows and the owning server.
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
/// The Table attribute maps the entity to BpCDPJob, whose casing differs from the class name, in
/// the monitor schema.
/// </summary>
[Table("BpCDPJob", Schema = "monitor")]
public class BpCdpJob
{
    /// <summary>
    /// Both Uid and BpServerId carry Key, so a row is identified by the pair. This class has no
    /// PrimaryKey attribute to set the order of the two parts, unlike BpBestPracticeStatus.
    /// </summary>
    [Key, Column("uid")]
    public Guid Uid { get; set; }
    [Key, Column("bp_server_id")]
    public long BpServerId { get; set; }
    /// <summary>
    /// RPO and both retentions are each stored as a value plus a unit code, so a value means
    /// nothing without its unit. Comparing two jobs needs both columns of each pair, and the unit
    /// codes are not interpreted here.
    /// </summary>
    [Column("rpo_value")]
    public int? RpoValue { get; set; }
    [Column("rpo_unit")]
    public int? RpoUnit { get; set; }
    [Column("short_term_retention_value")]
    public int? ShortTermRetentionValue { get; set; }
    [Column("short_term_retention_unit")]
    public int? ShortTermRetentionUnit { get; set; }
    [Column("long_term_retention_value")]
    public int? LongTermRetentionValue { get; set; }
    [Column("long_term_retention_unit")]
    public int? LongTermRetentionUnit { get; set; }
    /// <summary>
    /// Unlike the value and unit pairs above, this retention is a plain count of days.
    /// </summary>
    [Column("keep_restore_points_in_days")]
    public int? KeepRestorePointsInDays { get; set; }
    [Column("cluster_reference")]
    public string? ClusterReference { get; set; }
    [Column("host_reference")]
    public string? HostReference { get; set; }
    [Column("replica_name_suffix")]
    public string? ReplicaNameSuffix { get; set; }
    /// <summary>
    /// Both auto-detect flags are nullable, so null is a third state beside true and false.
    /// </summary>
    [Column("source_proxy_auto_detect")]
    public bool? SourceProxyAutoDetect { get; set; }
    [Column("target_proxy_auto_detect")]
    public bool? TargetProxyAutoDetect { get; set; }
    [Column("is_application_aware_enabled")]
    public bool? IsApplicationAwareEnabled { get; set; }

    public virtual BpJob BpJob { get; set; } = null!;
    /// <summary>
    /// The null! initializer leaves this collection null on a new instance. Unlike the sets created
    /// in BpBackupServer's constructor, it must be assigned before anything is added to it.
    /// </summary>
    public virtual ICollection<BpCdpJobSession> CdpJobSessions { get; set; } = null!;
    public virtual BpBackupServer BpBackupServer { get; set; } = null!;
}
