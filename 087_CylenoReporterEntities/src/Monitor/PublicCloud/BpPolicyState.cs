/*
 * Maps the monitor.BpPolicyState table, keeping the state and result codes for a job on one backup
 * server. It has a single navigation to that job.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.PublicCloud;

[Table("BpPolicyState", Schema = "monitor")]
public class BpPolicyState
{
    /// <summary>
    /// The key is the pair Uid and BpServerId, not Uid alone.
    /// </summary>
    [Key, Column("uid")]
    public Guid Uid { get; set; }

    [Key, Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("job_id")]
    public Guid? JobId { get; set; }

    [Column("state")]
    public int? State { get; set; }

    [Column("result")]
    public int? Result { get; set; }

    public virtual BpJob BpJob { get; set; } = null!;
}
