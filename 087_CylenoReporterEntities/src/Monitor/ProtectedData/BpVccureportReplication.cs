/*
 * Maps the monitor.BpVCCUReportReplication table, where a row is marked by five key columns:
 * server, tenant, hardware plan, date and VM. Because date is part of the key, the same VM under
 * the same tenant and plan can have one row per distinct date value, giving a series of quota,
 * usage and replica figures. All measurements are nullable ints.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData;

[Table("BpVCCUReportReplication", Schema = "monitor")]
public class BpVccureportReplication
{
    [Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Key]
    [Column("tenant_uid")]
    public Guid TenantUid { get; set; }

    [Key]
    [Column("hardwareplan_uid")]
    public Guid HardwareplanUid { get; set; }

    /// <summary>
    /// The key compares the whole stored datetime, time part included, so rows at 10:00 and 10:01
    /// for the same VM, tenant and plan are distinct.
    /// </summary>
    [Key]
    [Column("date", TypeName = "datetime")]
    public DateTime Date { get; set; }

    [Key]
    [Column("vm_uid")]
    public Guid VmUid { get; set; }

    [Column("cpu_quota")]
    public int? CpuQuota { get; set; }

    [Column("memory_quota")]
    public int? MemoryQuota { get; set; }

    [Column("storage_quota")]
    public int? StorageQuota { get; set; }

    [Column("cpu_usage")]
    public int? CpuUsage { get; set; }

    [Column("memory_usage")]
    public int? MemoryUsage { get; set; }

    [Column("storage_usage")]
    public int? StorageUsage { get; set; }

    [Column("cpu_replica")]
    public int? CpuReplica { get; set; }

    [Column("memory_replica")]
    public int? MemoryReplica { get; set; }

    [Column("storage_replica")]
    public int? StorageReplica { get; set; }

    [Column("type")]
    public int? Type { get; set; }

    [Column("transferred")]
    public int? Transferred { get; set; }

    [Column("status")]
    public int? Status { get; set; }

    public virtual BpVmInTenantVcdReplica BpVmInTenantVcdReplica { get; set; } = null!;
    public virtual BpHardwarePlan BpHardwarePlan { get; set; } = null!;
}
