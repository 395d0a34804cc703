/*
 * Maps a session row of monitor.BpMbaJobSession, keyed by Uid and BpServerId and carrying a
 * JobUid, an AgentUid, a completion time and a result.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Agent;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;

namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpMbaJobSession", Schema = "monitor")]
public class BpMbaJobSession
{
    [System.ComponentModel.DataAnnotations.Key]
    [Column("uid")]
    public Guid Uid { get; set; }

    [System.ComponentModel.DataAnnotations.Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("job_uid")] public Guid? JobUid { get; set; }

    [Column("agent_uid")] public Guid? AgentUid { get; set; }

    [Column("complete_time_utc")] public DateTime? CompleteTimeUtc { get; set; }

    [Column("complete_result")] public short? CompleteResult { get; set; }
    [Column("platform")] public int? Platform { get; set; }

    /// <summary>
    /// BpServer and BpJob are not virtual, so lazy-loading proxies cannot fill them on access; only
    /// BpJobSession can be loaded that way.
    /// </summary>
    [ForeignKey(nameof(BpServerId))]
    public BpBackupServer? BpServer { get; set; }

    public BpJob? BpJob { get; set; }

    public virtual BpJobSession? BpJobSession { get; set; }
}
