using System.Collections;

namespace MelneRio.Collector.Foundation.Facade.Items;

/// <summary>
/// One change of a collection's data: a record added or updated, or the key of a record removed.
/// </summary>
public class CompositionRecordItem : ICompositionRecord
{
    public ECompositionRecordKind Kind { get; init; }

    public object? Value { get; init; }
}

/// <summary>
/// The changes of one collecting pass of a class; disposing it returns the records' storage to the pool.
/// The records are a pooled deque (the metric loops, 053) or a list (the collector proxy's relayed batches, 055).
/// </summary>
public class CompositionSetItem : ICompositionSet, IDisposable
{
    public Guid Class { get; init; }

    public ICollection<ICompositionRecord> Records { get; init; } = new PooledDeque<ICompositionRecord>();

    public int Size => Records.Count;

    public IEnumerator GetEnumerator() => Records.GetEnumerator();

    public void Dispose() => (Records as IDisposable)?.Dispose();
}
