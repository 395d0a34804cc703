/*
 * Maps a row of the monitor.BpAgentRestorePoint table for Entity Framework Core. Each row links an
 * agent to a restore point recorded on one backup server, with size, license, platform and
 * creation-time columns. The class holds only column values and two navigations and has no logic
 * of its own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData;

[Table("BpAgentRestorePoint", Schema = "monitor")]
public class BpAgentRestorePoint
{
    /// <summary>
    /// Uid and BpServerId both carry Key, so a row is identified by the pair and the same uid may
    /// appear under several servers.
    /// </summary>
    [Key, Column("uid")]
    public Guid Uid { get; set; }

    [Key, Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("agent_uid")]
    public Guid? AgentUid { get; set; }

    [Column("restore_point_uid")]
    public Guid? RestorePointUid { get; set; }

    [Column("license")]
    public int? License { get; set; }

    [Column("object_uid")]
    public Guid? ObjectUid { get; set; }

    [Column("platform")]
    public int? Platform { get; set; }

    [Column("original_size")]
    public long? OriginalSize { get; set; }

    [Column("source_size")]
    public long? SourceSize { get; set; }

    [Column("creation_time_utc", TypeName = "datetime")]
    public DateTime? CreationTimeUtc { get; set; }

    /// <summary>
    /// The null! initializer only silences nullable warnings: the navigation is still null until it
    /// is loaded or assigned.
    /// </summary>
    public virtual BpAgent BpAgent { get; set; } = null!;
    public virtual BpRestorePoint BpRestorePoint { get; set; } = null!;
}
