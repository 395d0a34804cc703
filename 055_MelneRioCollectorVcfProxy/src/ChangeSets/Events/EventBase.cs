/*
 * Holds the four identifiers every event exposes through IEvent, each set once in the constructor;
 * the derived bases add collection or task data and replace ToString with their own text.
 */
using System;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets.Events;

internal abstract class EventBase : IEvent
{
    public long OrdinalId { get; }
    public Guid MessageId { get; }
    public Guid AgentId { get; }
    public Guid AgentStateId { get; }

    protected EventBase(
        long ordinalId,
        Guid messageId,
        Guid agentId,
        Guid agentStateId)
    {
        OrdinalId = ordinalId;
        MessageId = messageId;
        AgentId = agentId;
        AgentStateId = agentStateId;
    }

    /// <summary>
    /// Used by any subclass that does not override it; unlike the derived texts it prints OrdinalId
    /// and omits AgentStateId.
    /// </summary>
    public override string ToString() => $"{GetType().Name} with messageId {MessageId} ({OrdinalId}) of agent {AgentId}";
}
