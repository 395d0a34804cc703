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
}
