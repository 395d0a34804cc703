/*
 * Keeps a task's collections in a pool keyed by collection Id and drives them as a unit: Run
 * starts each one, Stop waits on every stop task, and Deploy builds a collection through OnDeploy
 * and adds it. State lives in one state description, and changes, additions and removals are
 * announced through events whose handler exceptions go to the matching failure hook instead of the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using MelneRio.Collector.Interfaces.Tasks;
using MelneRio.Enums;
using MelneRio.Net;
using MelneRio.Tasks;

namespace MelneRio.Collector.Foundation.Facade.Items
{
    [ComSourceInterfaces(typeof(ITaskEvents))]
    public class TaskItem : ItemPool<Guid, ICollection>, ITask
    {
        public Guid Id { get; init; } = Guid.NewGuid();

        public Guid Uid { get; init; } = Guid.NewGuid();

        /// <summary>
        /// Pool entries are keyed by each collection's own Id.
        /// </summary>
        protected override Guid ItemToKey(ICollection item) => item.Id;

        #region Event forwarding and handling

        protected event TaskStateDelegate OnStateChanged;

        protected event CollectionAddedDelegate OnCollectionAdded;

        protected event CollectionRemovedDelegate OnCollectionRemoved;

        /// <summary>
        /// By default a run is allowed only from Assigned or Stopped; the service controller
        /// argument is unused here and is available to overrides.
        /// </summary>
        protected virtual bool IsRunAllowed(object serviceController) =>
            State == ETaskState.Assigned || State == ETaskState.Stopped;

        protected virtual ICollection OnDeploy(object resource, IDeploymentData data) => throw new NotSupportedException();

        protected virtual void OnStateChangedFailure(Exception exception) { }

        protected virtual void OnCollectionAddedFailure(Guid collectionId, Exception exception) { }

        protected virtual void OnCollectionRemovedFailure(Guid collectionId, Exception exception) { }

        protected virtual void OnUserSwitched() { }

        #endregion

        /// <summary>
        /// The event fires only when the base pool reports an addition, carrying the task Id and
        /// collection Id; a failing handler goes to OnCollectionAddedFailure and the result is
        /// returned unchanged.
        /// </summary>
        public override bool AddItem(ICollection item, bool allowUpdate = false)
        {
            var added = base.AddItem(item, allowUpdate);
            try
            {
                if (added)
                    OnCollectionAdded?.Invoke(Id, item.Id);
            }
            catch (Exception e)
            {
                OnCollectionAddedFailure(item.Id, e);
            }

            return added;
        }

        public override bool RemoveItem(Guid key)
        {
            var removed = base.RemoveItem(key);
            try
            {
                if (removed)
                    OnCollectionRemoved?.Invoke(Id, key);
            }
            catch (Exception e)
            {
                OnCollectionRemovedFailure(key, e);
            }

            return removed;
        }

        public void SetState(ETaskState newState, string description)
        {
            // When the description's SetState returns false, nothing is announced.
            if (!_stateDescription.SetState(newState, description))
                return;

            try
            {
                // Handlers get the result of Clone rather than the live description field.
                var clone = _stateDescription.Clone();
                OnStateChanged?.Invoke(Id, clone.State, clone);
            }
            catch (Exception e)
            {
                OnStateChangedFailure(e);
            }
        }

        private readonly StateDescription<ETaskState> _stateDescription = new();

        #region Interface implementations

        public ETaskState State => _stateDescription.State;

        public string   Name { get; set; }
        public Guid     Host { get; set; }
        public Guid     User { get; set; }

        public object Deploy(object resource, IDeploymentData data)
        {
            // The resource is passed on as given. A null result throws, and adding with update
            // allowed replaces a collection already held under the same Id.
            var collection = OnDeploy(resource, data) ?? throw new NotSupportedException();
            AddItem(collection, true);
            return collection;
        }

        ICollection ITask.Deploy(string resource) => Deploy(resource, null) as ICollection;

        /// <summary>
        /// Returns the previous user in every case; only a real change updates User, notifies each
        /// pooled CollectionItem (other items are skipped) and then calls OnUserSwitched.
        /// </summary>
        public virtual Guid SwitchUser(Guid user)
        {
            var prev = User;
            if (prev != user)
            {
                User = user;
                foreach (var item in this)
                {
                    if (item is CollectionItem collection)
                        collection.OnTaskSwitchUser();
                }
                OnUserSwitched();
            }

            return prev;
        }

        public virtual void Remove(Guid id)
        {
            RemoveItem(id);
        }

        /// <summary>
        /// Calling Run while Running is a no-op; from a state that IsRunAllowed rejects, it throws
        /// ErrorInvalidOperation before any collection is touched.
        /// </summary>
        public virtual void Run(object serviceController)
        {
            if (State == ETaskState.Running)
                return;

            if (!IsRunAllowed(serviceController))
                throw new HResultException($"Task [{Id}] cannot be run in state {State}", ErrorCode.ErrorInvalidOperation);
            try
            {
                // Collections are started in pool order; if one throws, those already started are
                // not stopped here.
                foreach (var item in this)
                    item.Run();
                SetState(ETaskState.Running, "Task was successfully run");
            }
            catch (NotSupportedException)
            {
                throw;
            }
            catch (Exception e)
            {
                SetState(ETaskState.Error, "Unable to run task: " + e.Message);
                throw;
            }
        }

        public virtual void Stop()
        {
            // Stopping twice is a no-op; the prior state is kept so an unsupported stop can
            // restore it.
            if (State == ETaskState.Stopped || State == ETaskState.Stopping)
                return;

            var prevState = State;

            try
            {
                SetState(ETaskState.Stopping, "Task stopping initiated");
                // ToArray materialises the Select so every collection's Stop is called before
                // waiting on all of them together.
                Task.WaitAll(this.Select(item => item.Stop()).ToArray());
                SetState(ETaskState.Stopped, "Task was successfully stopped");
            }
            catch (NotSupportedException)
            {
                // Reverting to prevState undoes the Stopping state set above instead of leaving
                // the task in Error.
                SetState(prevState, "Task stop operation is not supported");
                throw;
            }
            catch (Exception e)
            {
                SetState(ETaskState.Error, "Unable to stop task: " + e.Message);
                throw;
            }
        }

        #endregion

        #region Interface ITarget

        EDeploymentTarget IDeploymentTarget.TargetType => EDeploymentTarget.Task;

        #endregion

        #region Interface ITask

        /// <summary>
        /// Public add and remove go straight to the protected events that AddItem, RemoveItem and
        /// SetState raise.
        /// </summary>
        public event TaskStateDelegate StateChanged
        {
            add => OnStateChanged += value;
            remove => OnStateChanged -= value;
        }

        public event CollectionAddedDelegate CollectionAdded
        {
            add => OnCollectionAdded += value;
            remove => OnCollectionAdded -= value;
        }

        public event CollectionRemovedDelegate CollectionRemoved
        {
            add => OnCollectionRemoved += value;
            remove => OnCollectionRemoved -= value;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        System.Collections.IEnumerator ITask.GetEnumerator() => GetEnumerator();

        #endregion

    }
}
