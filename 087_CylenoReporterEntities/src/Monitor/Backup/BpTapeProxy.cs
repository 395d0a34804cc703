/*
 * Maps a monitor.BpTapeProxy row keyed by its surrogate Id. Uid and BpServerId are only nullable
 * columns, and the server is reached through BpBackupServer.
 */
namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpTapeProxy", Schema = "monitor")]
public class BpTapeProxy
{
    [Key]
    [Column("id")]
    public long Id { get; set; }

    [Column("uid")]
    public Guid? Uid { get; set; }

    [Column("bp_server_id")]
    public long? BpServerId { get; set; }

    [Column("proxy_uid")]
    public Guid? ProxyUid { get; set; }

    [Column("version")]
    [StringLength(256)]
    public string Version { get; set; }

    [Column("out_of_date")]
    public bool? OutOfDate { get; set; }

    [Column("backup_host_name")]
    [StringLength(256)]
    public string BackupHostName { get; set; }

    [Column("memory_size_bytes")]
    public long? MemorySizeBytes { get; set; }

    [Column("host_uid")]
    public Guid? HostUid { get; set; }

    /// <summary>
    /// nameof(Entity.Id) resolves to "Id", so this row's own Id serves as the foreign key to
    /// Entity.
    /// </summary>
    [ForeignKey(nameof(Entity.Id))]
    public virtual Entity Entity { get; set; }

    public virtual BpBackupServer BpBackupServer { get; set; }
}
