/*
 * Adds one record object to the collection event data; the added, removed and updated events
 * derive from it without adding members, so Record and the type carry all their difference.
 */
using System;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets.Events;

internal abstract class RecordEventBase : CollectionEventBase
{
    public IRecord Record { get; }

    protected RecordEventBase(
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
            taskName)
    {
        Record = record;
    }
}
