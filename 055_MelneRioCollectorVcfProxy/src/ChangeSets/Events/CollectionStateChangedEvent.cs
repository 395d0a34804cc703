/*
 * A collection event that also carries a state value and a description object, both stored exactly
 * as passed with no check; neither appears in the inherited ToString text, so log lines built from
 * it do not show the state.
 */
using System;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets.Events;

internal sealed class CollectionStateChangedEvent : CollectionEventBase
{
    public ECollectionState State { get; }

    public IStateDescription Description { get; }

    public CollectionStateChangedEvent(
        long ordinalId,
        Guid messageId,
        Guid agentId,
        Guid agentStateId,
        Guid collectionId,
        string collectionName,
        Guid taskId,
        string taskName,
        ECollectionState state,
        IStateDescription description
        )
        : base(ordinalId, messageId, agentId, agentStateId, collectionId, collectionName, taskId, taskName)
    {
        State = state;
        Description = description;
    }
}
