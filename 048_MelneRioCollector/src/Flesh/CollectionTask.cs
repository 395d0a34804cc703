using System;
using System.Linq;
using System.Threading.Tasks;
using MelneRio.Collector.Common;
using MelneRio.Collector.EF.Full;
using MelneRio.Collector.Foundation.Facade;
using MelneRio.Collector.Foundation.Facade.Items;
using MelneRio.Collector.Logging;
using MelneRio.Collector.Storage.Database.Corvus.Full.Request.Collection;

namespace MelneRio.Collector.Flesh
{
    /// <summary>
    /// A task of the task pool: a task resource deployed for a host and a user. Each collection resource deployed to it
    /// becomes a WMI collection that reads the host as the user; the task and its collections are stored in the
    /// collector's database, where the collections' records are kept.
    /// </summary>
    public class CollectionTask : TaskItem
    {
        private readonly ResourcePool _Resources;

        public CollectionTask(ResourcePool resources)
        {
            _Resources = resources;
        }

        /// <summary>
        /// The collection resource by name or uid, and its class.
        /// </summary>
        protected override ICollection OnDeploy(object resource, IDeploymentData data)
        {
            var element = _Resources.Find<CollectionResource>((string)resource);
            var collection = (CollectionResource)element.Resource;
            var @class = (ClassItem)Right_.Classes[_Resources.Find<ClassResource>(collection.Class).Uid];

            var id = Guid.NewGuid();
            var row = new Deploy(Id, Host, User, ToEntity(@class), id, element.Name, element.Uid) { Storage = Right_.Main }.Perform();
            return new WMI.Collection(element.Name, @class, collection, Source, row) { Id = id };
        }

        /// <summary>
        /// A data source of a WMI namespace of the task's host, read as the task's user (a collection asks again after
        /// the task switched users).
        /// </summary>
        private WMI.DataSource Source(string @namespace)
        {
            var (host, user) = (Right_.Hosts[Host], Right_.Users[User]);
            return new WMI.DataSource(Host, host.Name, User, user.IsCurrent ? null : (user.Name, user.IsPasswordAvailable ? user.Password : null), @namespace);
        }

        /// <summary>
        /// Stops the task and removes it from the database (the task pool calls it for a task it removes).
        /// </summary>
        public async Task Dismiss()
        {
            await Task.WhenAll(this.Select(collection => collection.Stop()));
            new RemoveTask(Id) { Storage = Right_.Main }.Perform();
        }

        protected override void OnStateChangedFailure(Exception exception) =>
            CollectorLog.Instance.WriteError($"Task '{Name}': a state handler failed: {exception}");

        internal static ClassEntity ToEntity(ClassItem @class) => new()
        {
            Uid = @class.Id,
            Name = @class.Name,
            Version = @class.Version,
            Singleton = @class.isSingleton,
            Members = @class.Select(member => new MemberEntity { Name = member.Name, Key = member.isKey, Type = member.Type, Array = member.IsArray, Source = member.Source }).ToList(),
        };

        private sealed class Right_ : Right
        {
            public static Storage.Storage Main => StorageManager["Main"];
            public static IClassPool Classes => GetClassPool;
            public static IHostPool Hosts => GetHostPool;
            public static IUserPool Users => GetUserPool;
        }
    }

    /// <summary>
    /// The task pool's policy: a task resource is deployed with each of its collections for a host and a user of the
    /// pools; failures that the pool reports are logged.
    /// </summary>
    public class TaskPoolPolicy : Right, ITaskPoolPolicy
    {
        private readonly ResourcePool _Resources;

        public TaskPoolPolicy(ResourcePool resources)
        {
            _Resources = resources;
        }

        public ITask DeployTask(string resource, Guid host, Guid user, object group, ETaskFeature feature, IDeploymentData data)
        {
            var element = _Resources.Find<TaskResource>(resource);
            // Unknown hosts and users are refused here, before anything is stored.
            _ = GetHostPool[host];
            _ = GetUserPool[user];

            var task = new CollectionTask(_Resources) { Name = element.Name, Uid = element.Uid, Host = host, User = user };
            try
            {
                foreach (var collection in ((TaskResource)element.Resource).Collections)
                    ((ITask)task).Deploy(collection.Resource);
            }
            catch
            {
                task.Dismiss().GetAwaiter().GetResult();
                throw;
            }
            task.SetState(ETaskState.Assigned, "Task was deployed");
            return task;
        }

        public ITask AtFailure(Guid taskId) => null;

        public void RemoveFailure(Guid taskId) => CollectorLog.Instance.Write(ELogEntry.Warning, $"Task [{taskId}] to remove is not in the pool");

        public void AddedSignalFailure(Guid taskId, Exception exception) =>
            CollectorLog.Instance.WriteError($"Task [{taskId}] added: a handler failed: {exception}");

        public void RemovedSignalFailure(Guid taskId, Exception exception) =>
            CollectorLog.Instance.WriteError($"Task [{taskId}] removed: a handler failed: {exception}");
    }
}
