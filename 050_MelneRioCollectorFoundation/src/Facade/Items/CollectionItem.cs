using System.Collections;

namespace MelneRio.Collector.Foundation.Facade.Items;

/// <summary>
/// Base of the collections a task runs: state with description, properties, and the events through which a
/// collecting pass reports its start, its changed records and its end. Keys, methods, compositions and migration
/// are for collections that keep their records; this base keeps none and does not support them.
/// </summary>
public abstract class CollectionItem : ICollection
{
    private readonly StateDescription<ECollectionState> _stateDescription = new();

    public Guid Id { get; init; } = Guid.NewGuid();

    public string Name { get; set; } = null!;

    public Guid Class { get; protected set; }

    public Properties Properties { get; } = new();

    public ECollectionState State => _stateDescription.State;

    public event RecordAddedDelegate? RecordAdded;
    public event RecordUpdatedDelegate? RecordUpdated;
    public event RecordRemovedDelegate? RecordRemoved;
    public event StateChangedDelegate? StateChanged;
    public event CollectingStartedDelegate? CollectingStarted;
    public event CollectingCompletedDelegate? CollectingCompleted;
    public event MigratedDelegate? Migrated;

    public abstract void Run();

    public abstract Task Stop();

    /// <summary>
    /// Called by the owning task after it switched to another user.
    /// </summary>
    public virtual void OnTaskSwitchUser() { }

    /// <summary>
    /// Changes the state; a change is reported through StateChanged with a copy of the new state and description.
    /// </summary>
    public void SetState(ECollectionState state, string description)
    {
        if (_stateDescription.SetState(state, description))
        {
            var clone = _stateDescription.Clone();
            StateChanged?.Invoke(Id, clone.State, clone);
        }
    }

    public bool TryEmitCollectingStarted(out Exception? error)
        => TryEmit(() => CollectingStarted?.Invoke(Id), out error);

    public bool TryEmitCollectingCompleted(out Exception? error)
        => TryEmit(() => CollectingCompleted?.Invoke(Id), out error);

    public bool TryEmitMigrated(Guid to, out Exception? error)
        => TryEmit(() => Migrated?.Invoke(Id, to), out error);

    /// <summary>
    /// Reports each record of the set by its kind: added and updated records, and the keys of removed ones.
    /// </summary>
    public bool TryEmitUpdated(ICompositionSet composition, out Exception? error)
        => TryEmit(() =>
        {
            foreach (ICompositionRecord record in Enumerate(composition))
            {
                switch (record.Kind)
                {
                    case ECompositionRecordKind.Added:
                        RecordAdded?.Invoke(Id, (IRecord)record.Value);
                        break;
                    case ECompositionRecordKind.Updated:
                        RecordUpdated?.Invoke(Id, (IRecord)record.Value);
                        break;
                    case ECompositionRecordKind.Removed:
                        RecordRemoved?.Invoke(Id, record.Value as IKey ?? ((IRecord)record.Value).Key);
                        break;
                }
            }
        }, out error);

    private static IEnumerable Enumerate(ICompositionSet composition)
    {
        var enumerator = composition.GetEnumerator();
        while (enumerator.MoveNext())
            yield return enumerator.Current;
    }

    /// <summary>
    /// A handler's exception is handed back instead of being thrown into the collecting loop.
    /// </summary>
    private static bool TryEmit(Action emit, out Exception? error)
    {
        try
        {
            emit();
            error = null;
            return true;
        }
        catch (Exception e)
        {
            error = e;
            return false;
        }
    }

    public virtual IComposition CreateComposition(int size) => throw new NotSupportedException();

    public virtual IKeys Keys => throw new NotSupportedException();

    public virtual IMethods GetMethods(IKey key) => throw new NotSupportedException();

    public virtual IFieldMethod GetStaticMethod(string method) => throw new NotSupportedException();

    public virtual void Migrate(string id) => throw new NotSupportedException();

    public virtual void Reset(ECollectionResetOptions options) => throw new NotSupportedException();

    /// <summary>
    /// The records are not kept: they leave through the record events.
    /// </summary>
    public virtual IEnumerator GetEnumerator() => Array.Empty<IRecord>().GetEnumerator();

    #region IDeploymentTarget

    Guid IDeploymentTarget.Uid => Id;

    EDeploymentTarget IDeploymentTarget.TargetType => EDeploymentTarget.Collection;

    object IDeploymentTarget.Deploy(object resource, IDeploymentData data) => throw new NotSupportedException();

    #endregion
}
