/*
 * Maps a row of monitor.BpOracleLogBackupJob_legacy, keyed by Uid and BpServerId, which ties a
 * required JobUid to an optional IsEnabled flag and to the matching BpJob.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpOracleLogBackupJob_legacy", Schema = "monitor")]
public class BpOracleLogBackupJobLegacy
{
    [System.ComponentModel.DataAnnotations.Key]
    [Column("uid")]
    public Guid Uid { get; set; }

    [System.ComponentModel.DataAnnotations.Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("job_uid")] public Guid JobUid { get; set; }

    [Column("is_enabled")] public bool? IsEnabled { get; set; }

    public virtual BpJob? BpJob { get; set; }
}
