/*
 * A collection event that also stores a target identifier in To, exactly as passed; the inherited
 * ToString does not print To, so log lines show only the agent, collection and task.
 */
using System;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets.Events;

internal sealed class MigratedEvent : CollectionEventBase
{
    public Guid To { get; }

    public MigratedEvent(
        long ordinalId,
        Guid messageId,
        Guid agentId,
        Guid agentStateId,
        Guid collectionId,
        string collectionName,
        Guid taskId,
        string taskName,
        Guid to)
        : base(
            ordinalId,
            messageId,
            agentId,
            agentStateId,
            collectionId,
            collectionName,
            taskId,
            taskName)
    {
        To = to;
    }
}
