namespace MelneRio.Collector.Vbm;

/// <summary>
/// What a sync procedure is handed (async methods take no ref parameters): the items of one page and whether the
/// feed has no more pages after them.
/// </summary>
internal sealed class AsyncRef<T>(T value, bool areExhausted)
{
    public T Value { get; set; } = value;
    public bool AreExhausted { get; } = areExhausted;

    public void Deconstruct(out T value, out bool areExhausted)
    {
        value = Value;
        areExhausted = AreExhausted;
    }
}

/// <summary>
/// How an instruction's procedure is run in one phase of a paged sync (SyncGenericArrayPagedV2): once with every
/// item after the last page (else once a page); supplemental (a failure is logged and does not fail the sync); at all
/// (ASideEnabled); a procedure result that ends the paging as a success (TerminatorValue).
/// </summary>
internal sealed record VbmSyncOptions
{
    public bool SingleCallPerBatch { get; init; }
    public bool IsSupplemental { get; init; }
    public bool ASideEnabled { get; init; } = true;
    public int? TerminatorValue { get; init; }
}

/// <summary>
/// A procedure run beside the main one of a paged sync, with the options of each phase: while the pages are
/// collected, when the feed held no item at all, and after the last page of a sync that went well.
/// </summary>
internal sealed record VbmSyncInstruction(
    Delegate Procedure,
    Func<VbmSyncOptions, VbmSyncOptions> CollectProceduresByPropNames = null,
    Func<VbmSyncOptions, VbmSyncOptions> ProceduresWhileNoResults = null,
    Func<VbmSyncOptions, VbmSyncOptions> TerminatorsOnSuccess = null)
{
    public VbmSyncOptions Options(Func<VbmSyncOptions, VbmSyncOptions> phase) => phase?.Invoke(new VbmSyncOptions()) ?? new VbmSyncOptions();
}

/// <summary>
/// The outcome of a paged sync: whether it went to its end without error, and how many records it handed on.
/// </summary>
internal sealed class VbmSyncProcedureResult
{
    public bool Ok { get; set; } = true;
    public int ProcessedCount { get; set; }
}

/// <summary>
/// A branch of the collector's logic that must not be reached.
/// </summary>
internal sealed class BrokenLogicException(string message) : Exception(message);
