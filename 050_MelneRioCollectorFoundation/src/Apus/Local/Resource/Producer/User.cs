/*
 * Supplies the built-in user resource. The User producer answers to one fixed uid and the name
 * "User", and each request creates a fresh Resource. A caller sets Name and Password through the
 * value indexer and may attach a Host through the factory indexer, which resolves the host
 * resource from the collector's catalog. Deploying first deploys the attached host, if any, and
 * passes its instance into the user instance. GetDescriptor likewise nests the host's descriptor
 * inside the user's descriptor as its scope.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using MelneRio.Collector.Foundation.Apus.Instance;

using LU = MelneRio.Collector.Foundation.Apus.Local.Instance.User;
using D = MelneRio.Collector.Foundation.Apus.Descriptor;

namespace MelneRio.Collector.Foundation.Apus.Local.Resource.Producer
{
    internal class User
        :
        Individual
    {
        /// <summary>
        /// Fixed identity lets Individual's indexer resolve "User", the uid's string form or the
        /// Guid itself to this producer.
        /// </summary>
        public User(Collector collector) : base(collector, Uid_, Name_)
        {
        }

        protected override Apus.Resource.Resource CreateResource()
        {
            return new Resource(Collector_);
        }

        private static readonly Guid Uid_ = Guid.Parse("9E831663-8AA2-4C9B-8E14-C1E88FFAEC85");

        private static readonly string Name_ = "User";

        internal class Resource
            :
            Local.Resource.Resource
        {
            /// <summary>
            /// Canonical keys: Name and Password are stored under these spellings whatever case the
            /// caller used, while Host must be given exactly as spelled.
            /// </summary>
            private static class Parameter
            {
                public const string Name     = "Name";
                public const string Password = "Password";
                public const string Host     = "Host";
            }

            /// <summary>
            /// Key - parameter ID, Value - parameter value
            /// </summary>
            private readonly Dictionary<object, object> Parameters_ = new Dictionary<object, object>();

            public Resource(Collector collector) : base(collector)
            {
            }

            /// <summary>
            /// Runs an async lambda on the collector's scheduler. StartNew yields a task of a task,
            /// and Unwrap returns one that completes only after the lambda, including the awaited
            /// host deployment, has finished. With a Host entry, the host is deployed first with
            /// the same token and its instance goes to LU; without one, LU gets only the name and
            /// password.
            /// </summary>
            protected override Task<Apus.Instance.Instance> CreateInstance(UInt64 id, Dictionary<object, object> parameters, CancellationToken cancellation)
            {
                return Task.Factory.StartNew<Task<Apus.Instance.Instance>>(async () =>
                    (
                        parameters.ContainsKey(Parameter.Host) ?
                        (Apus.Instance.Instance)new LU(_Collector, Uid_, id, UserName(), Password(), await Host().Deploy(cancellation)) :
                        new LU(_Collector, Uid_, id, UserName(), Password())
                    ),
                    cancellation,
                    TaskCreationOptions.None,
                    _Collector.Scheduler
                ).Unwrap();

                string UserName()
                {
                    // Throws KeyNotFoundException when Name was never set, which faults the
                    // returned task.
                    return Parameters_[Parameter.Name] as string;
                }

                string Password()
                {
                    // Also required here: a missing Password faults deployment the same way.
                    return Parameters_[Parameter.Password] as string;
                }

                // Read from the parameters argument, while the name and password come from the
                // Parameters_ field.
                Apus.Resource.Resource Host()
                {
                    return parameters[Parameter.Host] as Apus.Resource.Resource;
                }
            }

            /// <summary>
            /// Builds the user descriptor the same way as CreateInstance, but awaits the host
            /// resource's descriptor rather than deploying the host. For user "svc" on host "db01",
            /// the result holds "svc", the password and a host descriptor for "db01".
            /// </summary>
            protected override Task<D> CreateDescriptor(Dictionary<object, object> parameters, CancellationToken cancellation)
            {
                return Task.Factory.StartNew<Task<D>>(async () =>
                    (
                        parameters.ContainsKey(Parameter.Host) ?
                        (D)new Descriptor(UserName(), Password(), await (parameters[Parameter.Host] as Apus.Local.Resource.Resource).GetDescriptor(cancellation)) :
                        new Descriptor(UserName(), Password())
                    ),
                    cancellation,
                    TaskCreationOptions.None,
                    _Collector.Scheduler
                ).Unwrap();

                string UserName()
                {
                    return Parameters_[Parameter.Name] as string;
                }

                string Password()
                {
                    // Unlike CreateInstance, a missing password is allowed here and yields null.
                    return Parameters_.GetValueOrDefault(Parameter.Password) as string;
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
                    bool _NameCondition()
                    {
                        // Both checks accept any non-empty string, including whitespace only such
                        // as " ".
                        return value is string && !String.IsNullOrEmpty(value as string);
                    }
                    String _InvalidName()
                    {
                        return $"The '{Parameter.Name}' parameter should be of string type. It shouldn't be empty or null.";
                    }
                    bool _PasswordCondition()
                    {
                        return value is string && !String.IsNullOrEmpty(value as string);
                    }
                    String _InvalidPassword()
                    {
                        return $"The '{Parameter.Password}' parameter should be of string type. It shouldn't be empty or null.";
                    }

                    // Keys other than Name and Password, and non-string keys, match no case, so
                    // nothing is stored and no exception is thrown.
                    switch (parameter)
                    {
                        // A later call replaces the earlier value: ["Name", "a"] then ["name",
                        // "b"] leaves "b" under "Name".
                        case string p when String.Compare(p, Parameter.Name, StringComparison.OrdinalIgnoreCase) == 0: 
                            if (!_NameCondition()) throw new ArgumentException(_InvalidName());
                            if (Parameters_.ContainsKey(Parameter.Name))
                                 Parameters_[Parameter.Name] = value;
                            else Parameters_.Add(Parameter.Name, value);
                            break;
                        case string p when String.Compare(p, Parameter.Password, StringComparison.OrdinalIgnoreCase) == 0: 
                            if (!_PasswordCondition()) throw new ArgumentException(_InvalidPassword());
                            if (Parameters_.ContainsKey(Parameter.Password))
                                 Parameters_[Parameter.Password] = value;
                            else Parameters_.Add(Parameter.Password, value);
                            break;
                    }

                    return this;
                }
            }

            public override Apus.Resource.Resource this[object parameter, Func<Apus.Catalog, Apus.Resource.IDeployable> resource]
            {
                get
                {
                    // A null key or null factory is ignored and the resource is returned
                    // unchanged.
                    if (parameter is object && resource is object)
                        switch (parameter)
                        {
                            // Only the exact key "Host" matches, and only once: after a host is
                            // attached, later calls are ignored without invoking their factory.
                            case String _parameter when String.CompareOrdinal (_parameter, Parameter.Host) == 0 && !Parameters_.ContainsKey(Parameter.Host): 
                            {
                                // The factory runs immediately with the collector's catalog, and
                                // its result is stored rather than the factory.
                                Parameters_.Add(Parameter.Host,
                                    resource(_Collector.Catalog)
                                );
                                break;
                            }
                        }

                    return this;
                }
            }

            public override Task<Apus.Instance.Instance> Deploy()
            {
                return Deploy(CancellationToken.None);
            }

            public override Task<Apus.Instance.Instance> Deploy(CancellationToken cancellation)
            {
                // Same pattern as Host: token-less overloads pass CancellationToken.None, and the
                // parameters go to the base's DeployInstance.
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
                private readonly string Password_;
                /// <summary>
                /// Host descriptor, or null when the user has no host.
                /// </summary>
                private readonly D Scope_;

                public Descriptor(string name, string password)
                {
                    Name_ = name;
                    Password_ = password;
                }

                public Descriptor(string name, string password, D scope)
                {
                    Name_ = name; 
                    Password_ = password;
                    Scope_ = scope;
                }

                /// <summary>
                /// Uses a type pattern, so derived descriptors can compare equal. Object.Equals
                /// treats two null scopes as equal and otherwise defers to the host descriptor's
                /// Equals.
                /// </summary>
                public override bool Equals(object @object)
                {
                    // Equal when the user name, the password and the host scope match.
                    return @object is Descriptor other
                        && String.Equals(Name_, other.Name_, StringComparison.Ordinal)
                        && String.Equals(Password_, other.Password_, StringComparison.Ordinal)
                        && Object.Equals(Scope_, other.Scope_);
                }

                public override int GetHashCode()
                {
                    // Leaves the password out, which still keeps equal descriptors on equal
                    // hashes; descriptors that differ only in password share a hash.
                    return (Name_?.GetHashCode() ?? 0) ^ (Scope_?.GetHashCode() ?? 0);
                }
            }
        }
    }
}
