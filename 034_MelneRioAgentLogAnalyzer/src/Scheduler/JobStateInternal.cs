/*
 * The protobuf-serialized state of one job, which JobScheduler saves to storage. AsJobState maps
 * it to the public JobState, scaling Progress from a fraction to a percentage (0.42 becomes 42)
 * and turning a null StagesInfo into an empty list.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;
using MelneRio.Agent.LogAnalyzer.Interface.Types;


namespace MelneRio.Agent.LogAnalyzer.Scheduler;

[ProtoContract]
public class JobStateInternal
{
    [ProtoMember(1)]
    public string? JobInfo { get; set; }
    [ProtoMember(2)]
    public JobStatus JobStatus { get; set; }
    [ProtoMember(3)]
    public List<JobStageMessageInternal>? StagesInfo { get; set; } = new();
    [ProtoMember(4)]
    public float? Progress { get; set; }

    public JobState AsJobState =>
        new()
        {
            JobInfo = JobInfo,
            JobStatus = JobStatus,
            StagesInfo = StagesInfo?.Select(m => m.AsJobStageMessage)?.ToList() ?? new List<JobStageMessage>(),
            Progress = Progress * 100d,
        };

    /// <summary>
    /// Shows the job info, the status and the last stage; the progress is appended only when it is
    /// at least 1, that is 100 % or more.
    /// </summary>
    public override string ToString() => string.Format("{0}: [{1}] {2}{3}",
        JobInfo, 
        JobStatus,
        StagesInfo?.LastOrDefault()?.ToString() ?? "",
        Progress is >= 1f ? $"; Progress: {Progress.Value * 100:.} %" : string.Empty);
}
