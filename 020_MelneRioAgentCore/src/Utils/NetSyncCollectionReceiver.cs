using System.Collections.Concurrent;
using System.Text;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Core.Utils;

/// <summary>
/// Synchronize version with provider using TReceiveMessage
/// </summary>
/// <typeparam name="TBaseModel">Type of the base model of stored data</typeparam>
/// <remarks>This is generic not versioned class</remarks>
/// <seealso cref="MelneRio.Agent.Core.ConfigurationSyncWorker"/>
public class NetSyncCollectionReceiver<TBaseModel>
{
    private readonly object _lock = new();
    private readonly ConcurrentDictionary<string, TBaseModel> _data = new(StringComparer.OrdinalIgnoreCase);
    private int? _dataVersion = null;

    /// <summary>
    /// Revive incremental version update to _data
    /// Can generate warnings and clear data if version mismatch detected
    /// </summary>
    /// <param name="diffPrevVersion">Base diff version, can be null if full diff</param>
    /// <param name="diffCurVersion">Current base version</param>
    /// <param name="diffCollection">Collection to update</param>
    /// <param name="deletedCollection">Collection items to delete</param>
    /// <param name="syncError">Out value - whether versions mismatch error occurred</param>
    public void OnDataReceived(int? diffPrevVersion, int diffCurVersion,
        Dictionary<string, TBaseModel> diffCollection, Dictionary<string, TBaseModel> deletedCollection,
        out bool syncError)
    {
        // The lock applies each diff and its version as one unit; readers use the concurrent
        // dictionary without it.
        lock (_lock)
        {
            // Copied into a case-insensitive dictionary so lookups match the stored keys.
            var diffData = diffCollection.ToDictionary(k => k.Key, k => k.Value, StringComparer.OrdinalIgnoreCase);

            // A null base version means a full set: stored keys missing from it are removed before
            // updating.
            if (diffPrevVersion is null)
            {
                // Full set - will remove what exists in current set but not exists in received set
                foreach (var key in _data.Keys)
                {
                    if (!diffData.TryGetValue(key, out var value) || value is null)
                        // Null for refs mostly
                        _data.TryRemove(key, out _);
                }
            }

            // Delete one by one
            foreach (var pair in deletedCollection)
            {
                // If nothing to delete it's bad state but not something we wanted to fix immediately 
                _data.TryRemove(pair.Key, out _);
            }

            // Update all existing and add missing
            foreach (var pair in diffData)
            {
                // Deletions run before updates, so a key present in both collections ends up
                // stored.
                _data[pair.Key] = pair.Value;
            }

            // Changes are applied even on a mismatch; the version is then cleared, so every
            // incremental diff reports syncError until a full set arrives.
            syncError = diffPrevVersion != null && _dataVersion != diffPrevVersion;
            _dataVersion = syncError ? null : diffCurVersion;
        }
    }

    /// <summary>
    /// Returns a copy, so callers can iterate while updates continue.
    /// </summary>
    public ICollection<T> GetAllOfType<T>() => _data.Values.OfType<T>().ToList();

    public ICollection<(string Key, TBaseModel Value)> Data
        => _data.Select(p => (p.Key, p.Value)).ToList();

    public override string ToString()
    {
        return new StringBuilder()
            .Append("Data{")
            .AppendJoin(",", Data)
            .Append($"}}, Version{{{(_dataVersion?.ToString() ?? "n/a")}}}")
            .ToString();
    }
}
