using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using MelneRio.Collector.Common;
using MelneRio.Collector.Foundation.Facade;
using MelneRio.Collector.Foundation.Facade.Items;
using MelneRio.Enums;
using MelneRio.Net;

namespace MelneRio.Collector.Flesh
{
    /// <summary>
    /// The collector's resources by name (or uid), as a resource file (ResourceFile) describes them: Load replaces
    /// them, Merge adds a file's resources (and replaces those of the same name with ReplaceExisting), Save writes
    /// them. The classes among them are the collector's class pool. Its property "Configuration" names what it holds:
    /// "empty" while it holds nothing, else the configuration of the file loaded (unless a host sets it).
    /// </summary>
    public class ResourcePool : Right, IResourcePool, IProperties
    {
        private static readonly XmlSerializer _Serializer = new(typeof(ResourceFile));

        private readonly ClassPool _Classes;
        private readonly List<PoolResource> _Resources = new();
        private readonly Dictionary<string, object> _Properties = new(StringComparer.InvariantCultureIgnoreCase);
        private string _Configuration;

        public ResourcePool(ClassPool classes)
        {
            _Classes = classes;
        }

        public event ResourceAddedDelegate ResourceAdded;
        public event ResourceRemovedDelegate ResourceRemoved;

        /// <summary>
        /// A resource element (uid, name, body) or a body alone, under a new uid; a resource of the same name is
        /// replaced.
        /// </summary>
        public IResource Add(string id, object value)
        {
            var element = value as ResourceElement ?? new ResourceElement { Uid = Guid.NewGuid(), Name = id, Body = value };
            var resource = new PoolResource(element.Uid, id, element.Body);
            lock (_Resources)
            {
                _Resources.RemoveAll(stored => stored.Name == id);
                _Resources.Add(resource);
            }
            if (resource.Resource is ClassResource @class)
                _Classes.AddItem(ToClass(resource.Uid, @class), true);
            ResourceAdded?.Invoke(id);
            return resource;
        }

        public void Remove(string id)
        {
            var resource = (PoolResource)At(id);
            lock (_Resources)
                _Resources.Remove(resource);
            if (resource.Resource is ClassResource)
                _Classes.RemoveItem(resource.Uid);
            ResourceRemoved?.Invoke(resource.Name);
        }

        /// <summary>
        /// By name, else by uid.
        /// </summary>
        public IResource At(string id)
        {
            lock (_Resources)
                return _Resources.FirstOrDefault(resource => resource.Name == id) ??
                       (Guid.TryParse(id, out var uid) ? _Resources.FirstOrDefault(resource => resource.Uid == uid) : null) ??
                       throw new HResultException($"Resource[{id}] not found", ErrorCode.NotFound);
        }

        /// <summary>
        /// The resource of that name or uid, which must be of body T.
        /// </summary>
        internal PoolResource Find<T>(string reference) =>
            At(reference) as PoolResource is { Resource: T } resource
                ? resource
                : throw new HResultException($"Resource[{reference}] is no {typeof(T).Name}", ErrorCode.NotFound);

        public void Load(string path)
        {
            var file = Read(path);
            foreach (var resource in _Resources.ToList())
                Remove(resource.Name);
            foreach (var element in file.Resources)
                Add(element.Name, element);
            _Configuration = file.Configuration;
        }

        public void Merge(string path, EMergeMode mode)
        {
            foreach (var element in Read(path).Resources)
            {
                bool exists;
                lock (_Resources)
                    exists = _Resources.Any(resource => resource.Name == element.Name);
                if (!exists || mode == EMergeMode.ReplaceExisting)
                    Add(element.Name, element);
            }
        }

        public void Save(string path)
        {
            var file = new ResourceFile { Configuration = this["Configuration"] as string };
            lock (_Resources)
                file.Resources.AddRange(_Resources.Select(resource => new ResourceElement { Uid = resource.Uid, Name = resource.Name, Body = resource.Resource }));
            using var stream = File.Create(path);
            _Serializer.Serialize(stream, file);
        }

        public IEnumerator GetEnumerator()
        {
            lock (_Resources)
                return _Resources.ToList().GetEnumerator();
        }

        #region IProperties

        public object this[string name]
        {
            get
            {
                lock (_Properties)
                {
                    if (_Properties.TryGetValue(name, out var value))
                        return value;
                }
                if (!StringComparer.InvariantCultureIgnoreCase.Equals(name, "Configuration"))
                    return null;
                lock (_Resources)
                    return _Resources.Count == 0 ? "empty" : _Configuration ?? "default";
            }
            set { lock (_Properties) _Properties[name] = value; }
        }

        IEnumerator IProperties.GetEnumerator()
        {
            lock (_Properties)
                return new Dictionary<string, object>(_Properties) { ["Configuration"] = this["Configuration"] }.GetEnumerator();
        }

        #endregion

        private static ResourceFile Read(string path)
        {
            using var stream = File.OpenRead(path);
            return (ResourceFile)_Serializer.Deserialize(stream);
        }

        private static ClassItem ToClass(Guid uid, ClassResource resource)
        {
            var @class = new ClassItem { Id = uid, Name = resource.Name, Version = resource.Version, Scope = "Common", isSingleton = resource.Singleton };
            foreach (var member in resource.Members)
                @class.AddItem(new ClassMemberItem { Name = member.Name, Type = member.Type, isKey = member.Key });
            return @class;
        }

        /// <summary>
        /// A resource of the pool; a deployment target deploys it by its name.
        /// </summary>
        internal class PoolResource : IResource
        {
            public PoolResource(Guid uid, string name, object body)
            {
                (Uid, Name, this.Resource) = (uid, name, body);
            }

            public Guid Uid { get; }

            public string Name { get; }

            public object Resource { get; }

            public object Deploy(IDeploymentTarget target, IDeploymentData data) => target.Deploy(Name, data);
        }
    }
}
