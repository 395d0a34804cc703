/*
 * Maps a monitor.BpSbSessionTask row keyed by Uid and BpServerId. SbJobSessionUid is required, so
 * every task row names its session, and that session is reachable through BpSbJobSession.
 */
namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpSbSessionTask", Schema = "monitor")]
public class BpSbSessionTask
{
    [Key]
    [Column("uid")]
    public Guid Uid { get; set; }

    [Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("sb_job_session_uid")]
    public Guid SbJobSessionUid { get; set; }

    [Column("vm_uid")]
    public Guid? VmUid { get; set; }

    [Column("backup_uid")]
    public Guid? BackupUid { get; set; }

    [Column("application_type")]
    [StringLength(256)]
    public string ApplicationType { get; set; }

    [Column("heartbeat")]
    public int? Heartbeat { get; set; }

    [Column("ping")]
    public int? Ping { get; set; }

    [Column("script")]
    public int? Script { get; set; }

    [Column("status")]
    public short? Status { get; set; }

    [Column("state")]
    public short? State { get; set; }

    [Column("verification_date", TypeName = "datetime")]
    public DateTime? VerificationDate { get; set; }

    [Column("start_time", TypeName = "datetime")]
    public DateTime? StartTime { get; set; }

    [Column("duration")]
    public int? Duration { get; set; }

    /// <summary>
    /// This flag and VerificationDate are separate columns. A null date and a false or null flag
    /// are stored independently, so callers should check both.
    /// </summary>
    [Column("is_verification_date_available")]
    public bool? IsVerificationDateAvailable { get; set; }

    /// <summary>
    /// TestScriptsResults is capped at 400 characters. AntivirusName, a few lines below, has no
    /// StringLength and so no declared maximum.
    /// </summary>
    [Column("test_scripts_results")]
    [StringLength(400)]
    public string TestScriptsResults { get; set; }

    [Column("rtbf_script")]
    public short? RtbfScript { get; set; }

    [Column("antivirus_name")]
    public string AntivirusName { get; set; }

    [Column("antivirus_checking_result")]
    public short? AntivirusCheckingResult { get; set; }

    public virtual BpSbJobSession BpSbJobSession { get; set; }
}
