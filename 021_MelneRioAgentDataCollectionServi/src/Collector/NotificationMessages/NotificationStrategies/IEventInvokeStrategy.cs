/*
 * Declares a strategy that receives collector callbacks for record additions, updates and
 * removals, for collection start, completion, state changes and migration, and for task state
 * changes. Every handler returns void, so callers cannot await work started inside it.
 */
using MelneRio.Collector;

namespace MelneRio.Agent.DataCollectionService.Collector.NotificationMessages.NotificationStrategies;

public interface IEventInvokeStrategy
{
    /// <summary>
    /// Names which EventStrategyType, push or pull, this implementation handles.
    /// </summary>
    EventStrategyType StrategyType { get; }
    void OnCollectionRecordAdded(ITask task, ICollection collection, IRecord record);
    void OnCollectionRecordUpdated(ITask task, ICollection collection, IRecord record);
    /// <summary>
    /// Removal receives only the record's IKey, not the full IRecord that additions and updates
    /// get.
    /// </summary>
    void OnCollectionRecordRemoved(ITask task, ICollection collection, IKey key);
    void OnCollectionStateChanged(ITask task, ICollection collection, ECollectionState state, IStateDescription description);
    void OnCollectionStarted(ITask task, ICollection collection);
    void OnCollectionCompleted(ITask task, ICollection collection);
    void OnCollectionMigrated(ITask task, ICollection collection, Guid to);
    void OnTaskStateChanged(ITask task, ETaskState state, IStateDescription stateDescription);
}
