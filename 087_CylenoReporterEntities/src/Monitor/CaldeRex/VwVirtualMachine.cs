/*
 * Maps a row of monitor.VwVirtualMachine, holding guest, hardware, disk, snapshot and vCD details
 * keyed by Id. That same Id is also the one-to-one link to an Entity row. Several columns hold
 * whole XML documents as strings, and the BpVm collection connects each machine to rows from the
 * ProtectedData model.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;

namespace Cyleno.Reporter.Entities.Monitor.CaldeRex;

[Table("VwVirtualMachine", Schema = "monitor")]
public class VwVirtualMachine
{
	/// <summary>
	/// The key is set explicitly here, and this same Id is the foreign key to Entity further down.
	/// </summary>
	[Key]
	[Column("id")]
	public long Id { get; set; }

	[Column("power_state")]
	public short? PowerState { get; set; }

	[Column("connection_state")]
	public short? ConnectionState { get; set; }

	[Column("guest_os")]
	[StringLength(512)]
	public string? GuestOs { get; set; }

	[Column("guest_hostname")]
	[StringLength(512)]
	public string? GuestHostname { get; set; }

	/// <summary>
	/// Held as raw text in the xml column type. EF Core does not parse it, so callers must do that
	/// themselves.
	/// </summary>
	[Column("guest_ip", TypeName = "xml")]
	public string? GuestIp { get; set; }

	[Column("description")]
	[StringLength(1024)]
	public string? Description { get; set; }

	[Column("cpu_count")]
	public short? CpuCount { get; set; }

	[Column("memory_size")]
	public long? MemorySize { get; set; }

	/// <summary>
	/// The datetime column type stores no time zone or offset, so the value carries none.
	/// CreationTime and DiscoveryTime are stored the same way.
	/// </summary>
	[Column("boot_time", TypeName = "datetime")]
	public DateTime? BootTime { get; set; }

	/// <summary>
	/// A plain nullable id with no navigation in this class, so getting the row it refers to takes
	/// a separate query or join.
	/// </summary>
	[Column("esx_id")]
	public long? EsxId { get; set; }

	[Column("tools_status")]
	public short? ToolsStatus { get; set; }

	[Column("uuid")]
	[StringLength(128)]
	public string? Uuid { get; set; }

	[Column("instance_uuid")]
	[StringLength(128)]
	public string? InstanceUuid { get; set; }

	[Column("total_disk_capacity")]
	public long? TotalDiskCapacity { get; set; }

	[Column("virtual_disk_count")]
	public int? VirtualDiskCount { get; set; }

	[Column("ft_role")]
	public int? FtRole { get; set; }

	/// <summary>
	/// Another machine's id kept as a plain value. No navigation is declared for it, so Include
	/// cannot follow it.
	/// </summary>
	[Column("ft_primary_vm_id")]
	public long? FtPrimaryVmId { get; set; }

	/// <summary>
	/// These totals use long, which keeps values above int's 2,147,483,647 limit.
	/// </summary>
	[Column("total_datastore_commited")]
	public long? TotalDatastoreCommited { get; set; }

	[Column("total_datastore_uncommited")]
	public long? TotalDatastoreUncommited { get; set; }

	[Column("total_datastore_unshared")]
	public long? TotalDatastoreUnshared { get; set; }

	/// <summary>
	/// Like VirtualDisks, DatastoreUsages and Snapshots, this is one XML text value per row, and
	/// nothing here splits it into parts.
	/// </summary>
	[Column("guest_disks", TypeName = "xml")]
	public string? GuestDisks { get; set; }

	[Column("snapshot_directory")]
	[StringLength(2048)]
	public string? SnapshotDirectory { get; set; }

	[Column("total_snapshot_size")]
	public long? TotalSnapshotSize { get; set; }

	[Column("virtual_disks", TypeName = "xml")]
	public string? VirtualDisks { get; set; }

	[Column("datastore_usages", TypeName = "xml")]
	public string? DatastoreUsages { get; set; }

	[Column("snapshots", TypeName = "xml")]
	public string? Snapshots { get; set; }

	[Column("is_replica")]
	public bool? IsReplica { get; set; }

	[Column("is_cdp_replica")]
	public bool? IsCdpReplica { get; set; }

	[Column("version")]
	[StringLength(64)]
	public string? Version { get; set; }

	[Column("is_vcd")]
	public bool? IsVcd { get; set; }

	/// <summary>
	/// Capped at 256 characters here, while VwVcVcdLink.VcHref allows 512.
	/// </summary>
	[Column("vcd_href")]
	[StringLength(256)]
	public string? VcdHref { get; set; }

	[Column("current_snapshot_moref_value")]
	[StringLength(1024)]
	public string? CurrentSnapshotMorefValue { get; set; }

	[Column("current_snapshot_name")]
	[StringLength(1024)]
	public string? CurrentSnapshotName { get; set; }

	[Column("creation_time", TypeName = "datetime")]
	public DateTime? CreationTime { get; set; }

	[Column("creator")]
	[StringLength(256)]
	public string? Creator { get; set; }

	[Column("discovery_time", TypeName = "datetime")]
	public DateTime? DiscoveryTime { get; set; }

	[Column("ssh_fingerprint")]
	[StringLength(256)]
	public string? SshFingerprint { get; set; }

	/// <summary>
	/// Ties Id to the Entity row with the same key. Id is not nullable, so every machine needs that
	/// row.
	/// </summary>
	[ForeignKey("Id")]
	public virtual Entity Entity { get; set; }

	/// <summary>
	/// The collection side of the relationship to BpVm. It stays null until it is loaded or
	/// assigned, because no empty list is created here.
	/// </summary>
	public virtual ICollection<BpVm>? BpVm { get; set; }
}
