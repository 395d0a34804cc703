/*
 * Keeps the ordered stage messages of one job, and _lock guards every change to the list. AddStage
 * closes every stage still open before it appends a new running one, so each local stage ends the
 * ones before it. UpdateMessages merges stages received from elsewhere by MsgId. FinishLocalStage
 * looks up a stage of this collector's own agent and closes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.LogAnalyzer.Core;
using MelneRio.Agent.LogAnalyzer.Interface.Types;

namespace MelneRio.Agent.LogAnalyzer.Scheduler;

public partial class JobStagesCollector
{
    private static readonly ILogger Log = LogAnalyzerLogProvider.GetLogger();

    private readonly object _lock = new();
    private readonly List<JobStageMessageInternal> _messages = new();
    public List<JobStageMessageInternal> Messages => GetMessagesList();
    
    /// <summary>
    /// Stamped on every stage this collector creates, and used by FinishLocalStage to pick out its
    /// own stages.
    /// </summary>
    private readonly AgentId _agentId;

    public JobStagesCollector(AgentId _agentId)
    {
        this._agentId = _agentId;
    }
    public JobStage AddStage(JobStageSeverity severity, JobStageType type, string info, string? ex = null)
    {
        // The stage starts now and stays open, with IsRunning true and TimeEnd null, until it is
        // finished.
        var msg = new JobStageMessageInternal
        {
            MsgId = Guid.NewGuid(),
            AgentId = _agentId,
            TimeStart = DateTimeOffset.Now,
            Severity = severity,
            StageType = type,
            Info = info,
            Exception = ex,
            IsRunning = true
        };

        lock (_lock)
        {
            // Closing and appending happen under one lock, so another thread's AddStage cannot
            // slip in between them.
            FinishAllLocalStages();
            _messages.Add(msg);
        }

        return new JobStage(this, msg.MsgId);
    }

    public void AddFailedStage(JobStageSeverity severity, JobStageType type, string info, string? ex = null)
    {
        lock (_lock)
        {
            //Завершаем все локальные стейджи заранее, чтобы уже завершенный стейдж не изменял дату окончания созданного
            FinishLocalAndRemoteStages(severity);
            // Runs while _lock is already held; the nested lock calls in AddStage and
            // FinishLocalStage succeed because Monitor locks are reentrant on the same thread.
            AddFinishedStage(severity, type, info, ex);
        }
    }

    public void AddFinishedStage(JobStageSeverity severity, JobStageType type, string info, string? ex = null)
    {
        var msgId = AddStage(severity, type, info, ex);
        FinishLocalStage(msgId);
    }

    public void UpdateMessages(IEnumerable<JobStageMessageInternal> msgs, params JobStageType[] allowedMsgTypes)
    {
        if (msgs == null)
        {
            return;
        }
        lock (_lock)
        {
            // An empty allowedMsgTypes accepts every stage type; otherwise only the listed types
            // are merged.
            var msgsList = msgs.Where(m => allowedMsgTypes.Length == 0 || (allowedMsgTypes.Contains(m.StageType)));

            foreach (var msg in msgsList)
            {
                var index = _messages.FindIndex(m =>
                {
                    if (m.MsgId.Equals(msg.MsgId))
                        return msg.AgentId.Equals(msg.AgentId);
                    return false;
                });
                // An unknown MsgId is appended at the end; a known one is replaced in its current
                // position unless it is locked by local changes.
                if (index == -1)
                {
                    _messages.Add(msg);
                }
                else
                {
                    if (_messages[index]?.LockedByLocalChanges != true)
                    {
                        _messages[index] = msg;
                    }
                }
            }
        }
    }
    
    public void FinishLocalStage(Guid? msgId = null)
    {
        JobStageMessageInternal? stage;
        lock (_lock)
        {
            if (msgId == null)
            {
                // With no id, the last stage in the list that belongs to this agent is finished.
                stage = _messages.LastOrDefault(m => _agentId.Equals(m?.AgentId));
            }
            else
            {
                stage = _messages.FirstOrDefault(m => msgId.Value.Equals(m?.MsgId) && _agentId.Equals(m?.AgentId));
            }
        }
        
        if (stage == null)
        {
            Log.FunctionWarning($"Stage [{msgId}] not found");
            return;
        }

        // Only the lookup runs under the lock here; the stage itself is finished after the lock is
        // released.
        FinishLocalStage(stage);

    }

    public void FinishAllLocalStages()
    {
        lock (_lock)
        {
            // Every stage with no TimeEnd yet is finished.
            foreach (var stage in _messages.Where(m => m.TimeEnd == null))
            {
                FinishLocalStage(stage);
            }
        }
    }
}
