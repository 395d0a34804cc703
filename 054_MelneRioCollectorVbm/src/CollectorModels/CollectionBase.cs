/*
 * Base class for a collection that reports its lifecycle and pushes record changes to subscribed
 * compositions. Run and Stop switch a running flag atomically and report Idle or Stopped through
 * SetState. SetState logs, calls the subclass hook, stores the new state and raises StateChanged
 * on the thread pool. CreateComposition registers compositions, which stay in a concurrent
 * dictionary until they close, and SendChanges forwards changed records to each of them. After
 * Dispose, members that call ThrowIfDisposed throw ObjectDisposedException. Record events and
 * several ICollection members are not supported.
 */
using MelneRio.Collector.Vbm.Models;
using MelneRio.Collector.Vbm.Util;

namespace MelneRio.Collector.Vbm.CollectorModels
{
    [System.Runtime.InteropServices.ComSourceInterfaces(typeof(ICollectionEvents))]
    public abstract class CollectionBase : ICollection, IDeploymentTarget, IDisposable
    {
        /// <summary>
        /// Marks records that have not changed; SendChanges and LogRecords filter them out by this
        /// value.
        /// </summary>
        protected const ECompositionRecordKind UpToDateRecordKind = (ECompositionRecordKind)(-1);

        /// <summary>
        /// The flags are ints holding 0 or 1 so that Interlocked can test and switch them in one
        /// atomic step.
        /// </summary>
        private int _running;
        /// <summary>
        /// Run resets this to 0 and the first SendChanges afterwards sets it to 1.
        /// </summary>
        private int _collectedAfterStart;
        /// <summary>
        /// Set once by Dispose and checked by ThrowIfDisposed.
        /// </summary>
        private int _disposed;
        /// <summary>
        /// Keyed by composition Id; an entry is removed when its composition raises Closed.
        /// </summary>
        private readonly System.Collections.Concurrent.ConcurrentDictionary<Guid, Composition> _compositions = new();
        #region Protected

        protected abstract Serilog.ILogger Log { get; }

        /// <summary>
        /// SetState calls this after logging but before State and StateDesc change, so an override
        /// still sees the previous values there.
        /// </summary>
        protected abstract void OnStateChangedInternal(ECollectionState state, string description);
        
        #endregion

        #region Public

        public ECollectionState State { get; private set; } = ECollectionState.Pending;
        public bool Running => _running == 1;

        public bool CollectedAfterStart => _collectedAfterStart == 1;

        public string StateDesc { get; private set; }

        #endregion
        #region ICollection

        protected CollectionBase(System.Guid id, string name, System.Guid collectionClassType)
        {
            Id = id;
            Name = name;
            Class = collectionClassType;
        }

        public System.Guid Id { get; }

        public string Name { get; }

        public System.Guid Class { get; }

        IKeys ICollection.Keys => throw new NotSupportedException();
        /// <summary>
        /// Subscriptions to this and the other record events are discarded; no handler is ever
        /// stored or called.
        /// </summary>
        event RecordAddedDelegate ICollection.RecordAdded
        {
            add { }
            remove { }
        }
        event RecordUpdatedDelegate ICollection.RecordUpdated
        {
            add { }
            remove { }
        }
        event RecordRemovedDelegate ICollection.RecordRemoved
        {
            add { }
            remove { }
        }
        public event StateChangedDelegate StateChanged;
        public event CollectingStartedDelegate CollectingStarted;
        public event CollectingCompletedDelegate CollectingCompleted;
        event MigratedDelegate ICollection.Migrated
        {
            add { }
            remove { }
        }

        System.Collections.IEnumerator ICollection.GetEnumerator()
        {
            throw new NotSupportedException();
        }
        IMethods ICollection.GetMethods(IKey key)
        {
            throw new NotSupportedException();
        }
        IFieldMethod ICollection.GetStaticMethod(string method)
        {
            throw new NotSupportedException();
        }
        void ICollection.Migrate(string resource)
        {
            throw new NotSupportedException();
        }

