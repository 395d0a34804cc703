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
/// </summary>
public class CompositionSetItem : ICompositionSet, IDisposable
{
    public Guid Class { get; init; }

    public PooledDeque<ICompositionRecord> Records { get; init; } = new();

    public int Size => Records.Count;

    public IEnumerator GetEnumerator() => Records.GetEnumerator();

    public void Dispose() => Records.Dispose();
}
