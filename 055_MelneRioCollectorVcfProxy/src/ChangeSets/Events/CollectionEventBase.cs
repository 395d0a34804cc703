/*
 * Adds collection and task identifiers and names to the agent and message identifiers kept by
 * EventBase, as the shared base of collection-level and record-level events; every value is set
 * once in the constructor and is read-only afterwards.
 */
using System;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets.Events;

internal abstract class CollectionEventBase : EventBase
{
    public Guid CollectionId { get; }

    public string CollectionName { get; }

    public Guid TaskId { get; }

    public string TaskName { get; }

    protected CollectionEventBase(
        long ordinalId,
        Guid messageId,
        Guid agentId,
        Guid agentStateId,
        Guid collectionId,
        string collectionName,
        Guid taskId,
        string taskName)
        : base(ordinalId, messageId, agentId, agentStateId)
    {
        CollectionId = collectionId;
        CollectionName = collectionName;
        TaskId = taskId;
        TaskName = taskName;
    }

    /// <summary>
    /// Replaces the EventBase text: it adds AgentStateId and the collection and task name/id pairs
    /// but leaves out OrdinalId.
    /// </summary>
    public override string ToString() =>
        $"{GetType().Name} with messageId {MessageId} of agent {AgentId} ({AgentStateId}) for collection {CollectionName} ({CollectionId}) and task {TaskName} ({TaskId})";
}
