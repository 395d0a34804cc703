/*
 * Maps the monitor.BpVm table, keyed by uid together with bp_server_id. It is the hub that backups
 * containing the VM, per-VM and replica restore points, the host system and platform-specific
 * records from the imported namespaces hang off. HostsystemUid is a non-nullable Guid, so every
 * row carries a host value. The three tenant replica navigations are the only ones declared
 * nullable and need null checks. The others are declared non-null but stay null until loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.HyperV;
using Cyleno.Reporter.Entities.Monitor.PublicCloud;
using Cyleno.Reporter.Entities.Monitor.CaldeRex;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData;

[Table("BpVm", Schema = "monitor")]
public class BpVm
{
    [Key]
    [Column("uid")]
    public Guid Uid { get; set; }

    [Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("hostsystem_uid")]
    public Guid HostsystemUid { get; set; }

    [StringLength(256)]
    [Column("name")]
    public string? Name { get; set; }

    [Column("platform")]
    public int? Platform { get; set; }

    [StringLength(512)]
    [Column("hierarchy_ref")]
    public string? HierarchyRef { get; set; }

    [Column("entity_id")]
    public long? EntityId { get; set; }

    [Column("platform_id")]
    public Guid? PlatformId { get; set; }

    [Column("is_vapp")]
    public bool? IsVapp { get; set; }

    [StringLength(256)]
    [Column("dns_name")]
    public string? DnsName { get; set; }

    /// <summary>
    /// Only BpServer has an explicit ForeignKey; the link columns of the other navigations are not
    /// set in this class.
    /// </summary>
    [ForeignKey(nameof(BpServerId))]
    public virtual BpBackupServer BpServer { get; set; } = null!;

    public virtual ICollection<BpVmInBackup> BpVmInBackups { get; set; } = null!;

    public virtual ICollection<BpVmRestorePoint> BpVmRestorePoints { get; set; } = null!;

    public virtual BpHostSystem BpHostSystem { get; set; } = null!;

    public virtual BpExpVm BpExpVm { get; set; } = null!;

    public virtual BpExternalPlatform BpExternalPlatform { get; set; } = null!;

    public virtual BpSessionTask BpSessionTask { get; set; } = null!;

    public virtual VwVirtualMachine VwVirtualMachine { get; set; } = null!;

    public virtual HvVirtualMachine HvVirtualMachine { get; set; } = null!;

    public virtual ICollection<BpReplicaRestorePoint> BpReplicaRestorePoints { get; set; } = null!;

    public virtual BpVmInTenantHypervReplica? BpVmInTenantHypervReplica { get; set; }

    public virtual BpVmInTenantWareReplica? BpVmInTenantWareReplica { get; set; }

    public virtual BpVmInTenantVcdReplica? BpVmInTenantVcdReplica { get; set; }
}
