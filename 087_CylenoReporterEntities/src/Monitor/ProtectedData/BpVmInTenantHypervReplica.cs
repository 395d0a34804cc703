/*
 * Maps the monitor.BpVmInTenantHyperVReplica table, keyed by uid together with bp_server_id. It
 * records a replica VM's name, reference and location hint, plus the nullable tenant, hardware
 * plan and source VM ids it belongs to.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData;

[Table("BpVmInTenantHyperVReplica", Schema = "monitor")]
public class BpVmInTenantHypervReplica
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
