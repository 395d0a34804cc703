/*
 * Immutable record passed to Updated subscribers, carrying its kind and value plus the agent,
 * message and ordinal ids used for acknowledgement.
 */
namespace MelneRio.Collector.Vcf.Proxy.Items;

public class CompositionRecordExpandedItem : ICompositionRecord
{
    public ECompositionRecordKind Kind { get; init; }
    public object? Value { get; init; }
    public Guid AgentId { get; init; }
    public Guid MessageId { get; init; }
    public long OrdinalId { get; init; }
}
