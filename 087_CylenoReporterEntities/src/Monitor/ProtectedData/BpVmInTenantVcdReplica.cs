/*
 * Maps the monitor.BpVmInTenantVcdReplica table, keyed by uid together with bp_server_id. Unlike
 * the HyperV and Ware replica entities, it keeps a moref hint instead of a ref, adds CPU count and
 * memory in megabytes, and has no hardware plan column. It links instead to a
 * BpVccureportReplication row, which carries a hardware plan uid.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData;

[Table("BpVmInTenantVcdReplica", Schema = "monitor")]
public class BpVmInTenantVcdReplica
{
    [Key]
    [Column("uid")]
    public Guid Uid { get; set; }

    [Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("replica_vm_name")]
    public string? ReplicaVmName { get; set; }

    [Column("replica_vm_moref_hint")]
    public string? ReplicaVmMorefHint { get; set; }

    [Column("replica_location_hint")]
    public string? ReplicaLocationHint { get; set; }

    [Column("tenant_id")]
    public Guid? TenantId { get; set; }

    [Column("vm_uid")]
    public Guid? VmUid { get; set; }

    [Column("cpu_count")]
    public int? CpuCount { get; set; }

    [Column("memory_mb")]
    public int? MemoryMb { get; set; }

    public virtual BpVm BpVm { get; set; } = null!;

    public virtual BpVccureportReplication BpVccureportReplication { get; set; } = null!;
}
