/*
 * Declares callback signatures for received records, record add, update and remove notifications,
 * migrations and state changes, most carrying a Guid id.
 */
using System;
namespace MelneRio.Collector
{
    public delegate void RecordReceived(IRecord record);
    public delegate void RecordAddedDelegate(Guid id, IRecord record);
    public delegate void RecordUpdatedDelegate(Guid id, IRecord record);
    /// <summary>
    /// Removal passes only the record's key, not the full record.
    /// </summary>
    public delegate void RecordRemovedDelegate(Guid id, IKey record);
    public delegate void MigratedDelegate(Guid id, Guid to);
    public delegate void StateChangedDelegate(Guid id, ECollectionState state, IStateDescription description);
}
