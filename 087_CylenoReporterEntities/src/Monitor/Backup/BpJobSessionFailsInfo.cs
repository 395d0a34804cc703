/*
 * Stores the warning and failure text of one job session in monitor.BpJobSessionFailsInfo, keyed
 * like the session by Uid and BpServerId, with optional links to a BpJobSession or a
 * BpSbJobSession.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpJobSessionFailsInfo", Schema = "monitor")]
public class BpJobSessionFailsInfo
{
    [System.ComponentModel.DataAnnotations.Key]
    [Column("uid")]
    public Guid Uid { get; set; }
    [System.ComponentModel.DataAnnotations.Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("warnings")] public string? Warnings { get; set; }

    [Column("failures")] public string? Failures { get; set; }

    public virtual BpJobSession? BpJobSession { get; set; }
    public virtual BpSbJobSession? BpSbJobSession { get; set; }
}
