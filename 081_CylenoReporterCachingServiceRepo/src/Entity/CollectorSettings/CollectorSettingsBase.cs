/*
 * Holds the columns shared by the per-collector settings tables: reporter and settings ids, a
 * start and end time, two optional timestamp thresholds, collecting state, collector mode, failure
 * text and a skipped flag. Derived classes such as JobHistoryCollectorSettings add only a table
 * name, so each of their tables carries this same column set.
 */
using Cyleno.Reporter.CachingService.Repository.Entity.Reports;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;

namespace Cyleno.Reporter.CachingService.Repository.Entity.CollectorSettings;

public abstract class CollectorSettingsBase : IReporterEntity, ICollectorSettings
{
    [DataMember(Name = "reporter_uid")]
    [Column("reporter_uid")]
    public Guid ReporterUid { get; set; }
    [DataMember(Name = "id")]
    [Column("id")]
    public Guid Id { get; set; }

    [DataMember(Name = "start_time")]
    [Column("start_time")]
    public DateTime StartTime { get; set; }

    [DataMember(Name = "end_time")]
    [Column("end_time")]
    public DateTime EndTime { get; set; }

    [DataMember(Name = "timestamp_threshold")]
    [Column("timestamp_threshold")]
    public DateTime? TimestampThreshold { get; set; }
    
    [DataMember(Name = "next_timestamp_threshold")]
    [Column("next_timestamp_threshold")]
    public DateTime? NextTimestampThreshold { get; set; }

    [DataMember(Name = "collecting_state")]
    [Column("collecting_state")]
    public ECollectingState CollectingState { get; set; }

    [DataMember(Name = "collector_mode")]
    [Column("collector_mode")]
    public ECollectorMode CollectorMode { get; set; }

    [DataMember(Name = "fail_info")]
    [Column("fail_info")]
    public string? FailInfo { get; set; }

    [DataMember(Name = "execution_skipped")]
    [Column("execution_skipped")]
    public bool ExecutionSkipped { get; set; }

    /// <summary>
    /// Excluded from mapping, so EF Core leaves it out of this table's rows. It starts empty for
    /// every instance and has no setter, so callers fill it by adding to this same list.
    /// </summary>
    [NotMapped]
    public List<BackupServerState> ServerStates { get; } = new List<BackupServerState>();

    /// <summary>
    /// The explicit interface member hands ICollectorSettings callers a ReadOnlyCollection wrapper
    /// over the same list. They cannot add or remove states through it, but they do see later
    /// changes.
    /// </summary>
    IReadOnlyCollection<IServerState> ICollectorSettings.ServerStates => ServerStates.AsReadOnly();
}
