using System;
using System.Linq;
using MelneRio.Agent.LogAnalyzer.Interface.Types;

namespace MelneRio.Agent.LogAnalyzer.Scheduler;

public partial class JobStagesCollector
{
    /// <summary>
    /// Adds a finished message line without ending the stage that is open.
    /// </summary>
    public void AddInfoMessage(string info)
    {
        var now = DateTimeOffset.Now;
        lock (_lock)
        {
            _messages.Add(new JobStageMessageInternal
            {
                MsgId = Guid.NewGuid(), AgentId = _agentId, TimeStart = now, TimeEnd = now, Duration = TimeSpan.Zero,
                Severity = JobStageSeverity.Info, StageType = JobStageType.InfoMessage, Info = info
            });
        }
    }

    /// <summary>
    /// Ends every open stage, those taken over from other agents too, with the given severity; the taken-over
    /// ones then keep this end when the other agent reports them again.
    /// </summary>
    public void FinishLocalAndRemoteStages(JobStageSeverity severity)
    {
        lock (_lock)
        {
            foreach (var stage in _messages.Where(m => m.TimeEnd == null))
            {
                stage.Severity = severity;
                if (!_agentId.Equals(stage.AgentId))
                    stage.LockedByLocalChanges = true;
                FinishLocalStage(stage);
            }
        }
    }

    /// <summary>
    /// Ends the stage with the given severity and text where they are given.
    /// </summary>
    public void FinishStage(Guid msgId, JobStageSeverity? severity, string? info)
    {
        lock (_lock)
        {
            var stage = _messages.FirstOrDefault(m => m.MsgId == msgId && _agentId.Equals(m.AgentId));
            if (stage == null)
                return;
            stage.Severity = severity ?? stage.Severity;
            stage.Info = info ?? stage.Info;
            FinishLocalStage(stage);
        }
    }

    public bool IsRunning(Guid msgId)
    {
        lock (_lock)
        {
            return _messages.Any(m => m.MsgId == msgId && m.IsRunning);
        }
    }

    private void FinishLocalStage(JobStageMessageInternal stage)
    {
        lock (_lock)
        {
            if (stage.TimeEnd != null)
                return;
            stage.TimeEnd = DateTimeOffset.Now;
            stage.Duration = stage.TimeEnd - stage.TimeStart;
            stage.IsRunning = false;
        }
    }

    private List<JobStageMessageInternal> GetMessagesList()
    {
        lock (_lock)
        {
            return _messages.ToList();
        }
    }
}
