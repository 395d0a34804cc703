/*
 * Maps one row of monitor.HvVirtualMachine, holding a Hyper-V virtual machine's power, memory,
 * CPU, storage, guest and VSS state. Id is both the primary key and the foreign key to its Entity
 * row, so each machine shares its id with one entity. Several columns store XML as plain strings,
 * and most values are nullable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Cyleno.Reporter.Entities.Monitor.HyperV;

[Table("HvVirtualMachine", Schema = "monitor")]
public class HvVirtualMachine
{
    [Key]
    [Column("id")]
    public long Id { get; set; }

    [Column("power_state")]
    public int? PowerState { get; set; }

    [Column("server_id")]
    public long? ServerId { get; set; }

    /// <summary>
    /// StringLength sets the column size used by migrations and the limit checked by
    /// DataAnnotations validation.
    /// </summary>
    [Column("dns_name")]
    [StringLength(512)]
    public string? DnsName { get; set; }

    /// <summary>
    /// Typed as SQL xml, so the string must parse as XML or the database rejects the write. The
    /// same holds for Vhds, IntegrationServices, GuestDisks and Snapshots.
    /// </summary>
    [Column("ip_address", TypeName = "xml")]
    public string? IpAddress { get; set; }

    [Column("guest_os")]
    [StringLength(512)]
    public string? GuestOs { get; set; }

    [Column("dyn_mem_enabled")]
    public bool? DynMemEnabled { get; set; }

    [Column("assigned_memory")]
    public long? AssignedMemory { get; set; }

    [Column("cpu_count")]
    public int? CpuCount { get; set; }

    /// <summary>
    /// Kept as a string of up to 40 characters rather than a Guid value, so matching on it is a
    /// text comparison.
    /// </summary>
    [Column("guid")]
    [StringLength(40)]
    public string? Guid { get; set; }

    [Column("is_replica")]
    public bool? IsReplica { get; set; }

    [Column("on_time_in_ms")]
    public long? OnTimeInMs { get; set; }

    [Column("vm_assigned_memory")]
    public long? VmAssignedMemory { get; set; }

    [Column("installed_services_count")]
    public int? InstalledServicesCount { get; set; }

    [Column("launched_services_count")]
    public int? LaunchedServicesCount { get; set; }

    [Column("vhds", TypeName = "xml")]
    public string? Vhds { get; set; }

    /// <summary>
    /// datetime columns keep less fractional precision than DateTime, so a value read back may
    /// differ slightly from the value written.
    /// </summary>
    [Column("creation_time", TypeName = "datetime")]
    public DateTime? CreationTime { get; set; }

    [Column("total_datastore_committed")]
    public long? TotalDatastoreCommitted { get; set; }

    [Column("total_datastore_uncommitted")]
    public long? TotalDatastoreUncommitted { get; set; }

    [Column("integration_services", TypeName = "xml")]
    public string? IntegrationServices { get; set; }

    [Column("snapshot_folder")]
    [StringLength(2048)]
    public string? SnapshotFolder { get; set; }

    [Column("vss_svc_state")]
    public int? VssSvcState { get; set; }

    [Column("vss_svc_start_mode")]
    public int? VssSvcStartMode { get; set; }

    [Column("vss_update_error")]
    [StringLength(1024)]
    public string? VssUpdateError { get; set; }

    [Column("guest_disks", TypeName = "xml")]
    public string? GuestDisks { get; set; }

    [Column("cpu_mhz")]
    public long? CpuMhz { get; set; }

    [Column("snapshots", TypeName = "xml")]
    public string? Snapshots { get; set; }

    [Column("mem_reservation")]
    public long? MemReservation { get; set; }

    [Column("mem_limit")]
    public long? MemLimit { get; set; }

    [Column("is_shielded")]
    public bool? IsShielded { get; set; }

    [Column("is_missing")]
    public bool? IsMissing { get; set; }

    [Column("discovery_time", TypeName = "datetime")]
    public DateTime? DiscoveryTime { get; set; }

    [Column("ssh_fingerprint")]
    [StringLength(256)]
    public string? SshFingerprint { get; set; }

    /// <summary>
    /// Because Id doubles as the foreign key, this row is a one-to-one extension of the Entity row
    /// with the same id.
    /// </summary>
    [ForeignKey("Id")]
    public virtual Cyleno.Reporter.Entities.Monitor.Entity? Entity { get; set; }

    /// <summary>
    /// Null until it is loaded or assigned. It holds the protected-data rows that refer to this
    /// machine.
    /// </summary>
    public virtual ICollection<Cyleno.Reporter.Entities.Monitor.ProtectedData.BpVm>? BpVms { get; set; }
}
