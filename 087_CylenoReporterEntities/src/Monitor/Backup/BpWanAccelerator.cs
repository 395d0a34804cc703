/*
 * Maps monitor.BpWanAccelerator rows with a backup server reference, a version, capacity and space
 * figures in bytes, a cache path, a connection count, a port and mode flags. Every column except
 * Id is nullable, so any of these may be absent.
 */
namespace Cyleno.Reporter.Entities.Monitor.Backup;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

[Table("BpWanAccelerator", Schema = "monitor")]
public class BpWanAccelerator
{
    /// <summary>
    /// Id is both the primary key and, through the ForeignKey on Entity, the key of the matching
    /// Entity row, which makes the two rows one-to-one.
    /// </summary>
    [Key]
    [Column("id")]
    public long Id { get; set; }
    [Column("uid")]
    public Guid? Uid { get; set; }
    [Column("bp_server_id")]
    public long? BpServerId { get; set; }
    [Column("version")]
    [StringLength(256)]
    public string? Version { get; set; }
    [Column("capacity_bytes")]
    public long? CapacityBytes { get; set; }
    [Column("capacity_bytes_raw")]
    public long? CapacityBytesRaw { get; set; }
    [Column("out_of_date")]
    public bool? OutOfDate { get; set; }
    [Column("state")]
    public short? State { get; set; }
    [Column("backup_host_name")]
    [StringLength(256)]
    public string? BackupHostName { get; set; }
    [Column("memory_size_bytes")]
    public long? MemorySizeBytes { get; set; }
    [Column("free_space_bytes")]
    public long? FreeSpaceBytes { get; set; }
    [Column("used_space_bytes")]
    public long? UsedSpaceBytes { get; set; }
    [Column("cache_path")]
    [StringLength(256)]
    public string? CachePath { get; set; }
    [Column("connections_count")]
    public int? ConnectionsCount { get; set; }
    [Column("traffic_port")]
    public int? TrafficPort { get; set; }
    [Column("host_uid")]
    public Guid? HostUid { get; set; }
    [Column("enable_performance_mode")]
    public bool? EnablePerformanceMode { get; set; }

    [ForeignKey("Id")]
    public virtual Entity Entity { get; set; }
    /// <summary>
    /// Carries no ForeignKey attribute, so the annotations in this class do not tie it to
    /// BpServerId.
    /// </summary>
    public virtual BpBackupServer BpBackupServer { get; set; }
}
