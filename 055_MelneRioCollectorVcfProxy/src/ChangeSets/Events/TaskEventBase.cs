/*
 * Base for events tied to a task with no collection: it adds a task id and name to the identifiers
 * from EventBase, all set once in the constructor.
 */
using System;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets.Events;

internal abstract class TaskEventBase : EventBase
{
    public Guid TaskId { get; }
    public string TaskName { get; }

    protected TaskEventBase(
        long ordinalId,
        Guid messageId,
        Guid agentId,
        Guid agentStateId,
        Guid taskId,
        string taskName) : base(ordinalId, messageId, agentId, agentStateId)
    {
        TaskId = taskId;
        TaskName = taskName;
    }

    /// <summary>
    /// Prints AgentStateId and the task name/id pair but, like the collection text, leaves out
    /// OrdinalId.
    /// </summary>
    public override string ToString() =>
        $"{GetType().Name} with messageId {MessageId} of agent {AgentId} ({AgentStateId}) for task {TaskName} ({TaskId})";
}
