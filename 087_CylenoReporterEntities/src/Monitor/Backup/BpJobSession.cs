/*
 * Records one run of a backup job as a row of monitor.BpJobSession, keyed by the session Uid
 * together with BpServerId. JobId ties the run to its BpJob, and ParentJobSessionUid, together
 * with the ParentSession and ChildJobSessions navigations, lets sessions nest under one another.
 * The row stores the run's loads, sizes, rate, durations and result, and optional links lead to
 * task, agent, failure-detail and last-result rows.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;

namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpJobSession", Schema = "monitor")]
public class BpJobSession
{
    [System.ComponentModel.DataAnnotations.Key]
    [Column("uid")]
    public Guid Uid { get; set; }

    [System.ComponentModel.DataAnnotations.Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    /// <summary>
    /// JobId is a non-nullable Guid, so every session row carries a job id even when the BpJob
    /// navigation is not loaded.
    /// </summary>
    [Column("job_id")] public Guid JobId { get; set; }

    [Column("duration")] public int? Duration { get; set; }

    [Column("state")] public int? State { get; set; }

    /// <summary>
    /// JobName, JobDetails and FailureMessage are each capped at 1024 characters, so longer text
    /// has to be shortened before saving.
    /// </summary>
    [Column("job_name")] 
    [System.ComponentModel.DataAnnotations.StringLength(1024)]
    public string? JobName { get; set; }

    [Column("job_details")] 
    [System.ComponentModel.DataAnnotations.StringLength(1024)]
    public string? JobDetails { get; set; }

    [Column("result")] public int? Result { get; set; }

    [Column("start_time", TypeName = "datetime")]
    public DateTime? StartTime { get; set; }

    [Column("will_be_retried")] public bool? WillBeRetried { get; set; }

    [Column("source_load")] public int? SourceLoad { get; set; }

    [Column("network_load")] public int? NetworkLoad { get; set; }

    [Column("proxy_load")] public int? ProxyLoad { get; set; }

    [Column("target_load")] public int? TargetLoad { get; set; }

    /// <summary>
    /// Sizes and the processing rate use long, so values beyond the int range still fit.
    /// </summary>
    [Column("backedup_size")] public long? BackedupSize { get; set; }

    [Column("processing_rate")] public long? ProcessingRate { get; set; }

    [Column("job_type")] public int? JobType { get; set; }

    [Column("job_algorithm")] public int? JobAlgorithm { get; set; }

    [Column("session_algorithm")] public int? SessionAlgorithm { get; set; }

    [Column("original_session_uid")] public Guid OriginalSessionUid { get; set; }

    [Column("failure_message")] 
    [System.ComponentModel.DataAnnotations.StringLength(1024)]
    public string? FailureMessage { get; set; }

    [Column("target_wan_load")] public int? TargetWanLoad { get; set; }

    [Column("source_wan_load")] public int? SourceWanLoad { get; set; }

    [Column("transferred_size")] public long? TransferredSize { get; set; }

    [Column("id_to_match_vm_restore_point")]
    public Guid? IdToMatchVmRestorePoint { get; set; }

    [Column("processed_used_size")] public long? ProcessedUsedSize { get; set; }

    [Column("platform")] public int? Platform { get; set; }

    [Column("platform_id")] public Guid? PlatformId { get; set; }

    /// <summary>
    /// A null ParentJobSessionUid means the session has no parent. ParentSession and
    /// ChildJobSessions give the two directions of this self-reference.
    /// </summary>
    [Column("parent_job_session_uid")] public Guid? ParentJobSessionUid { get; set; }

    [Column("is_full")] public bool? IsFull { get; set; }

    [Column("agg_duration")] public int? AggDuration { get; set; }

    [Column("delete_time", TypeName = "datetime")]
    public DateTime? DeleteTime { get; set; }

    public virtual BpJob? BpJob { get; set; }
    public virtual ICollection<BpSessionTask>? BpSessionTasks { get; set; }
    public virtual BpJobSession? ParentSession { get; set; }
    public virtual ICollection<BpJobSession>? ChildJobSessions { get; set; }
    public virtual BpMbaJobSession? BpMbaJobSession { get; set; }
    public virtual BpJobSessionFailsInfo? BpJobSessionFailsInfo { get; set; }
    public virtual BpJobLastFinishedResult? BpJobLastFinishedResult { get; set; }
}
