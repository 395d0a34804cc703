/*
 * Maps the monitor.BpSqlLogBackupJob_legacy table. Its name differs from the class name, so the
 * Table attribute is what binds them. Each row holds a required JobUid and an optional enabled
 * flag.
 */
namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpSqlLogBackupJob_legacy", Schema = "monitor")]
public class BpSqlLogBackupJobLegacy
{
    [Key]
    [Column("uid")]
    public Guid Uid { get; set; }

    [Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("job_uid")]
    public Guid JobUid { get; set; }

    [Column("is_enabled")]
    public bool? IsEnabled { get; set; }

    public virtual BpJob BpJob { get; set; }
}
