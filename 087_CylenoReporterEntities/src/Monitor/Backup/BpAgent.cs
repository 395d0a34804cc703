/*
 * Maps one row of monitor.BpAgent, a machine record tied to a backup server through BpServerId.
 * Every column except Id is nullable, so any value may be missing when read. The virtual
 * navigations at the end lead to the server, the entity, the plugin, the restore points and the
 * protected group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpAgent", Schema = "monitor")]
public class BpAgent
{
    [Key]
    [Column("id")]
    public long Id { get; set; }

    [Column("uid")]
    public Guid? Uid { get; set; }

    /// <summary>
    /// A null value leaves the agent without a server. This is the foreign key that fills
    /// BpBackupServer.
    /// </summary>
    [Column("bp_server_id")]
    public long? BpServerId { get; set; }

    [Column("machine_name", TypeName = "nvarchar(max)")]
    public string? MachineName { get; set; }

    [Column("os_platform")]
    public int? OsPlatform { get; set; }

    [Column("license")]
    public int? License { get; set; }

    [Column("os_info_collected")]
    public bool? OsInfoCollected { get; set; }

    [Column("ip_addresses")]
    public string? IpAddresses { get; set; }

    [Column("status")]
    public int? Status { get; set; }

    [Column("display_name", TypeName = "nvarchar(max)")]
    public string? DisplayName { get; set; }

    [Column("is_cluster")]
    public bool? IsCluster { get; set; }

    [Column("parent_cluster_id")]
    public Guid? ParentClusterId { get; set; }

    /// <summary>
    /// Stored as a SQL Server datetime, which keeps less fractional precision than DateTime and
    /// rejects years before 1753.
    /// </summary>
    [Column("discovery_time", TypeName = "datetime")]
    public DateTime? DiscoveryTime { get; set; }

    [Column("bios_id")]
    public string? BiosId { get; set; }
    [Column("version")]
    public string? Version { get; set; }

    [Column("platform_id")]
    public Guid? PlatformId { get; set; }

    [Column("object_uid")]
    public Guid? ObjectUid { get; set; }

    [Column("platform_type")]
    public int? PlatformType { get; set; }

    [ForeignKey("BpServerId")]
    public virtual Monitor.Backup.BpBackupServer? BpBackupServer { get; set; }
    /// <summary>
    /// These navigations have no ForeignKey attribute, so EF Core matches them to keys by naming
    /// convention or by fluent configuration.
    /// </summary>
    public virtual Cyleno.Reporter.Entities.Monitor.Entity? Entity { get; set; }
    public virtual Cyleno.Reporter.Entities.Monitor.ProtectedData.BpEpPlugin? AgentAsPlugin { get; set; }
    public virtual ICollection<Cyleno.Reporter.Entities.Monitor.ProtectedData.BpAgentRestorePoint>? BpAgentRestorePoints { get; set; }

    public virtual Cyleno.Reporter.Entities.Monitor.ProtectedData.BpAgentToProtectedGroup? BpAgentToProtectedGroup { get; set; }
}
