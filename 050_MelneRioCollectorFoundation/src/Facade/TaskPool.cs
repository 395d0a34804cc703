/*
 * Keeps ITask items keyed by Id and adds task signalling and deployment on top of the shared pool.
 * AddItem and RemoveItem call the base pool first, which raises ItemAdded or ItemRemoved. They
 * then raise TaskAdded or TaskRemoved with only the task id, and send any handler exception to
 * Policy instead of the caller. Every Deploy overload funnels into the public Deploy, which asks
 * Policy to build the task and stores it over any entry with the same Id.
 */
using MelneRio.Collector.Foundation.Facade.Items;
using MelneRio.Enums;
using MelneRio.Net;
using System.Collections;
using System.Runtime.InteropServices;

namespace MelneRio.Collector.Foundation.Facade
{
    /// <summary>
    /// Represents a thread-safe collection of item pool that implement
    /// the ITask interface. It also implements <seealso cref="ITaskPool"/> interface.
    /// </summary>
    [ComSourceInterfaces(typeof(ITaskPoolEvents))]
    public class TaskPool : ItemPool<Guid, ITask>, ITaskPool
    {
        public Guid Uid { get; init; } = Guid.Parse("{7C5B8A2B-7512-4598-9B2C-1C56B4E8EA3D}");

        public string Name { get; set; } = "TaskPool";

        public ITaskPoolPolicy? Policy { get; init; }

        protected override Guid ItemToKey(ITask item) => item.Id;

        /// <summary>
        /// Private backing events: the public TaskAdded and TaskRemoved accessors forward
        /// subscriptions here, so only this class raises them.
        /// </summary>
        private event TaskAddedDelegate? OnTaskAdded;

        private event TaskRemovedDelegate? OnTaskRemoved;

        public override bool AddItem(ITask item, bool allowUpdate = false)
        {
            var added = base.AddItem(item, allowUpdate);
            try
            {
                if (added)
                {
                    // This is raised only when the base pool reports a new key; an update through
                    // allowUpdate returns false and raises nothing.
                    OnTaskAdded?.Invoke(item.Id);
                }
            }
            catch (Exception e)
            {
                // Without a Policy, the handler's exception is dropped and the method still
                // returns added.
                Policy?.AddedSignalFailure(item.Id, e);
            }

            return added;
        }

        public override bool RemoveItem(Guid key)
        {
            var removed = base.RemoveItem(key);
            try
            {
                if (removed)
                {
                    OnTaskRemoved?.Invoke(key);
                }
            }
            catch (Exception e)
            {
                Policy?.RemovedSignalFailure(key, e);
            }

            return removed;
        }

        public ITask Deploy(string resource,
            Guid host,
            Guid user,
            object? group,
            ETaskFeature feature,
            IDeploymentData? data)
        {
            // Both a missing Policy and a null task from the Policy end in NotSupportedException.
            var task = Policy?.DeployTask(resource, host, user, group, feature, data)
                       ?? throw new NotSupportedException();

            // Passing allowUpdate as true lets a task with an existing Id replace the stored one;
            // in that case no added events fire.
            AddItem(task, true);
            return task;
        }

        EDeploymentTarget IDeploymentTarget.TargetType => EDeploymentTarget.Task;

        /// <summary>
        /// A non-string resource becomes null here; host and user are Guid.Empty and feature is the
        /// enum default.
        /// </summary>
        object IDeploymentTarget.Deploy(object? resource, IDeploymentData? data) =>
            Deploy((resource as string)!, Guid.Empty, Guid.Empty, null, default, data);

        ITask ITaskPool.Deploy(string resource, Guid host, Guid user, ETaskFeature feature) =>
            Deploy(resource, host, user, null, feature, null);

        ITask ITaskPool.Deploy(string resource, Guid host, Guid user, object? group, ETaskFeature feature) =>
            Deploy(resource, host, user, group, feature, null);

        ITask ITaskPool.Deploy(IDeploymentData? data) =>
            Deploy(null!, Guid.Empty, Guid.Empty, null, default, data);

        ITask ITaskPool.Deploy(string? resource, Guid host, Guid user, ETaskFeature feature, IDeploymentData? data) =>
            Deploy(resource!, host, user, null, feature, data);

        bool ITaskPool.Contains(Guid id) => TryGetItem(id, out _);

        ITask ITaskPool.At(Guid id)
        {
            return TryGetItem(id, out var item) ?
                item :
                Policy?.AtFailure(id) ?? throw new HResultException($"Task[{id}] not found", ErrorCode.NotFound);
        }

        void ITaskPool.Remove(Guid id)
        {
            if (!RemoveItem(id))
            {
                // Removing an unknown id does not throw; only the Policy, if any, is told.
                Policy?.RemoveFailure(id);
            }
        }

        public event TaskAddedDelegate TaskAdded
        {
            add => OnTaskAdded += value;
            remove => OnTaskAdded -= value;
        }

        public event TaskRemovedDelegate TaskRemoved
        {
            add => OnTaskRemoved += value;
            remove => OnTaskRemoved -= value;
        }

        IEnumerator ITaskPool.GetEnumerator() => GetEnumerator();
    }
}
