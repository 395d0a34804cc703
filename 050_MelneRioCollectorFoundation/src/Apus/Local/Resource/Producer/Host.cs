/*
 * Supplies the built-in host resource. The Host producer answers to one fixed uid and the name
 * "Host", and each request creates a fresh Resource with an empty parameter set. A caller may set
 * the single Name parameter to a DNS name or IP address through the two-argument indexer and then
 * deploy. Deployment hands the parameters to the base's DeployInstance, and CreateInstance builds
 * a remote host instance when a name was given and a local host instance otherwise. GetDescriptor
 * builds the matching Descriptor, which compares equal by host name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using MelneRio.Collector.Foundation.Apus.Instance;

using LH = MelneRio.Collector.Foundation.Apus.Local.Instance.Host;
using LL = MelneRio.Collector.Foundation.Apus.Local.Instance.LocalHost;
using D = MelneRio.Collector.Foundation.Apus.Descriptor;

namespace MelneRio.Collector.Foundation.Apus.Local.Resource.Producer
{
    internal class Host
        :
        Individual
    {
        /// <summary>
        /// Fixed Uid_ and Name_ make Individual's indexer resolve "Host", the uid's string form or
        /// the Guid itself to this producer.
        /// </summary>
        public Host(Collector collector) : base(collector, Uid_, Name_)
        {
        }

        /// <summary>
        /// Returns a new object on each call, so parameters set on one resource never leak into
        /// another.
        /// </summary>
        protected override Apus.Resource.Resource CreateResource()
        {
            return new Resource(Collector_);
        }

        /// <summary>
        /// Shared by the producer, Resource.Uid and every instance created here, tying them to one
        /// identity.
        /// </summary>
        private static readonly Guid Uid_ = Guid.Parse("0DCDE14F-1B01-4AA6-9462-806E8B299684");

        private static readonly string Name_ = "Host";

        internal class Resource
            :
            Local.Resource.Resource
        {
            /// <summary>
            /// Key - parameter ID, Value - parameter value
            /// </summary>
            private readonly Dictionary<object, object> Parameters_ = new Dictionary<object, object>();

            private static readonly string pName_ = "Name";

            public Resource(Collector collector) : base(collector)
            {
            }

            /// <summary>
            /// Picks the instance type by whether any parameter is present: with one entry such as
            /// {"Name": "db1"} it builds LH for host "db1", and with none it builds LL.
            /// Construction runs as a task on the collector's scheduler, and a cancellation already
            /// requested before it starts cancels the task.
            /// </summary>
            protected override Task<Apus.Instance.Instance> CreateInstance(UInt64 id, Dictionary<object, object> parameters, CancellationToken cancellation)
            {
                return Task.Factory.StartNew<Apus.Instance.Instance>(() =>
                    (
                        parameters.Count > 0 ?
                        (Apus.Instance.Instance)new LH(_Collector, Uid_, id, HostName()) :
                        new LL(_Collector, Uid_, id)
                    ),
                    cancellation,
                    TaskCreationOptions.None,
                    _Collector.Scheduler
                );

                // Reads the first entry's value; when parameters is Parameters_, that value is the
                // host name accepted by the indexer.
                string HostName()
                {
                    return parameters.First().Value as string;
                }
            }

            /// <summary>
            /// Chooses the branch from the Parameters_ field but reads the name from the parameters
            /// argument; GetDescriptor passes Parameters_ itself, so on that path both refer to the
            /// same dictionary.
            /// </summary>
            protected override Task<D> CreateDescriptor(Dictionary<object, object> parameters, CancellationToken cancellation)
            {
                return Task.Factory.StartNew<D>(() =>
                    (
                        Parameters_.Count > 0 ?
                        (D)new Descriptor(HostName()) :
                        new Descriptor()
                    ),
                    cancellation,
                    TaskCreationOptions.None,
                    _Collector.Scheduler
                );

                string HostName()
                {
                    return parameters.First().Value as string;
                }
            }

            public override Guid Uid
            {
                get
                {
                    return Uid_;
                }
            }

            public override string Name
            {
                get
                {
                    return Name_;
                }
            }

            public override Apus.Resource.Resource this[object @switch]
            {
                get
                {
                    throw new NotSupportedException($"The switch '{@switch}' is not supported.");
                }
            }

            public override Apus.Resource.Resource this[object parameter, object value]
            {
                get
                {
                    bool _KeyCondition()
                    {
                        // Matches only a string equal to "Name" ignoring case: "NAME" passes,
                        // while "Host" or a non-string fails.
                        return parameter is string && !String.IsNullOrEmpty(parameter as string) && !String.IsNullOrWhiteSpace(parameter as string) && String.Compare(parameter as string, pName_, StringComparison.OrdinalIgnoreCase) == 0;
                    }
                    String _InvalidKey()
                    {
                        return "A string argument is expected. With value '" + pName_ + "'.";
                    }
                    bool _ValueCondition()
                    {
                        return value is string && !String.IsNullOrEmpty(value as string) && !String.IsNullOrWhiteSpace(value as string) && Uri.CheckHostName(value as string) != UriHostNameType.Unknown;
                    }
                    String _InvalidValue()
                    {
                        return "The string value is expected to represent a valid DNS name.";
                    }

                    // The key is checked first, so a call with both a bad key and a bad value
                    // reports the key.
                    if (!_KeyCondition()) throw new ArgumentException(_InvalidKey());
                    if (!_ValueCondition()) throw new ArgumentException(_InvalidValue());

                    // Add throws ArgumentException when the same key is set twice. The key is
                    // stored as spelled, so "Name" and "name" become two separate entries.
                    Parameters_.Add(parameter, value);

                    // Returning this lets calls chain, as in resource["Name", "db01"].Deploy().
                    return this;
                }
            }

            public override Apus.Resource.Resource this[object parameter, Func<Apus.Catalog, Apus.Resource.IDeployable> resource]
            {
                get
                {
                    throw new NotSupportedException("References to other resources are not supported.");
                }
            }

            public override Task<Apus.Instance.Instance> Deploy()
            {
                return Deploy(CancellationToken.None);
            }

            public override Task<Apus.Instance.Instance> Deploy(CancellationToken cancellation)
            {
                // Deploy overloads without a token pass CancellationToken.None here, and the
                // accumulated parameters go to the base's DeployInstance.
                return DeployInstance<Apus.Instance.Instance>(Parameters_, cancellation);
            }

            public override Task<T> Deploy<T>()
            {
                return Deploy<T>(CancellationToken.None);
            }

            public override Task<T> Deploy<T>(CancellationToken cancellation)
            {
                return DeployInstance<T>(Parameters_, cancellation);
            }

            public override T As<T>()
            {
                // Throws InvalidCastException instead of returning null when this resource is not
                // a T.
                return this as T ?? throw new InvalidCastException();
            }

            public override Task<D> GetDescriptor(CancellationToken cancellation)
            {
                return CreateDescriptor(Parameters_, cancellation);
            }

            /// <summary>
            /// Represents unique counter-part identifier of the resource.
            /// </summary>
            internal class Descriptor
                :
                D
            {
                private readonly string Name_;

                public Descriptor(string name)
                {
                    Name_ = name;
                }

                public Descriptor()
                {
                    Name_ = null;
                }

                public override bool Equals(object @object)
                {
                    // Requires the exact runtime type, so an instance of a derived descriptor
                    // never equals this one.
                    if (@object is object && GetType().Equals(@object.GetType()))
                    {
                        if (@object is Descriptor)
                        {
                            // Two local-host descriptors (both names null) are equal. Otherwise
                            // the names must match ordinally, so "db01" differs from "DB01" and a
                            // null name never equals a set one.
                            return Name_ is null && (@object as Descriptor).Name_ is null || String.Compare(Name_, (@object as Descriptor).Name_, StringComparison.Ordinal) == 0;
                        }
                    }

                    return false;
                }

                public override int GetHashCode()
                {
                    // Hashes the name ordinally, so two equal descriptors share the same hash code.
                    return Name_ is null ? 0 : StringComparer.Ordinal.GetHashCode(Name_);
                }
            }
        }
    }
}
