/*
 * Forwards the same nine values as the added and removed record events to RecordEventBase; the
 * type is the only difference, and the record is not included in its inherited ToString text.
 */
using System;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets.Events;

internal sealed class RecordUpdatedEvent : RecordEventBase
{
    public RecordUpdatedEvent(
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