        public void Reset(ECollectionResetOptions options)
        {
            throw new NotSupportedException();
        }
        
        public void Run()
        {
            try
            {
                ThrowIfDisposed();
                Log.FunctionInfo("");
                // Only the call that moves the flag from 0 to 1 resets the collected flag and
                // reports Idle; Run on an already running collection only logs.
                if (Interlocked.CompareExchange(ref _running, 1, 0) == 0)
                {
                    _collectedAfterStart = 0;
                    // Set the state to 'Idle'
                    SetState(ECollectionState.Idle, string.Empty);
                }
            }
            catch (Exception e)
            {
                // Failures, including ObjectDisposedException, are logged and rethrown to the
                // caller.
                Log.FunctionError(e);
                throw;
            }
        }

        public System.Threading.Tasks.Task Stop()
        {
            try
            {
                ThrowIfDisposed();
                Log.FunctionInfo("");
                // Only the call that moves from running to stopped reports Stopped, so a repeated
                // Stop changes nothing.
                if (Interlocked.CompareExchange(ref _running, 0, 1) == 1)
                {
                    SetState(ECollectionState.Stopped, string.Empty);
                }
            }
            catch (Exception e)
            {
                Log.FunctionError(e);
                throw;
            }
            // All stopping work is done synchronously above, so an already completed task is
            // returned.
            return System.Threading.Tasks.Task.CompletedTask;
        }

        /// <summary>
        /// The size argument is not used. Each composition subscribes to its own Closed event so
        /// that it takes itself out of the dictionary when closed.
        /// </summary>
        IComposition ICollection.CreateComposition(int size)
        {
            try
            {
                ThrowIfDisposed();
                var composition = new Composition(this, Log);
                composition.Closed += OnCompositionClosed;
                _compositions[composition.Id] = composition;
                
                Log.FunctionInfo($"CompositionId: '{composition.Id}'");
                return composition;
            }
            catch (Exception e)
            {
                Log.FunctionError(e);
                throw;
            }
        }
        #endregion

        #region IDeploymentTarget
        Guid IDeploymentTarget.Uid => Id;
        string IDeploymentTarget.Name => Name;

        EDeploymentTarget IDeploymentTarget.TargetType => EDeploymentTarget.Collection;

        object IDeploymentTarget.Deploy(object resource, IDeploymentData data)
        {
            throw new NotSupportedException();
        }
        #endregion

        #region IDisposable
        public virtual void Dispose()
        {
            // Only the first Dispose goes on; later calls return at once.
            if (Interlocked.CompareExchange(ref _disposed, 1, 0) != 0)
            {
                return;
            }

            if (Running)
            {
                // The running flag is cleared here directly, because Stop checks the flag set
                // above and would throw.
                if (Interlocked.CompareExchange(ref _running, 0, 1) == 1)
                {
                    SetState(ECollectionState.Stopped, string.Empty);
                }
            }

            Log.FunctionInfo("");
            // Closing a composition raises Closed, and that handler removes the entry while this
            // loop is still running; ConcurrentDictionary allows this. Each failure is suppressed
            // so that the remaining compositions are still closed.
            foreach (var value in _compositions.Values)
            {
                Log.SuppressException(() => value.Close());
            }
        }
        /// <summary>
        /// The caller parameter is filled with the calling member's name, which goes into the error
        /// log.
        /// </summary>
        protected void ThrowIfDisposed([System.Runtime.CompilerServices.CallerMemberName] string caller = null)
        {
            if (_disposed == 0)
            {
                return;
            }

            var e = new ObjectDisposedException(GetType().Name);
            Log.FunctionError(e, caller);
            throw e;
        }
        #endregion

