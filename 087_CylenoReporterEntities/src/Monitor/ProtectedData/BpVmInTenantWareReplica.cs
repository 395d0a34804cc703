/*
 * Maps the monitor.BpVmInTenantWareReplica table, keyed by uid together with bp_server_id, with
 * the same columns as the HyperV replica entity. These are the replica name, reference and
 * location hint and the nullable tenant, hardware plan and source VM ids.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData;

[Table("BpVmInTenantWareReplica", Schema = "monitor")]
public class BpVmInTenantWareReplica
{
    [Key]
    [Column("uid")]
    public Guid Uid { get; set; }

    [Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("replica_vm_name")]
    public string? ReplicaVmName { get; set; }

    [Column("replica_vm_ref")]
    public string? ReplicaVmRef { get; set; }

    [Column("replica_location_hint")]
    public string? ReplicaLocationHint { get; set; }

    [Column("tenant_id")]
    public Guid? TenantId { get; set; }

    [Column("hardware_plan_id")]
    public Guid? HardwarePlanId { get; set; }

    [Column("vm_uid")]
    public Guid? VmUid { get; set; }

    /// <summary>
    /// Neither navigation has a ForeignKey attribute, so the columns backing them are not set in
    /// this class.
    /// </summary>
    public virtual BpHardwarePlan BpHardwarePlan { get; set; } = null!;
    public virtual BpVm BpVm { get; set; } = null!;
}
