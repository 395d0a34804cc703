namespace MelneRio.Collector.Vbm.CollectorModels;

internal interface IVbmCollectionStateful : IVbmCollection
{
    int? LastApiVersion { get; }
    DateTimeOffset? StartDate { get; }
    DateTimeOffset? MinObjectDate { get; }
    DateTimeOffset? MaxObjectDate { get; }
    string? InitialUsn { get; }
    string? LastUsn { get; }
    bool HistoryCollected { get; }
    DateTimeOffset? LastHistoryDate { get; }
    /// <summary>
    /// cancel comes first because optional parameters must follow it. The callee cannot tell an
    /// omitted argument from an explicit null.
    /// </summary>
    Task UpdatePropertiesAsync(
        CancellationToken cancel,
        DateTimeOffset? startDate = null,
        string? initialUsn = null,
        string? lastUsn = null,
        bool? historyCollected = null,
        DateTimeOffset? lastHistoryDate = null);

    /// <summary>
    /// The table that holds the collection's records.
    /// </summary>
    string TableName { get; }

    /// <summary>
    /// Stores the records as UpdatePartial does.
    /// </summary>
    Task SaveRecords(IEnumerable<Record> items, CancellationToken cancel);

    /// <summary>
    /// Stores the records, then runs the statement on the collection's database with its host (@HostId).
    /// </summary>
    Task SaveRecords(IEnumerable<Record>? items, string? sql, CancellationToken cancel);

    // The forms of UpdatePropertiesAsync that the loaders call; each names what it sets.

    /// <summary>
    /// A full list was stored and the records it lacks were deleted: the collection's history is collected.
    /// </summary>
    Task UpdatePropertiesAsync(CancellationToken cancel, bool collDeleted) =>
        UpdatePropertiesAsync(cancel, startDate: null, historyCollected: collDeleted);

    /// <summary>
    /// A (re)start at startDate, where forceRecollect is the history flag it leaves (false: the history is collected
    /// again, null: the flag stays); or a page of history down to lastHistoryDate, after which allHistoryCollected
    /// tells whether the history is complete.
    /// </summary>
    Task UpdatePropertiesAsync(CancellationToken cancel, bool? forceRecollect = null, DateTimeOffset? startDate = null,
        bool? allHistoryCollected = null, DateTimeOffset? lastHistoryDate = null) =>
        UpdatePropertiesAsync(cancel, startDate: startDate, historyCollected: allHistoryCollected ?? forceRecollect, lastHistoryDate: lastHistoryDate);

    /// <summary>
    /// The history's bounds: its oldest date (lastHistoryDateUtc when given, else lastHistoryDate) and the change
    /// token it ends at (lastHistoryUsn, kept as InitialUsn).
    /// </summary>
    Task UpdatePropertiesAsync(CancellationToken cancel, string? lastHistoryUsn, DateTimeOffset? lastHistoryDate, string? lastUsn,
        bool? historyCollected, DateTimeOffset? lastHistoryDateUtc) =>
        UpdatePropertiesAsync(cancel, startDate: null, initialUsn: lastHistoryUsn, lastUsn: lastUsn, historyCollected: historyCollected,
            lastHistoryDate: lastHistoryDateUtc ?? lastHistoryDate);

    Task UpdatePropertiesAsync(CancellationToken cancel, bool? historyCollected = null, DateTimeOffset? lastHistoryDateUtc = null) =>
        UpdatePropertiesAsync(cancel, startDate: null, historyCollected: historyCollected, lastHistoryDate: lastHistoryDateUtc);
}
