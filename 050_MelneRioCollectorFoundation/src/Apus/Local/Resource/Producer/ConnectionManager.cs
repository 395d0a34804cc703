/*
 * Builds Connection.Manager instances under a fixed uid and name, and offers a short fluent path
 * for giving them a registry base. ConnectionManager hands its collector to a nested Resource. The
 * Resource's own Deploy overloads pass an empty parameter map, so the new instance gets no core.
 * Indexing the resource with "Registry" and then with ("Base", text) builds a Registry node and
 * then a RegistryBase node that share one private Core. Deploying from RegistryBase passes
 * DeployInstance a map holding that Core under "Core", the key CreateInstance reads to give each
 * Connection.Manager its ICore. Instance and descriptor creation run as tasks on the collector's
 * scheduler.
 */
namespace MelneRio.Collector.Foundation.Apus.Local.Resource.Producer
{
    using Apus;
    using Apus.Instance;
    using Apus.Resource;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public class ConnectionManager : Individual
    {
        /// <summary>
        /// Fixed identity shared by the producer and its Resource: Resource's Uid and Name return
        /// these values, and CreateInstance passes _Uid on to every Connection.Manager it builds.
        /// </summary>
        private static readonly Guid    _Uid    = new Guid( "D8B6A54C-029F-45B3-A944-E4A263FB8B6D" );
        private static readonly string  _Name   = "Connection.Manager";

        public ConnectionManager(Local.Collector collector)
        : base(collector, _Uid, _Name)
        {
        }

        /// <summary>
        /// Builds the nested Resource around the collector held by the base as Collector_, so its
        /// tasks later run on that collector's scheduler.
        /// </summary>
        protected override Apus.Resource.Resource CreateResource()
        {
            return new Resource(Collector_);
        }

        /// <summary>
        /// Resource side of the producer: plain Deploy calls create instances without a core, while
        /// the "Registry" switch starts the fluent chain that supplies one.
        /// </summary>
        internal class Resource : Local.Resource.Resource
        {
            public Resource(Local.Collector collector)
            :base(collector)
            {
            }

            /// <summary>
            /// The body runs through StartNew on the collector's scheduler, so a token that is
            /// already cancelled leaves the task cancelled without building anything.
            /// </summary>
            protected override Task<Apus.Instance.Instance> CreateInstance
            (
                ulong id, Dictionary<object, object> parameters, System.Threading.CancellationToken cancellation
            )
            {
                return Task.Factory.StartNew<Apus.Instance.Instance>(
                    () =>
                    { 
                        // The core is optional: a missing "Core" key, or a value that is not an
                        // ICore, yields null, as with the empty maps from the public Deploy
                        // overloads; only maps built by Core carry one.
                        var core =
                        parameters.ContainsKey("Core") == true && parameters["Core"] is ICore
                        ? parameters["Core"] as ICore : null;

                        // _Uid is ConnectionManager's private static uid, reachable because
                        // Resource is nested; id comes from the caller and core may be null.
                        return new Connection.Manager(_Collector, _Uid, id, core) as Apus.Instance.Instance;
                    },
                    cancellation,
                    TaskCreationOptions.None,
                    _Collector.Scheduler
                );
            }

            /// <summary>
            /// Every call yields a new Descriptor without reading the parameters, and because
            /// Descriptor.Equals compares only runtime types, any two of them compare equal.
            /// </summary>
            protected override Task<Apus.Descriptor> CreateDescriptor
            (
                Dictionary<object, object> parameters, System.Threading.CancellationToken cancellation
            )
            {
                return Task.Factory.StartNew<Apus.Descriptor>( () => { return new Descriptor(); }, cancellation,
                    TaskCreationOptions.None, _Collector.Scheduler );
            }

            public override Guid Uid
            {
                get { return ConnectionManager._Uid; }
            }

            public override string Name
            {
                get { return ConnectionManager._Name; }
            }

            /// <summary>
            /// Only the exact string "Registry" is accepted, compared ordinally and
            /// case-sensitively; null, other strings and other types throw. Each call returns a new
            /// Registry with its own new Core, so separate chains never share a registry base.
            /// </summary>
            public override Apus.Resource.Resource this[object @switch]
            {
                get
                {
                    return
                    (
                        @switch is string && (string)@switch == "Registry"
                    )
                    ? new fluent.node.Registry(this)
                    : throw new NotSupportedException($"The switch '{@switch}' is not supported.");
                }
            }

            /// <summary>
            /// Name/value pairs are rejected at this level; the "Base" parameter is understood only
            /// by the Registry node.
            /// </summary>
            public override Apus.Resource.Resource this[object parameter, object value]
            {
                get
                {
                    throw new NotSupportedException($"The parameter '{parameter}' with the value '{value}'" +
                        $" is not supported.");
                }
            }

            public override Apus.Resource.Resource this[object parameter, Func<Catalog, IDeployable> resource]
            {
                get
                {
                    throw new NotSupportedException($"References to other resources are not supported.");
                }
            }

            public override Task<Apus.Instance.Instance> Deploy()
            {
                return Deploy(System.Threading.CancellationToken.None);
            }

            public override Task<Apus.Instance.Instance> Deploy(System.Threading.CancellationToken cancellation)
            {
                // With an empty map CreateInstance finds no "Core" key, so instances deployed
                // straight from the resource receive a null core.
                Dictionary<object, object> parameters =
                    new Dictionary<object, object>();

                return DeployInstance<Apus.Instance.Instance>(parameters, cancellation);
            }

            public override Task<T> Deploy<T>()
            {
                return Deploy<T>(System.Threading.CancellationToken.None);
            }

            public override Task<T> Deploy<T>(System.Threading.CancellationToken cancellation)
            {
                Dictionary<object, object> parameters =
                    new Dictionary<object, object>();

                return DeployInstance<T>(parameters, cancellation);
            }

            /// <summary>
            /// Returns this resource when it is a T; otherwise throws InvalidCastException instead
            /// of returning null.
            /// </summary>
            public override T As<T>()
            {
                return this as T ?? throw new InvalidCastException();
            }
    
            /// <summary>
            /// Always passes an empty map, so the descriptor never depends on caller state.
            /// </summary>
            public override Task<Apus.Descriptor> GetDescriptor(System.Threading.CancellationToken cancellation)
            {
                 Dictionary<object, object> parameters =
                    new Dictionary<object, object>();

                 return CreateDescriptor(parameters, cancellation);
            }

            /// <summary>
            /// Per-chain state for the fluent path. It holds the registry base and a parameter map
            /// whose "Core" entry is this object, so each deploy through it hands itself to the new
            /// instance as its ICore.
            /// </summary>
            private class Core : ICore
            {
                private readonly Resource		_Resource;
                private readonly Dictionary<object, object>
                                                _Parameters;
                /// <summary>
                /// Null until SetRegistryBase runs; in the code here only Registry's "Base" step
                /// sets it, and that happens before the chain can deploy.
                /// </summary>
                private string                  _RegistryBase;

                public Core(Resource resource)
                {
                    _Resource = resource;
                    // Built once and reused by every Deploy overload, so all instances deployed
                    // through this Core receive the same object and see any later change to its
                    // registry base.
                    _Parameters =
                    new Dictionary<object, object>()
                    {
                        { "Core", this }
                    };
                }

                public Resource Resource
                {
                    get { return _Resource; }
                }

                public string RegistryBase
                {
                    get { return _RegistryBase; }
                }

                public void SetRegistryBase(string @base)
                {
                    _RegistryBase = @base;
                }

                public Task<Apus.Instance.Instance>
                Deploy()
                {
                    // Unlike Resource.Deploy, this passes the map that holds this Core, which is
                    // how the registry base reaches the instance.
                    return _Resource.DeployInstance<Apus.Instance.Instance>(_Parameters,
                        System.Threading.CancellationToken.None);
                }

                public Task<Apus.Instance.Instance>
                Deploy(System.Threading.CancellationToken cancellation)
                {
                    return _Resource.DeployInstance<Apus.Instance.Instance>(_Parameters,
                        cancellation);
                }

                public Task<T>
                Deploy<T>() where T : Apus.Instance.Instance
                {
                    return _Resource.DeployInstance<T>(_Parameters,
                        System.Threading.CancellationToken.None);
                }

                public Task<T>
                Deploy<T>(System.Threading.CancellationToken cancellation) where T : Apus.Instance.Instance
                {
                    return _Resource.DeployInstance<T>(_Parameters,
                        cancellation);
                }
            }

            /// <summary>
            /// Stateless descriptor: equality is by exact runtime type, so any two Descriptor
            /// objects are equal and a derived type does not equal a plain Descriptor.
            /// </summary>
            internal class Descriptor : Apus.Descriptor
            {
                public Descriptor()
                {
                }

                public override bool Equals(object @object)
                {
                    return @object != null && GetType().Equals(@object.GetType());
                }

                public override int GetHashCode()
                {
                    return base.GetHashCode();
                }
            }

            static class fluent
            {
                public static class node
                {
                    /// <summary>
                    /// Base of the fluent nodes: here every Resource member throws
                    /// NotSupportedException except Uid and Name, which report the underlying
                    /// resource, so each step supports only what its subclass overrides.
                    /// </summary>
                    public class Node : Apus.Resource.Resource
                    {
                        protected readonly Resource.Core
                                        _Core;
                        protected Node(Resource resource)
                        {
                            // Starting a chain creates its Core; the constructor below shares an
                            // existing one instead.
                            _Core = new Resource.Core(resource);
                        }

                        protected Node(Resource.fluent.node.Node node)
                        {
                            // Shares the previous node's Core, so a value set through one node is
                            // seen when deploying from the next.
                            _Core = node._Core;
                        }

                        /// <summary>
                        /// Stores the base on the shared Core and returns the given node unchanged,
                        /// so an indexer can create the next node and set the base in one
                        /// expression.
                        /// </summary>
                        protected N SetRegistryBase<N>(N node, string @base) where N : Resource.fluent.node.Node
                        {
                            _Core.SetRegistryBase(@base);
                            return node;
                        }

                        /// <summary>
                        /// The DoDeploy overloads are protected so that only subclasses that
                        /// override Deploy, such as RegistryBase, expose deployment; all of them go
                        /// through the Core so its parameter map is used.
                        /// </summary>
                        protected Task<Apus.Instance.Instance>
                        DoDeploy()
                        {
                            return _Core.Deploy();
                        }

                        protected Task<Apus.Instance.Instance>
                        DoDeploy(System.Threading.CancellationToken cancellation)
                        {
                            return _Core.Deploy(cancellation);
                        }

                        protected Task<T>
                        DoDeploy<T>() where T : Apus.Instance.Instance
                        {
                            return _Core.Deploy<T>();
                        }

                        protected Task<T>
                        DoDeploy<T>(System.Threading.CancellationToken cancellation) where T : Apus.Instance.Instance
                        {
                            return _Core.Deploy<T>(cancellation);
                        }

                        public override Guid Uid
                        {
                            get { return _Core.Resource.Uid; }
                        }

                        public override string Name
                        {
                            get { return _Core.Resource.Name; }
                        }

                        public override Apus.Resource.Resource this[object parameter, object value]
                        {
                            get
                            {
                                throw new NotSupportedException($"The parameter '{parameter}' with the value '{value}'" +
                                    $" is not supported.");
                            }
                        }

                        public override Apus.Resource.Resource this[object parameter, Func<Catalog, IDeployable> resource]
                        {
                            get
                            {
                                throw new NotSupportedException($"References to other resources are not supported.");
                            }
                        }

                        public override Apus.Resource.Resource this[object @switch]
                        {
                            get
                            {
                                throw new NotSupportedException($"The switch '{@switch}' is not supported.");
                            }
                        }

                        public override T As<T>()
                        {
                            throw new NotSupportedException();
                        }

                        public override Task<Apus.Instance.Instance> Deploy()
                        {
                            throw new NotSupportedException();
                        }

                        public override Task<Apus.Instance.Instance> Deploy(System.Threading.CancellationToken cancellation)
                        {
                            throw new NotSupportedException();
                        }

                        public override Task<T> Deploy<T>()
                        {
                            throw new NotSupportedException();
                        }

                        public override Task<T> Deploy<T>(System.Threading.CancellationToken cancellation)
                        {
                            throw new NotSupportedException();
                        }

                        public override Task<Apus.Descriptor> CreateDescriptor()
                        {
                            throw new NotSupportedException();
                        }

                        public override Task<Apus.Descriptor> CreateDescriptor(System.Threading.CancellationToken cancellation)
                        {
                            throw new NotSupportedException();
                        }
                    }

                    /// <summary>
                    /// First fluent step, returned by the resource's "Registry" switch; its only
                    /// accepted input is the "Base" parameter.
                    /// </summary>
                    public class Registry : Resource.fluent.node.Node
                    {
                        public Registry(Resource resource)
                        : base(resource)
                        {
                        }

                        public override Apus.Resource.Resource this[object parameter, object value]
                        {
                            get
                            {
                                // Trace: resource["Registry"]["Base", "X"] makes a Registry with a
                                // new Core C, then a RegistryBase sharing C. It sets C's registry
                                // base to "X" and returns the RegistryBase. A non-string value for
                                // "Base" throws NotSupportedException, as does any other parameter
                                // name; the name check is ordinal and case-sensitive.
                                return
                                (
                                    parameter is string && (string)parameter == "Base"
                                )
                                ? value is string
                                ? SetRegistryBase<Resource.fluent.node.RegistryBase>
                                (
                                    new Resource.fluent.node.RegistryBase(this), (string)value
                                )
                                : throw new NotSupportedException("todo")
                                :   throw new NotSupportedException($"The parameter '{parameter}' with the value '{value}'" +
                                    $" is not supported.");
                            }
                        }
                    }

                    /// <summary>
                    /// Final fluent step and the only node whose Deploy overloads work, each
                    /// forwarding to the shared Core. Continuing the trace, ...Deploy() passes
                    /// DeployInstance the map {"Core": C}, so the instance receives registry base
                    /// "X".
                    /// </summary>
                    public class RegistryBase : Resource.fluent.node.Node
                    {
                        public RegistryBase(Resource.fluent.node.Node node)
                        :base(node)
                        {
                        }

                        public override Task<Apus.Instance.Instance> Deploy()
                        {
                            return DoDeploy();
                        }

                        public override Task<Apus.Instance.Instance> Deploy(System.Threading.CancellationToken cancellation)
                        {
                            return DoDeploy(cancellation);
                        }

                        public override Task<T> Deploy<T>()
                        {
                            return DoDeploy<T>();
                        }

                        public override Task<T> Deploy<T>(System.Threading.CancellationToken cancellation)
                        {
                            return DoDeploy<T>(cancellation);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// The view of the Core that Connection.Manager receives: only the registry base,
        /// read-only, while setting it stays with the private Core class.
        /// </summary>
        public interface ICore
        {
            public string   RegistryBase { get; }
        }
    }
}
