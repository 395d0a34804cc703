/*
 * Holds the outcome of a job's latest finished run next to the run before it, mapped to
 * monitor.BpJobLastFinishedResult. A row is identified by four key columns together (Uid,
 * BpServerId, SourceType and PlatformId), and it can point to a matching BpJobSession or
 * BpSbJobSession.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpJobLastFinishedResult", Schema = "monitor")]
public class BpJobLastFinishedResult
{
    /// <summary>
    /// Uid is text of up to 768 characters, not a Guid as on BpJob, so matching it against a job's
    /// Uid takes the string form of that Guid.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Key]
    [Column("uid")]
    [System.ComponentModel.DataAnnotations.StringLength(768)]
    public string? Uid { get; set; }

    [System.ComponentModel.DataAnnotations.Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [System.ComponentModel.DataAnnotations.Key]
    [Column("source_type")]
    public int SourceType { get; set; }

    /// <summary>
    /// PlatformId is an int key part here, whereas BpJob and BpJobSession carry PlatformId as a
    /// nullable Guid.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Key]
    [Column("platform_id")]
    public int PlatformId { get; set; }

    [Column("type")] public int? Type { get; set; }

    [Column("last_finished_result")] public int? LastFinishedResult { get; set; }

    [Column("last_start_time", TypeName = "datetime")]
    public DateTime? LastStartTime { get; set; }

    [Column("last_end_time", TypeName = "datetime")]
    public DateTime? LastEndTime { get; set; }

    [Column("last_session_uid")] public Guid LastSessionUid { get; set; }

    [Column("last_original_session_uid")]
    [System.ComponentModel.DataAnnotations.StringLength(768)]
    public string? LastOriginalSessionUid { get; set; }

    [Column("failure_message")] public string? FailureMessage { get; set; }

    [Column("will_be_retried")] public bool? WillBeRetried { get; set; }

    [Column("failed_retries", TypeName = "xml")]
    public string? FailedRetries { get; set; }

    /// <summary>
    /// The Previous* columns repeat the result, start, end, session, retry and failure-message
    /// fields of the Last* group one for one. The failed-retry lists in both groups are stored as
    /// xml.
    /// </summary>
    [Column("previous_result")] public int? PreviousResult { get; set; }

    [Column("previous_start_time", TypeName = "datetime")]
    public DateTime? PreviousStartTime { get; set; }

    [Column("previous_end_time", TypeName = "datetime")]
    public DateTime? PreviousEndTime { get; set; }

    [Column("previous_session_uid")]
    [System.ComponentModel.DataAnnotations.StringLength(768)]
    public string? PreviousSessionUid { get; set; }

    [Column("previous_failed_retries", TypeName = "xml")]
    public string? PreviousFailedRetries { get; set; }

    [Column("previous_failure_message")] public string? PreviousFailureMessage { get; set; }

    public virtual BpJobSession? BpJobSession { get; set; }
    public virtual BpSbJobSession? BpSbJobSession { get; set; }
}
