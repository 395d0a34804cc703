/*
 * Maps a platform snapshot from the monitor.BpPlatformSnapshot table, holding only a location, a
 * creation time and the VM-in-backup rows that refer to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;

namespace Cyleno.Reporter.Entities.Monitor.PublicCloud;

[Table("BpPlatformSnapshot", Schema = "monitor")]
public class BpPlatformSnapshot
{
    /// <summary>
    /// Uid and BpServerId together form the key.
    /// </summary>
    [Key, Column("uid")]
    public Guid Uid { get; set; }

    [Key, Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("location")]
    public string? Location { get; set; }

    [Column("creation_time_utc", TypeName = "datetime")]
    public DateTime? CreationTimeUtc { get; set; }

    public virtual ICollection<BpVmInBackup> BpVmInBackups { get; set; } = null!;
}
