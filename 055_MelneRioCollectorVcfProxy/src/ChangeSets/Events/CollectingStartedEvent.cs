/*
 * Carries the same eight values as CollectingCompletedEvent and forwards them unchanged to
 * CollectionEventBase; consumers tell the two apart only by type, and the inherited ToString
 * starts with the class name.
 */
using System;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets.Events;

internal sealed class CollectingStartedEvent : CollectionEventBase
{
    public CollectingStartedEvent(
        long ordinalId,
        Guid messageId,
        Guid agentId,
        Guid agentStateId,
        Guid collectionId,
        string collectionName,
        Guid taskId,
        string taskName)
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
    }
}
