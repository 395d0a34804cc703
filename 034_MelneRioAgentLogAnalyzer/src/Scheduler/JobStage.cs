using System;
using MelneRio.Agent.LogAnalyzer.Interface.Types;

namespace MelneRio.Agent.LogAnalyzer.Scheduler;

/// <summary>
/// A stage added to a job's history: it is the stage's message id, and ends the stage when disposed if it is
/// still open.
/// </summary>
public sealed class JobStage : IDisposable
{
    private readonly JobStagesCollector _collector;

    public JobStage(JobStagesCollector collector, Guid msgId)
    {
        _collector = collector;
        MsgId = msgId;
    }

    public Guid MsgId { get; }

    public static implicit operator Guid(JobStage stage) => stage.MsgId;

    public void FinishStage(JobStageSeverity? severity, string? info = null) => _collector.FinishStage(MsgId, severity, info);

    public void AddInfoMessage(string info) => _collector.AddInfoMessage(info);

    public void Dispose()
    {
        if (_collector.IsRunning(MsgId))
            _collector.FinishStage(MsgId, null, null);
    }
}
