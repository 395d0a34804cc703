/*
 * A task event that carries a task state and a description object next to the task identifiers;
 * both are stored as passed and are not part of the inherited ToString text.
 */
using System;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets.Events;

internal sealed class TaskStateChangedEvent : TaskEventBase
{
    public ETaskState State { get; }

    public IStateDescription Description { get; }

    public TaskStateChangedEvent(
        long ordinalId,
        Guid messageId,
        Guid agentId,
        Guid agentStateId,
        Guid taskId,
        string taskName,
        ETaskState state,
        IStateDescription description
        )
        : base(ordinalId, messageId, agentId, agentStateId, taskId, taskName)
    {
        State = state;
        Description = description;
    }
}
