/*
 * Read-only identifiers that every event passed through the notification queue exposes.
 */
using System;

namespace MelneRio.Collector.Vcf.Proxy.ChangeSets.Events;

public interface IEvent
{
    long OrdinalId { get; }
    Guid MessageId { get; }
    Guid AgentId { get; }
    Guid AgentStateId { get; }
}
