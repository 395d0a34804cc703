/*
 * A protobuf-serialized record of one job stage. The ProtoMember numbers are the wire tags, so
 * changing them stops previously stored data from reading back correctly. AsJobStageMessage maps
 * the record to the public JobStageMessage, dropping MsgId, TimeEnd, StageType and
 * LockedByLocalChanges and turning a missing start time into DateTimeOffset.MinValue.
 */
using System;
using ProtoBuf;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.LogAnalyzer.Interface.Types;

namespace MelneRio.Agent.LogAnalyzer.Scheduler;

[ProtoContract]
public class JobStageMessageInternal
{
    [ProtoMember(1)]
    public Guid MsgId { get; set; }

    [ProtoMember(2)]
    public AgentId AgentId { get; set; }

    [ProtoMember(3)]
    public DateTimeOffset? TimeStart { get; set; }

    [ProtoMember(4)]
    public DateTimeOffset? TimeEnd { get; set; }

    [ProtoMember(5)]
    public TimeSpan? Duration { get; set; }


    [ProtoMember(6)]
    public JobStageSeverity Severity { get; set; }

    [ProtoMember(7)]
    public string? Info { get; set; }

    [ProtoMember(8)]
    public string? Exception { get; set; }

    [ProtoMember(9)]
    public JobStageType StageType { get; set; }

    /// <summary>
    /// When true, JobStagesCollector.UpdateMessages keeps this local copy instead of replacing it
    /// with an incoming message that has the same MsgId.
    /// </summary>
    [ProtoMember(10)]
    public bool LockedByLocalChanges { get; set; }

    [ProtoMember(11)]
    public bool IsRunning { get; set; }

    public JobStageMessage AsJobStageMessage => new()
    {
        AgentId = AgentId,
        StageStartTime = TimeStart ?? DateTimeOffset.MinValue,
        Duration = Duration,
        Severity = Severity,
        Info = Info,
        Exception = Exception,
        IsRunning = IsRunning
    };

    /// <summary>
    /// Shows times as local time and the duration in the "c" format, such as 00:01:30, with
    /// StageType right-aligned in 14 characters and Severity left-aligned in 7.
    /// </summary>
    public override string ToString() => $"{TimeStart?.LocalDateTime}-{TimeEnd?.LocalDateTime} ({Duration:c}) " +
                                         $"{StageType.ToString(),14}-{Severity,-7} {Info}";
}
