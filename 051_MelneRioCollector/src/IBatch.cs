/*
 * Declares the callback signatures for batch, collecting, collection, collector, composition set,
 * concurrency group, data server and database storage events, an empty batch interface and a flags
 * enum of collection reset options.
 */
namespace MelneRio.Collector
{
	using System;
	using System.Runtime.InteropServices;

    public delegate void BatchCompletedDelegate(Guid id);
    public delegate void BatchStartedDelegate(IBatch batch);
    public delegate void CollectingCompletedDelegate(Guid id);
    public delegate void CollectingStartedDelegate(Guid id);
    public delegate void CollectionAddedDelegate(Guid task_id, Guid id);
    public delegate void CollectionRemovedDelegate(Guid task_id, Guid id);
    public delegate void CollectorStateDelegate(ECollectorState state);
    public delegate void CompositionSetUpdatedDelegate(Guid id, ICompositionSet set);
    public delegate void ConcurrencyGroupAddedDelegate(Guid id);
    public delegate void ConcurrencyGroupRemovedDelegate(Guid id);
    /// <summary>
    /// Passes the new state and the one before it, both as EDataServerState.
    /// </summary>
    public delegate void DataServerStateChangedDelegate(Guid id, EDataServerState current, EDataServerState previous);
    public delegate void DatabaseStorageStateDelegate(EDatabaseStorageState state);

    /// <summary>
    /// The batch that BatchStartedDelegate passes; BatchCompletedDelegate gives only its id.
    /// </summary>
    public interface IBatch
    {
    }

    /// <summary>
    /// Only None (0) is defined, so combining flags still gives 0; ICollection.Reset takes this
    /// type.
    /// </summary>
    [ComVisible(true)]
    [Guid("C579A5AD-F9FA-439A-A38A-BF3232DE4E03")]
    [Flags]
    public enum ECollectionResetOptions
    {
        None = 0,
    }
}
