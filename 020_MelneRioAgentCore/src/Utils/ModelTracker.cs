namespace MelneRio.Agent.Core.Utils;

/// <summary>
/// Holds the latest model with a version that grows only when the data changes, e.g. updates A, A,
/// B give versions 1, 1, 2.
/// </summary>
public class ModelTracker<TModel>
{
    // Make it more robust than using generic reference types with nullable '?'
    private record RetData(TModel Data, int DataVersion, DateTime Timestamp);
    /// <summary>
    /// The whole snapshot is swapped at once, so data, version and timestamp are always read
    /// together.
    /// </summary>
    private volatile RetData? _lastRetData;
    private readonly Func<TModel, TModel, bool> _equalsFunc;

    public ModelTracker(Func<TModel, TModel, bool>? equalsFunc = null)
    {
        // Default equality is the same reference or Equals; two nulls count as equal.
        _equalsFunc = equalsFunc ?? ((m1, m2) => ReferenceEquals(m1, m2) || (m1 != null && m1.Equals(m2)));
    }

    /// <summary>
    /// Reading before the first update throws InvalidOperationException.
    /// </summary>
    private RetData LastDataOrThrow => _lastRetData ?? throw new InvalidOperationException($"{typeof(TModel).Name} not initialized");

    public TModel Data
    {
        get => LastDataOrThrow.Data;
        // Setting goes through Update, so assigning an equal value keeps the version.
        set => Update(value);
    }

    public (TModel Data, int DataVersion) DataWithVersion
    {
        get
        {
            var (data, dataVersion, _) = LastDataOrThrow;
            return (data, dataVersion);
        }
    }

    public int DataVersion => LastDataOrThrow.DataVersion;

    public DateTime UpdateTime => LastDataOrThrow.Timestamp;

    /// <summary>
    /// Pass new data to check if it's changed and update tracking if so
    /// </summary>
    /// <returns>True if tracking updated and data changed</returns>
    public bool Update(TModel newDataValue)
    {
        // Protect changes version duplication
        RetData? previous;
        // Retries when another thread swapped the snapshot in between, so two changes never share
        // a version.
        do
        {
            previous = _lastRetData;
            if (CheckIfNotChanged(previous, newDataValue))
                return false;
        } while (!TryUpdateLastData(previous, newDataValue));

        return true;
    }

    /// <summary>
    /// Check if cacheTimeout passed and get new data with getDataFunc.
    /// Then check if it's changed and update tracking if so.
    /// </summary>
    /// <param name="getDataFunc">Func to get fresh data</param>
    /// <param name="cacheTimeout">Timeout when new data must be fetched, ignore check if null or zero</param>
    /// <returns>True if tracking updated and data changed</returns>
    public bool UpdateIfTimeout(Func<TModel> getDataFunc, TimeSpan? cacheTimeout = null)
    {
        RetData? previous;
        TModel newDataValue;
        do
        {
            previous = _lastRetData;
            // A null or non-positive cacheTimeout always refetches; a snapshot younger than the
            // timeout skips getDataFunc entirely.
            if (previous != null && cacheTimeout > TimeSpan.Zero &&
                DateTime.UtcNow - previous.Timestamp < cacheTimeout)
                return false;
            
            // May run more than once if a concurrent update wins the race.
            newDataValue = getDataFunc();
            if (CheckIfNotChanged(previous, newDataValue))
                return false;
        } while (!TryUpdateLastData(previous, newDataValue));

        return true;
    }

    /// <summary>
    /// Check if cacheTimeout passed and get new data with getDataFunc.
    /// Then check if it's changed and update tracking if so.
    /// </summary>
    /// <param name="getDataFunc">Func to get fresh data</param>
    /// <param name="cacheTimeout">Timeout when new data must be fetched, ignore check if null or zero</param>
    /// <param name="cancel">Operation cancellation token</param>
    /// <returns>True if tracking updated and data changed</returns>
    public async Task<bool> UpdateIfTimeoutAsync(Func<CancellationToken, Task<TModel>> getDataFunc, CancellationToken cancel, TimeSpan? cacheTimeout = null)
    {
        RetData? previous;
        TModel newDataValue;
        do
        {
            previous = _lastRetData;
            if (previous != null && cacheTimeout > TimeSpan.Zero &&
                DateTime.UtcNow - previous.Timestamp < cacheTimeout)
                return false;
            
            newDataValue = await getDataFunc(cancel);
            if (CheckIfNotChanged(previous, newDataValue))
                return false;
        } while (!TryUpdateLastData(previous, newDataValue));

        return true;
    }

    public override string ToString()
        => _lastRetData is null ? "N/A" : $"{_lastRetData.Data}[ver:{_lastRetData.DataVersion}]";

    #region Inner Methods

    private bool CheckIfNotChanged(RetData? previous, TModel newDataValue)
    {
        if (previous is null || !_equalsFunc(previous.Data, newDataValue))
            return false;
        // Must update DateTime even when data is the same
        var newData = new RetData(newDataValue, previous.DataVersion, DateTime.UtcNow);
        // Only the timestamp is refreshed; if another thread changed the snapshot first, this
        // refresh is dropped.
        Interlocked.CompareExchange(ref _lastRetData, newData, previous);
        return true;
    }

    private bool TryUpdateLastData(RetData? previous, TModel newDataValue)
    {
        // The first stored value gets version 1.
        var ver = previous is null || previous.DataVersion == -1 ? 1 : previous.DataVersion + 1;
        var newData = new RetData(newDataValue, ver, DateTime.UtcNow);
        return Interlocked.CompareExchange(ref _lastRetData, newData, previous) == previous;
    }

    #endregion
}
