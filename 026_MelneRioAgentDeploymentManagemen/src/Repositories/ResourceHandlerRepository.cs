/*
 * Stores resource handler items per resource type and key, serializing each item's resource,
 * parameters and release policies into byte payloads. Every method body runs under a lock on the
 * store object, so calls that lock that same object run one at a time. Items read back are
 * converted with the serializer each record names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyleno.Deployment.Abstract;
using MelneRio.Agent.Deployment.Management.Serialization;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Deployment.Management.Repositories
{
    internal class ResourceHandlerRepository : IResourceHandlerRepository
    {
        private readonly IDeploymentResourceHandlersStore _store;
        private readonly ISerializerProvider _serializerProvider;
        
        public ResourceHandlerRepository(IDeploymentResourceHandlersStore store, ISerializerProvider serializerProvider)
        {
            _store = store;
            _serializerProvider = serializerProvider;
        }
        
        public IList<ResourceHandlerRepositoryItem> GetAll(Type type)
        {
            var resourceType = GetResourceType(type);
            lock (_store)
            {
                // ToList runs inside the lock, so every record is read and deserialized before the
                // lock is released.
                return _store.GetItems(resourceType)
                    .Select(Convert)
                    .ToList();
            }
        }
        
        public void Save(Type type, ResourceHandlerRepositoryItem item)
        {
            var resourceType = GetResourceType(type);
            lock (_store)
            {
                // Save is an upsert on type and key: an existing record is reused, otherwise a new
                // one is created with them.
                var model = _store.FindItem(resourceType, item.Key) ?? new DeploymentResourceHandlerItemModel
                {
                    Key = item.Key,
                    Type = resourceType,
                };
                // Every save re-encodes all three payloads with the current serializer and records
                // its type. A record written earlier with another serializer is therefore
                // rewritten consistently.
                var serializer = _serializerProvider.Current;
                model.SerializerType = serializer.Type;
                model.Counter = item.Counter;
                model.TaskState = item.TaskState;
                model.SerializedResource = serializer.Serialize(item.Resource);
                model.SerializedResourceParameters = serializer.Serialize(item.ResourceParameters);
                model.SerializedReleasePolicies = serializer.Serialize(item.ReleasePolicies);
                _store.Save(model);
            }
        }
        
        public void Remove(Type type, string key)
        {
            lock (_store)
            {
                var resourceType = GetResourceType(type);
                _store.RemoveItem(resourceType, key);
            }
        }

        private string GetResourceType(Type type)
        {
            // The type's ToString form is the stored key, for example
            // "System.Collections.Generic.List`1[System.Int32]" for List<int>. Renaming or moving
            // a type leaves older records under the previous name.
            return type.ToString();
        }

        #region Convertion
        
        private ResourceHandlerRepositoryItem Convert(DeploymentResourceHandlerItemModel model)
        {
            var serializer = _serializerProvider.Get(model.SerializerType);

            // All of these fields must be deserialized using the serializer that they were serialized with.
            var resParameters = serializer.DeserializeSharedResourceParameters(model.SerializedResourceParameters);
            var resource = serializer.DeserializeSharedResource(model.SerializedResource);
            var releasePolicies = serializer.DeserializeReleasePolicies(model.SerializedReleasePolicies);
            return new ResourceHandlerRepositoryItem(model.Key, model.Counter, resParameters, resource, model.TaskState, releasePolicies);
        }
        
        #endregion
    }
}
