/*
 * Keeps a keyed set of models and builds diffs against the last state the caller confirmed as
 * sent. SetData stores each model in a per-id ModelTracker. GetDataDiffToSend compares each
 * tracker's DataVersion with the versions in _lastSentState and reports ids that have vanished as
 * deleted. It also returns a SendingState snapshot, which the caller hands back to ApplySentDiff
 * once the send succeeds, so the next diff is taken against it. ClearSentState drops that
 * baseline, and the next diff then contains every entry.
 */
using System.Collections.Concurrent;
using System.Text;

namespace MelneRio.Agent.Core.Utils;

public class NetSyncCollectionSender<TBaseModel>
{
    private readonly object _lock = new();
    /// <summary>
    /// Keys are compared case-insensitively, so "Item" and "item" share one tracker.
    /// </summary>
    private readonly ConcurrentDictionary<string, ModelTracker<TBaseModel>> _data
        = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Fed the id-to-version map on each diff, its DataVersion is used as the collection version;
    /// CompareCollectionVersions decides whether two maps count as the same.
    /// </summary>
    private readonly ModelTracker<Dictionary<string, int>> _collectionTracker
        = new(CompareCollectionVersions);

    /// <summary>
    /// Null means nothing has been confirmed as sent, so every entry is in the diff and no
    /// deletions are reported.
    /// </summary>
    private SendingState? _lastSentState = null;

    public void SetData<T>(string id, T data) where T : TBaseModel, IEquatable<T>
    {
        lock (_lock)
        {
            // The tracker and its comparer are created only on the first call for an id, so the
            // equality check binds to the T of that first call; later updates go to the same
            // tracker.
            _data.GetOrAdd(id, _ => new ModelTracker<TBaseModel>(
                (o1, o2) => o1 is IEquatable<T> v1 && o2 is T v2 && v1.Equals(v2)
            ))
            .Update(data);
        }
    }

    // remove data models for IDs, which are not in existentIds list
    public void RemoveNonExistentIds(IEnumerable<string> existentIds)
    {
        // Matches the case-insensitive keys of _data, so ids differing only in case are kept.
        var existentIdsHash = existentIds.ToHashSet(StringComparer.OrdinalIgnoreCase);
        foreach (var id in _data.Keys)
        {
            if (!existentIdsHash.Contains(id))
            {
                // The sent state is left untouched, so removed ids appear in CollectionDeleted on
                // the next GetDataDiffToSend.
                _data.TryRemove(id, out _);
            }
        }
    }

    public DataDiffToSend GetDataDiffToSend()
    {
        lock (_lock)
        {
            // An entry is sent when there is no baseline, its id is new, or its version moved;
            // e.g. sent a:3, now a:4, so a is included, while a:3 still at 3 is skipped.
            var diffToSend = _data
                .Where(p => (_lastSentState == null
                            || !_lastSentState.StateVersions.TryGetValue(p.Key, out var prevDataVer)
                            || p.Value.DataVersion != prevDataVer.Item1)
                )
                .ToDictionary(p => p.Key, p => p.Value.Data);

            var deletedData = new Dictionary<string, TBaseModel>();

            if (_lastSentState != null)
            {
                foreach (var kvPair in _lastSentState.StateVersions.Where(
                             pair => !_data.ContainsKey(pair.Key)))
                {
                    // The deleted entry carries the model as it was last sent, taken from the
                    // stored tuple.
                    deletedData[kvPair.Key] = kvPair.Value.Item2;
                }
            }

            var curSendingState = _data
                .ToDictionary(p => p.Key, p => (p.Value.DataVersion, p.Value.Data));

            // Only ids and versions go to the tracker, not the models themselves.
            _collectionTracker.Update(curSendingState
                .ToDictionary(p => p.Key, p => p.Value.DataVersion));

            var curCollVersion = _collectionTracker.DataVersion;

            // The returned SendingState is not applied here; until ApplySentDiff receives it,
            // repeated calls keep diffing against the old baseline.
            return new DataDiffToSend(_lastSentState?.Version, curCollVersion,
                diffToSend, deletedData, new SendingState(curCollVersion, curSendingState));
        }
    }

    public void ApplySentDiff(SendingState sentDiffState)
    {
        lock (_lock)
        {
            _lastSentState = sentDiffState;
        }
    }

    public void ClearSentState()
    {
        lock (_lock)
        {
            _lastSentState = null;
        }
    }

    public override string ToString()
    {
        var sb = new StringBuilder();

        sb.Append($"Data{{")
            .AppendJoin(",", _data)
            .Append($"}}")
            .Append($", Version{{{_collectionTracker.DataVersion}}}")
            .Append($", SentVersion{{{_lastSentState?.Version}}}");

        return sb.ToString();
    }

    /// <summary>
    /// Two maps match only with the same keys and the same version per key.
    /// </summary>
    private static bool CompareCollectionVersions(Dictionary<string, int> versions1,
        Dictionary<string, int> versions2)
    {
        if (versions1.Count != versions2.Count)
        {
            return false;
        }

        foreach (var kv1 in versions1)
        {
            if (!versions2.TryGetValue(kv1.Key, out var v2) || kv1.Value != v2)
            {
                return false;
            }
        }

        foreach (var kv2 in versions2)
        {
            if (!versions1.TryGetValue(kv2.Key, out var v1) || kv2.Value != v1)
            {
                return false;
            }
        }

        return true;
    }

    public record DataDiffToSend(
        int? PrevVersion,
        int CurVersion,
        Dictionary<string, TBaseModel> CollectionDiff,
        Dictionary<string, TBaseModel> CollectionDeleted,
        SendingState SendingState
    )
    {
        /// <summary>
        /// Prints the version range ("n/a" when there is no previous version), the changed entries
        /// and the per-id versions; deleted entries are not printed.
        /// </summary>
        protected virtual bool PrintMembers(StringBuilder stringBuilder)
        {
            stringBuilder.Append($"Version{{{(PrevVersion?.ToString() ?? "n/a")}-{CurVersion}}}");
            stringBuilder.Append(", Diff{")
                .AppendJoin(",", CollectionDiff)
                .Append("}");
            stringBuilder.Append(", StateVersions{")
                .AppendJoin(",", SendingState.StateVersions.Select(v => (v.Key, v.Value.Item1)))
                .Append("}");

            return true;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();

            sb.Append(nameof(DataDiffToSend));
            sb.Append(" { ");
            if (PrintMembers(sb))
            {
                sb.Append(' ');
            }

            sb.Append('}');

            return sb.ToString();
        }
    }

    /// <summary>
    /// StateVersions maps each id to its DataVersion and the model at the time of the snapshot.
    /// </summary>
    public record SendingState(
        int Version,
        Dictionary<string, (int, TBaseModel)> StateVersions
    );
}
