/*
 * Keeps one persistent record per activity guid, holding the start executor guid, a serialized
 * snapshot of the task shared store and a completed flag. Both save methods create the record on
 * first use and otherwise update only the fields they own.
 */
using System;
using Cyleno.Deployment.Abstract;
using MelneRio.Agent.Deployment.Management.Serialization;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Deployment.Management.Repositories
{
    internal class TaskRepository : ITaskRepository
    {
        private readonly IDeploymentTaskStore _store;
        private readonly ISerializerProvider _serializerProvider;

        public TaskRepository(IDeploymentTaskStore store, ISerializerProvider serializerProvider)
        {
            _store = store;
            _serializerProvider = serializerProvider;
        }

        public Guid? GetStartExecutorGuid(Guid activityGuid)
        {
            // Null when no record exists for the activity.
            return _store.Find(activityGuid)?.StartExecutorGuid;
        }
        
        public void SaveStartExecutorGuid(Guid activityGuid, Guid executorGuid, ITaskSharedStore store)
        {
            var model = _store.Find(activityGuid) ?? new DeploymentTaskStoreItemModel
            {
                ActivityGuid = activityGuid,
            };
            model.StartExecutorGuid = executorGuid;
            model.Serializer = _serializerProvider.Current.Type;
            // The shared store is snapshotted together with the executor guid. The serializer type
            // is saved so GetStoreSnapshot decodes with the matching serializer.
            model.SerializedTaskSharedStore = _serializerProvider.Current.Serialize(store);
            _store.Save(model);
        }

        public ITaskSharedStore GetStoreSnapshot(Guid activityGuid)
        {
            var model = _store.Find(activityGuid);
            // A record created only by SaveTaskCompleted has no snapshot yet, so it also yields
            // null.
            if (model == null || model.SerializedTaskSharedStore == null)
            {
                return null;
            }

            return _serializerProvider.Get(model.Serializer).DeserializeStore(model.SerializedTaskSharedStore);
        }

        public void RemoveAll(Guid activityGuid)
        {
            _store.Remove(activityGuid);
        }
        
        public bool GetTaskCompleted(Guid activityGuid)
        {
            // False when no record exists.
            return _store.Find(activityGuid)?.CompletedTask ?? false;
        }

        public void SaveTaskCompleted(Guid activityGuid, bool taskCompleted)
        {
            var model = _store.Find(activityGuid) ?? new DeploymentTaskStoreItemModel
                        {
                            ActivityGuid = activityGuid
                        };

            // Only the flag is written; an existing executor guid and snapshot are kept.
            model.CompletedTask = taskCompleted;
            _store.Save(model);
        }
    }
}