        #region Protected
        public void SetState(ECollectionState state, string description)
        {
            // call of SetState with Stopped can happen twice (from Stop and from Dispose)
            if (State == state && string.Equals(StateDesc, description, StringComparison.InvariantCultureIgnoreCase))
            {
                // The state and a description that matches case-insensitively are already set, so
                // nothing changes and no event is raised. A second Stopped with an empty
                // description ends here.
                Log.Information("State: '{state}' {description}", state, description);
                return;
            }

            // Ready logs at Information and Error logs at Error; every other state, such as Idle
            // or Stopped, logs at Warning.
            var level = (state) switch
            {
                ECollectionState.Ready => Serilog.Events.LogEventLevel.Information,
                ECollectionState.Error => Serilog.Events.LogEventLevel.Error,
                _ => Serilog.Events.LogEventLevel.Warning
            };
            Log.Write(level, "State changed: '{state}' {description}", state, description);
            OnStateChangedInternal(state, description);

            State = state;
            StateDesc = description;

            // The delegate is copied into a local before the null check and the call. The handler
            // runs in a Task.Run passed to Forget rather than awaited, so SetState does not wait
            // for subscribers.
            var stateChangedEvent = StateChanged;
            if (stateChangedEvent != null)
            {
                Task.Run(() => stateChangedEvent(Id, state, new StateDescription(description))).Forget(Log);
            }
        }

        /// <summary>
        /// Up-to-date records are dropped and the rest are wrapped. The same list then goes to each
        /// composition in turn, each call awaited before the next. The result is true if at least
        /// one composition had an Updated subscriber. For example, with two compositions of which
        /// only one has a subscriber, the result is true. Even an empty list counts, because a
        /// subscribed composition still receives an empty set.
        /// </summary>
        protected async Task<bool> SendChanges(IReadOnlyList<(DbRecord Model, ECompositionRecordKind State)> records)
        {
            using var logOp = Log.Operation(null, Serilog.Events.LogEventLevel.Debug);
            var compositions = records.Where(p => p.State != UpToDateRecordKind).Select(p => new CompositionRecord(p.State, p.Model.Record)).ToList();
            bool updated = false;
            foreach (var set in _compositions.Values)
            {
                updated |= await set.Send(compositions);
            }

            // Set even when no composition received anything.
            Interlocked.CompareExchange(ref _collectedAfterStart, 1, 0);
            return updated;
        }

        protected void EmitCollectingStarted()
        {
            var startedEvent = CollectingStarted;
            if (startedEvent != null)
            {
                Task.Run(() => startedEvent(Id)).Forget(Log);
            }
        }

        protected void EmitCollectingCompleted()
        {
            var completedEvent = CollectingCompleted;
            if (completedEvent != null)
            {
                Task.Run(() => completedEvent(Id)).Forget(Log);
            }
        }

        protected void LogRecords(IReadOnlyList<(DbRecord Model, ECompositionRecordKind State)> changed)
        {
            // Returns early when Verbose is off, so the records are never serialized to JSON.
            if (!Log.IsEnabled(Serilog.Events.LogEventLevel.Verbose))
            {
                return;
            }

            foreach (var (model, state) in changed.Where(kv => kv.State != UpToDateRecordKind))
            {
                // Each newline of the indented JSON gets a tab after it, so the whole body sits
                // one tab under its state line.
                Log.Verbose("{recordState}:\r\n\t{modelJson}", state.ToString(), model.Record.ToJson(Newtonsoft.Json.Formatting.Indented).Replace("\n", "\n\t"));
            }
        }

        /// <summary>
        /// Unsubscribes first and then drops the composition, so a closed composition is no longer
        /// sent changes.
        /// </summary>
        private void OnCompositionClosed(Composition obj)
        {
            Log.FunctionInfo($"CompositionId: '{obj.Id}'");
            obj.Closed -= OnCompositionClosed;
            _compositions.TryRemove(obj.Id, out _);
        }

        /// <summary>
        /// Wraps the description string passed to StateChanged handlers.
        /// </summary>
        private sealed class StateDescription : IStateDescription
        {
            public string Description { get; }
            public StateDescription(string description)
            {
                Description = description;
            }
        }
        #endregion
    }
}
