/*
 * Base for collections that depend on other collections: it watches the state of each dependency,
 * and a dependency entering Fault or Deactivated moves this collection into Fault. A parent
 * collection is also a dependency, and its RecordsDeleted event is routed to the subclass's
 * OnParentRecordsDeleted. Subclasses supply the BeginUpdate, UpdatePartial and EndUpdate cycle and
 * record deletion. EnsureDependenciesBeforeBeginUpdate offers a check before an update, and
 * EmitRecordsDeleted notifies this collection's own handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Vbm.Models;
using Cyleno.StructuredLogging;

namespace MelneRio.Collector.Vbm.CollectorModels
{
    public abstract class VbmCollectionBase : CollectionBase, IVbmCollection
    {
        private readonly List<IVbmCollection> _dependencies = new();
        private IVbmCollection _parent;
        public event RecordsDeletedDelegate RecordsDeleted;
        
        public abstract Task<bool> BeginUpdate(int apiVersion, CancellationToken cancel);
        public abstract Task UpdatePartial(IReadOnlyCollection<Record> records, CancellationToken cancel);
        public abstract Task EndUpdate(CancellationToken cancel);
        public abstract Task DeleteAllRecords(Guid parentKeyUid, CancellationToken cancel);
        public abstract Task DeleteOutdatedRecords(CancellationToken cancel);
        public abstract Task DeleteOutdatedRecords(Guid parentKeyUid, CancellationToken cancel);
        protected abstract Task OnParentRecordsDeleted(IVbmCollection collection, IReadOnlyList<DbRecord> records);
        
        public CollectorConfig Config { get; }
        
        protected VbmCollectionBase(
            Guid id,
            string name,
            Guid collectionClassType,
            CollectorConfig config)
            : base(id, name, collectionClassType)
        {
            Config = config ?? throw new ArgumentNullException(nameof(config));
        }

        /// <summary>
        /// The collection must not be null; nothing checks for duplicates, so adding the same
        /// collection twice subscribes twice and lists it twice.
        /// </summary>
        public void AddDependency(IVbmCollection collection)
        {
            ThrowIfDisposed();

            collection.StateChanged += OnDependencyStateChanged;
            _dependencies.Add(collection);
        }

        /// <summary>
        /// Replacing a parent moves the RecordsDeleted subscription from the old parent to the new
        /// one; collection must not be null, since it is subscribed to at once.
        /// </summary>
        public void SetParentCollection(IVbmCollection collection)
        {
            ThrowIfDisposed();

            if (_parent != null)
            {
                _parent.RecordsDeleted -= OnParentRecordsDeleted;
            }
            
            _parent = collection;
            _parent.RecordsDeleted += OnParentRecordsDeleted;
            
            // Synchronize collection state
            AddDependency(_parent);
        }

        protected bool EnsureDependenciesBeforeBeginUpdate()
        {
            // Any dependency that is not Ready blocks the update, and only the first one found is
            // logged; with no dependencies the result is true.
            var failedDependency = _dependencies.FirstOrDefault(d => d.State != ECollectionState.Ready);
            if (failedDependency != null)
            {
                Log.Warning("Skip collection update due to failed dependency {Name} (id: {Id})",
                    failedDependency.Name, failedDependency.Id);
            }
            return failedDependency == null;
        }

        /// <summary>
        /// The move to Fault is skipped while this collection is Deactivated, so a deactivated
        /// child is not pulled into Fault; a dependency moving to any other state, including back
        /// to Ready, changes nothing here.
        /// </summary>
        protected void OnDependencyStateChanged(Guid id, ECollectionState state, IStateDescription description)
        {
            ThrowIfDisposed();

            using var logOp = Log.Operation($"Name:'{Name}' Id:'{Id}'");

            // Move to 'Fault' state and notify about that
            if (State != ECollectionState.Deactivated &&
                (state == ECollectionState.Fault || state == ECollectionState.Deactivated))
            {
                SetState(ECollectionState.Fault, $"Parent collection {id} is in fault state");
            }
        }

        /// <summary>
        /// Handlers are awaited one after another in subscription order, and an exception from one
        /// handler is logged without stopping the rest; an empty list or no subscribers returns at
        /// once.
        /// </summary>
        protected async Task EmitRecordsDeleted(IReadOnlyList<DbRecord> records)
        {
            if (records.Count == 0)
            {
                return;
            }

            var recordsDeletedEvent = RecordsDeleted;
            if (recordsDeletedEvent == null)
            {
                return;
            }

            foreach (var handler in recordsDeletedEvent.GetInvocationList().Cast<RecordsDeletedDelegate>())
            {
                try
                {
                    await handler(this, records);
                }
                catch (Exception ex)
                {
                    Log.FunctionError(ex);
                }
            }
        }

        /// <summary>
        /// Unsubscribes from every dependency and from the parent before the base disposal, so none
        /// of them calls back into this collection afterwards.
        /// </summary>
        public override void Dispose()
        {
            foreach (var collection in _dependencies)
            {
                collection.StateChanged -= OnDependencyStateChanged;
            }

            _dependencies.Clear();

            if (_parent != null)
            {
                _parent.RecordsDeleted -= OnParentRecordsDeleted;
            }

            _parent = null;

            base.Dispose();
        }
    }
}
