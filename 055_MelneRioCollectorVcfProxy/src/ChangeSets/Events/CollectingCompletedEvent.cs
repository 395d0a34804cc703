/*
 * A collection event that adds no data to CollectionEventBase and only forwards its eight values,
 * so the type itself, whose name the inherited ToString prints first, is what distinguishes it.
 */
using System;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets.Events;

internal sealed class CollectingCompletedEvent : CollectionEventBase
{
    public CollectingCompletedEvent(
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
