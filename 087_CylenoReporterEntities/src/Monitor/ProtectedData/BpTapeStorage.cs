/*
 * Maps the monitor.BpTapeStorage table, keyed by uid together with bp_server_id. BpTapeBackupId is
 * the only non-nullable column outside the key, so a row saved without setting it gets Guid.Empty.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData;

[Table("BpTapeStorage", Schema = "monitor")]
public class BpTapeStorage
{
    [Key]
    [Column("uid")]
    public Guid Uid { get; set; }

    [Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("bp_tape_backup_id")]
    public Guid BpTapeBackupId { get; set; }

    [Column("creation_time", TypeName = "datetime")]
    public DateTime? CreationTime { get; set; }

    [StringLength(1024)]
    [Column("file_path")]
    public string? FilePath { get; set; }

    [Column("usn")]
    public long? Usn { get; set; }

    [Column("size")]
    public long? Size { get; set; }

    [Column("full_uid")]
    public Guid? FullUid { get; set; }

    [Column("type")]
    public int? Type { get; set; }

    public virtual BpBackup BpBackup { get; set; } = null!;

    /// <summary>
    /// Unlike the virtual BpBackup navigation, this one is not virtual, and it is a single
    /// reference, so each storage is modelled with one tape link.
    /// </summary>
    public BpTapeStorageToTape BpTapeStorageToTape { get; set; } = null!;
}
