using MelneRio.Collector.Vbm.Models;

namespace MelneRio.Collector.Vbm.CollectorModels;

/// <summary>
/// Handlers return a Task, but a multicast invocation returns only the last handler's task, so
/// earlier handlers are not awaited through it.
/// </summary>
public delegate Task RecordsDeletedDelegate(IVbmCollection collection, IReadOnlyList<DbRecord> records);

public interface IVbmCollection
{
    Guid Id { get; }
    string Name { get; }
    ECollectionState State { get; }
    string StateDesc { get; }

    CollectorConfig Config { get; }
    
    event RecordsDeletedDelegate RecordsDeleted;
    event StateChangedDelegate StateChanged;
    void AddDependency(IVbmCollection collection);
    void SetState(ECollectionState state, string description);

    /// <summary>
    /// Tries to start or resume a collection
    /// </summary>
    /// <param name="apiVersion">Part of a composite request's URL that a collector is going to use.</param>
    /// <returns>True if the collection was successfully started or resumed, false if the collection is already up to date.</returns>
    Task<bool> BeginUpdate(int apiVersion, CancellationToken cancel);
    Task UpdatePartial(IReadOnlyCollection<Record> records, CancellationToken cancel);
    Task EndUpdate(CancellationToken cancel);
    Task DeleteAllRecords(Guid parentKeyUid, CancellationToken cancel);
    Task DeleteOutdatedRecords(CancellationToken cancel);
    /// <summary>
    /// This overload takes a parentKeyUid; the parameterless one takes no such key.
    /// </summary>
    Task DeleteOutdatedRecords(Guid parentKeyUid, CancellationToken cancel);
}
