/*
 * Maps a monitor.BpSbJob row keyed by the pair of Uid and BpServerId. Its sessions are reached
 * through BpSbJobSessions and its server through BpBackupServer.
 */
namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpSbJob", Schema = "monitor")]
public class BpSbJob
{
    [Key]
    [Column("uid")]
    public Guid Uid { get; set; }

    [Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("sb_app_group_uid")]
    public Guid? SbAppGroupUid { get; set; }

    [Column("name")]
    [StringLength(256)]
    public string Name { get; set; }

    [Column("status")]
    public int? Status { get; set; }

    /// <summary>
    /// The datetime TypeName stores these values as a SQL datetime column. That type has a narrower
    /// range than .NET DateTime and rounds values to about three milliseconds.
    /// </summary>
    [Column("next_run_time_utc", TypeName = "datetime")]
    public DateTime? NextRunTimeUtc { get; set; }

    [Column("creation_date", TypeName = "datetime")]
    public DateTime? CreationDate { get; set; }

    [Column("created_by")]
    public string CreatedBy { get; set; }

    [Column("disabled_date", TypeName = "datetime")]
    public DateTime? DisabledDate { get; set; }

    [Column("last_end_time_utc", TypeName = "datetime")]
    public DateTime? LastEndTimeUtc { get; set; }

    [Column("last_finished_result")]
    public int? LastFinishedResult { get; set; }

    public virtual ICollection<BpSbJobSession> BpSbJobSessions { get; set; }

    public virtual BpBackupServer BpBackupServer { get; set; }
}
