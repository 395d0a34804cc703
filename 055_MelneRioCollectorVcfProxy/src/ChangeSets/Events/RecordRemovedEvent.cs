/*
 * Takes the same nine values as RecordAddedEvent and forwards them unchanged; only its type sets
 * it apart, and the inherited ToString prints the class name but not the record.
 */
using System;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets.Events;

internal sealed class RecordRemovedEvent : RecordEventBase
{
    public RecordRemovedEvent(
        long ordinalId,
        Guid messageId,
        Guid agentId,
        Guid agentStateId,
        Guid collectionId,
        string collectionName,
        Guid taskId,
        string taskName,
        IRecord record)
        : base(
            ordinalId,
            messageId,
            agentId,
            agentStateId,
            collectionId,
            collectionName,
            taskId,
            taskName,
            record)
    {
    }
}
