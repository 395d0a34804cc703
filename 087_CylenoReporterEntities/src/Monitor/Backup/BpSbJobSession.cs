/*
 * Maps a monitor.BpSbJobSession row keyed by Uid and BpServerId. SbJobUid is a non-nullable Guid,
 * so every session row names a job, and when loaded the BpSbJob navigation holds the object it
 * refers to.
 */
namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpSbJobSession", Schema = "monitor")]
public class BpSbJobSession
{
    [Key]
    [Column("uid")]
    public Guid Uid { get; set; }

    [Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("sb_job_uid")]
    public Guid SbJobUid { get; set; }

    [Column("result")]
    public short? Result { get; set; }

    [Column("state")]
    public short? State { get; set; }

    [Column("start_time", TypeName = "datetime")]
    public DateTime? StartTime { get; set; }

    /// <summary>
    /// Duration is a plain int, and this class does not fix its unit.
    /// </summary>
    [Column("duration")]
    public int? Duration { get; set; }

    [Column("type")]
    public short? Type { get; set; }

    [Column("initiator_name")]
    public string InitiatorName { get; set; }

    public virtual BpSbJob BpSbJob { get; set; }

    public virtual ICollection<BpSbSessionTask> BpSbSessionTasks { get; set; }

    public virtual BpJobSessionFailsInfo BpJobSessionFailsInfo { get; set; }

    public virtual BpJobLastFinishedResult BpJobLastFinishedResult { get; set; }
}
