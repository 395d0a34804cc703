/*
 * Keeps a per-entity map of performance counter targets and turns its changes into composition
 * sets for subscribers of Updated. Each entity reference maps to a ConcurrentDictionaryWithHistory
 * keyed by a (counter, instance) pair whose values are TargetInfo entries. Adds, value-changing
 * updates and removals are appended to that dictionary's history. NotifyChanges consumes the
 * history: it evicts entries not refreshed in the given session, drains every history, converts
 * each item into a record and raises Updated once if anything changed. Most other collection and
 * deployment members throw NotSupportedException or return fixed values.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using CollectorEvteToImmutable;
using MelneRio.Collector;
using MelneRio.DataProvider.Api;

namespace Collector.EvteTo.Impl
{
    [ComSourceInterfaces(typeof(ICompositionEvents), typeof(ICollectionEvents))]
    internal class PerfTargetCollection : MelneRio.Collector.ICollection, IDeploymentTarget, IComposition
    {
        /// <summary>
        /// Backing store for the Updated event. NotifyChanges invokes it with a null-conditional
        /// call, so nothing is raised when no handler is subscribed.
        /// </summary>
        private CompositionSetUpdatedDelegate m_UpdatedDelegate;

        public event RecordAddedDelegate RecordAdded;
        public event RecordUpdatedDelegate RecordUpdated;
        public event RecordRemovedDelegate RecordRemoved;
        public event StateChangedDelegate StateChanged;
        public event CollectingStartedDelegate CollectingStarted;
        public event CollectingCompletedDelegate CollectingCompleted;
        public event MigratedDelegate Migrated;

        public event CompositionSetUpdatedDelegate Updated
        {
            add
            {
                m_UpdatedDelegate += value;
            }
            remove
            {
                m_UpdatedDelegate -= value;
            }
        }

        /// <summary>
        /// The outer key is an entity reference compared with MoRefEqualityComparer. The inner key
        /// pairs the counter name (Key) with the instance name (Value), which createRecord writes
        /// back into the "counter" and "instance" fields.
        /// </summary>
        public readonly ConcurrentDictionary<IMoRef, ConcurrentDictionaryWithHistory<KeyValuePair<string, string>, TargetInfo>> m_Container = new ConcurrentDictionary<IMoRef, ConcurrentDictionaryWithHistory<KeyValuePair<string, string>, TargetInfo>>(MoRefEqualityComparer.Instance);
        public PerfTargetCollection()
        {
            // A fresh Id per instance. It is the key under which a task's pool stores this
            // collection, and the sender Id passed to Updated handlers.
            Id = Guid.NewGuid();
        }

        /// <summary>
        /// An entry whose SessionNumberOfLastUpdate is lower than i_UpdateSessionNumber is treated
        /// as gone. For example, with session 7, a target last stamped 6 is removed and reported as
        /// Removed, while one stamped 7 stays.
        /// </summary>
        public void NotifyChanges(int i_UpdateSessionNumber)
        {
            var factory = ImmutableFactory.Instance;
            var isThereChanges = false;
            var set = (ICompositionSetCreator)factory.CreateCompositionSet(null, 0u);


            foreach (var iDictionaryPair in m_Container)
            {
                // Eviction runs before the flush, so the Removed items it logs go out in this same
                // notification.
                isThereChanges |= iDictionaryPair.Value.RemoveIfValue( x =>  x.SessionNumberOfLastUpdate < i_UpdateSessionNumber ) > 0;                

                // Takes the accumulated history and starts a new one; items logged after this swap
                // wait for the next NotifyChanges call.
                var history = iDictionaryPair.Value.FlushHistory();
                if (history.Count == 0) continue;
                isThereChanges = true;                

                foreach (var iHistoryRecord in history)
                {
                    // The history item's kind (Added, Updated or Removed) becomes the composition
                    // record kind through an int cast. Its key/value pair supplies the record
                    // fields.
                    var record = createRecord(iDictionaryPair.Key, iHistoryRecord.Value);    
                    var compositionRecord = (ICompositionRecord)factory.CreateCompositionRecord((int)iHistoryRecord.Key, record);
                    
                    set.Add(compositionRecord);                    
                    // Each local wrapper is disposed once it has been added to the set, so none is
                    // held past this iteration.
                    ImmutableComObjectDisposer.DisposeComObject(record);
                    ImmutableComObjectDisposer.DisposeComObject(compositionRecord);
                }
            }
            // With no removals and no history, subscribers get no event at all rather than an
            // empty set.
            if (!isThereChanges)
                return;

            // Handlers receive this collection's Id together with the wrapped set.
            var compositionSet = DisposableCompositionSet.Create(set);
            m_UpdatedDelegate?.Invoke(Id, compositionSet);
        }

        /// <summary>
        /// Builds a record whose data part holds only the target's lookup id. Its id part
        /// identifies the target by entity type and value, counter, instance and instance display
        /// name, and the record Guid is left empty. The field objects are disposed after
        /// CreateRecord returns; NotifyChanges disposes the returned record.
        /// </summary>
        private IRecord createRecord(IMoRef i_EntityMoref, KeyValuePair<KeyValuePair<string, string>, TargetInfo> i_Date)
        {
            var factory = ImmutableFactory.Instance;
            var dateFields = new object[] 
            { 
                factory.CreateField("id", i_Date.Value.LookupId)
            };

            var idFields = new object[]
            {
                factory.CreateField("moref_type", i_EntityMoref.Type),
                factory.CreateField("moref_value", i_EntityMoref.Value),
                factory.CreateField("counter", i_Date.Key.Key),
                factory.CreateField("instance", i_Date.Key.Value),
                factory.CreateField("instanceDisplay", i_Date.Value.InstanceDisplayName)
            };

            var src = (IRecord)factory.CreateRecord(Guid.Empty, dateFields, idFields);
            foreach (var i in dateFields)
            {
                ImmutableComObjectDisposer.DisposeComObject(i as MelneRio.Collector.IField);
            }
            foreach (var i in idFields)
            {
                ImmutableComObjectDisposer.DisposeComObject(i as MelneRio.Collector.IField);
            }
            return src;
        }

        public int Size
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public void Close()
        {
        }

        public bool IsCollectingCycleUnified
        {
            get
            {
                return true;
            }
        }

        public IEnumerator GetEnumerator()
        {
            throw new NotSupportedException();
        }

        public Guid Id
        {
            get; private set;
        }

        /// <summary>
        /// Fixed name; the performance deployment in the task stores this collection under the same
        /// "__perfTargetCollection" property key.
        /// </summary>
        public string Name
        {
            get
            {
                return "__perfTargetCollection";
            }
        }

        public Guid Class
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Ignores size and hands out this collection itself as the composition.
        /// </summary>
        public IComposition CreateComposition(int size)
        {
            return this;
        }

        /// <summary>
        /// Always reports Running, because there is no lifecycle here: Run throws and Stop
        /// completes at once.
        /// </summary>
        public ECollectionState State
        {
            get
            {
                return ECollectionState.Running;
            }
        }

        public void Run()
        {
            throw new NotSupportedException();
        }

        public System.Threading.Tasks.Task Stop()
        {
            return System.Threading.Tasks.Task.CompletedTask;
        }

        public IKeys Keys
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public IMethods GetMethods(IKey key)
        {
            throw new NotSupportedException();
        }

        public IFieldMethod GetStaticMethod(string method)
        {
            throw new NotSupportedException();
        }

        [DebuggerStepThrough]
        public void Migrate(string resource)
        {
            throw new NotSupportedException();
        }

        public void Reset(ECollectionResetOptions options)
        {
            throw new NotSupportedException();
        }

        Guid IDeploymentTarget.Uid
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        string IDeploymentTarget.Name
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        EDeploymentTarget IDeploymentTarget.TargetType
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        object IDeploymentTarget.Deploy(object Resource, IDeploymentData data)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// LookupId and the display name are fixed per target. SessionNumberOfLastUpdate is the
        /// only mutable part, and NotifyChanges compares it against the current session.
        /// </summary>
        public class TargetInfo
        {
            public readonly int LookupId;
            public readonly string InstanceDisplayName;
            public int SessionNumberOfLastUpdate { get; set; }            

            public TargetInfo(int i_LookupId, string i_InstanceDisplayName, int i_SessionNumberOfLastUpdate)
            {
                LookupId = i_LookupId;
                InstanceDisplayName = i_InstanceDisplayName;
                SessionNumberOfLastUpdate = i_SessionNumberOfLastUpdate;
            }
        }

        /// <summary>
        /// Wraps a ConcurrentDictionary and logs each add, value-changing update and removal as
        /// (kind, key/value) items in a bag that FlushHistory drains.
        /// </summary>
        public class ConcurrentDictionaryWithHistory<TKey, TValue>
        {
            ConcurrentDictionary<TKey, TValue> m_Container = new ConcurrentDictionary<TKey, TValue>();
            ConcurrentBag<KeyValuePair<ECompositionRecordKind, KeyValuePair<TKey, TValue>>> m_History = new ConcurrentBag<KeyValuePair<ECompositionRecordKind, KeyValuePair<TKey, TValue>>>();

            public TValue GetOrAdd(TKey i_Key, Func<TKey, TValue> i_ValueFactory)
            {
                // The Added item is logged only inside the value factory, so a GetOrAdd that finds
                // an existing key leaves no history.
                return m_Container.GetOrAdd(i_Key, x => {
                    var result = i_ValueFactory(x);
                    m_History.Add(new KeyValuePair<ECompositionRecordKind, KeyValuePair<TKey, TValue>>(ECompositionRecordKind.Added, new KeyValuePair<TKey, TValue>(x, result)));
                    return result;
                }
                );
            }

            public TValue AddOrUpdate(TKey i_Key, Func<TKey, TValue> i_AddValueFactory, Func<TKey, TValue, TValue> i_UpdateValueFactory)
            {
                return m_Container.AddOrUpdate(i_Key,
                    (x) =>
                    {
                        var result = i_AddValueFactory(x);
                        m_History.Add(new KeyValuePair<ECompositionRecordKind, KeyValuePair<TKey, TValue>>(ECompositionRecordKind.Added, new KeyValuePair<TKey, TValue>(x, result)));
                        return result;
                    },
                    (x, xValue) =>
                    {
                        var result = i_UpdateValueFactory(x, xValue);
                        // Only a changed value is logged as Updated. TargetInfo does not override
                        // Equals, so this compares references. An update factory that bumps
                        // SessionNumberOfLastUpdate on the same instance logs nothing, while one
                        // returning a new TargetInfo logs an Updated item.
                        if (!result.Equals(xValue))
                        {
                            m_History.Add(new KeyValuePair<ECompositionRecordKind, KeyValuePair<TKey, TValue>>(ECompositionRecordKind.Updated, new KeyValuePair<TKey, TValue>(x, result)));
                        }
                        return result;
                    }
                );
            }

            /// <summary>
            /// Removes all entries matching the specified predicate
            /// </summary>
            /// <param name="i_CheckRemove">predicate function to determine if item should be removed</param>
            /// <returns>count of removed items</returns>
            public int RemoveIfValue(Func<TValue, bool> i_CheckRemove)
            {
                // Matching keys are gathered first and removed in a second pass, rather than
                // removing while enumerating the dictionary.
                var keysToRemove = new LinkedList<TKey>();          
                
                foreach(var pair in m_Container)
                {
                    if (i_CheckRemove(pair.Value))
                    {
                        keysToRemove.AddLast(pair.Key);
                    }
                }

                var removedCount = 0;
                foreach(var key in keysToRemove)
                {
                    // A key already removed by another caller between the two passes is skipped,
                    // so it is neither counted nor logged.
                    if(m_Container.TryRemove(key, out var value))
                    {
                        removedCount++;
                        m_History.Add(new KeyValuePair<ECompositionRecordKind, KeyValuePair<TKey, TValue>>(ECompositionRecordKind.Removed, new KeyValuePair<TKey, TValue>(key, value)));
                    }
                }

                return removedCount;
            }

            /// <summary>
            /// provides current history for flushing and kills current history processing collection to accumulate a new history
            /// </summary>
            /// <returns>current history by value</returns>
            public ConcurrentBag<KeyValuePair<ECompositionRecordKind, KeyValuePair<TKey, TValue>>> FlushHistory()
            {
                // Interlocked.Exchange swaps in an empty bag atomically, and later items
                // accumulate in the new bag.
                return Interlocked.Exchange(ref m_History, new ConcurrentBag<KeyValuePair<ECompositionRecordKind, KeyValuePair<TKey, TValue>>>());
            }
        }
    }
}
