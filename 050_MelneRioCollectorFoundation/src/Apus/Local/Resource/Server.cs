/*
 * Base for server resources that carry a fixed uid and name and collect settings for a
 * System.Management connection. CreateCore returns a nested Core. Most SetManagement… calls on
 * that Core forward straight to a lazily created Local.Management.Core.Server. A host or user
 * given by id or by catalog factory is only stored. Initialize, run later with a collector,
 * resolves those stored values through the collector's inventory or by deploying from its catalog,
 * then pushes the results into the management core. An id or factory stored after Initialize has
 * run is therefore not resolved by that run.
 */
using System;

namespace MelneRio.Collector.Foundation.Apus.Local.Resource
{
    using Apus;
    using Apus.Instance;
    using Apus.Resource;
    using System.Collections.Generic;

    public abstract class Server : Apus.Resource.Server
    {
        private readonly Guid _Uid;
        private readonly string _Name;

        public Server(Guid uid, string name)
        {
            // Keeps the identity that the Uid and Name overrides return.
            _Uid = uid;
            _Name = name;

            default(Table)
            .Function().Select().Scale("Usn").As<long>().Lower(42L).Upper(1488L)
            .Explicit("Usn > -1").Call()
            ;

            Type().Management().Namespace().CylenoBS()
            .Host((Catalog catalog) => { return catalog["Host"]; })
            .User((Apus.Instance.Instance)null)
            .Defaults()
            .Connection()
                .Timeout(null)
                .Impersonation(stub =>
                {
                    stub.Identify();
                })
                .Impersonation()
                .Anonymous()
                .Context((Dictionary<string, object>)null)
                .Authentication()
                    .Connect()
                    .Authority("...")
                    .Authentication(stub =>
                    {
                        stub.PacketPrivacy();
                    })
                .Authentication()
                .Packet()
                .Locale(() => { return "abc"; })
            .Apply()
            .Enumeration()
                .Context((Dictionary<string, object>)null)
                .Timeout(TimeSpan.Zero)
                .Rewindable(false)
            .Apply()
            .Invocation()
                .Context((Dictionary<string, object>)null)
                .Timeout(TimeSpan.Zero)
            .Apply()
            .Getting()
                .Context((Dictionary<string, object>)null)
                .Timeout(null)
            .Apply()
            .Apply()
            .Deploy()
            ;
        }

        /// <summary>
        /// Builds a Core bound to this server, the object that receives the SetManagement… calls
        /// below.
        /// </summary>
        protected override Core CreateCore()
        {
            return new Core(this);
        }

        public override Guid Uid
        {
            get { return _Uid; }
        }

        public override string Name
        {
            get { return _Name; }
        }
        
        /// <summary>
        /// Holds management settings for one server. Setters come in two kinds. Most go straight to
        /// the lazy management core, creating it on first use. SetManagementHost and
        /// SetManagementUser by id or by factory only store a value for Initialize to resolve.
        /// </summary>
        protected class Core : Apus.Resource.Server.Core
        {
            /// <summary>
            /// Namespace paths for the three fixed-namespace setters; verbatim strings keep each
            /// backslash literal.
            /// </summary>
            const string                    _CIMv2      = @"root\cimv2";
            const string                    _CylenoBS    = @"root\CylenoBS";
            const string                    _CylenoEM    = @"root\CylenoEM";

            public Core(Apus.Resource.Server server)
            : base(server)
            {
            }

            /// <summary>
            /// Host given by inventory id or by catalog factory; Initialize prefers the id when
            /// both are set and leaves the host alone when neither is.
            /// </summary>
            private ulong?                  _ManagementHostId;
            private Func<Catalog, IDeployable> _ManagementHostFunc;

            /// <summary>
            /// User given by inventory id or by catalog factory, resolved in Initialize with the
            /// same id-first rule as the host.
            /// </summary>
            private ulong?                  _ManagementUserId;
            private Func<Catalog, IDeployable> _ManagementUserFunc;

            /// <summary>
            /// Created on first use by any SetManagement call; IsValueCreated, with the stored host
            /// and user ids and factories, later tells whether management was configured at all.
            /// </summary>
            private Lazy<Local.Management.Core.Server>
                                            _ManagementCore = new Lazy<Local.Management.Core.Server>();

            /// <summary>
            /// Does nothing and does not create the lazy core, so calling only this does not make
            /// Initialize resolve a host or user.
            /// </summary>
            public override void SetManagement()
            {
            }

            /// <summary>
            /// Reading Value here creates the management core if needed, which by itself is enough
            /// for Initialize to run its host and user resolution.
            /// </summary>
            public override void SetManagementNamespace(string name)
            {
                _ManagementCore.Value.SetNamespace(name);
            }

            public override void SetManagementNamespaceCIMv2()
            {
                _ManagementCore.Value.SetNamespace(_CIMv2);
            }

            public override void SetManagementNamespaceCylenoBS()
            {
                _ManagementCore.Value.SetNamespace(_CylenoBS);
            }

            public override void SetManagementNamespaceCylenoEM()
            {
                _ManagementCore.Value.SetNamespace(_CylenoEM);
            }

            /// <summary>
            /// Only records the id; the User is fetched from collector.Inventory in Initialize, and
            /// that SetUser call comes after any earlier direct SetManagementUser(instance) call.
            /// </summary>
            public override void SetManagementUser(ulong id)
            {
                _ManagementUserId = id;
            }

            /// <summary>
            /// Applied immediately; because of the as cast, an instance that is not a User reaches
            /// SetUser as null.
            /// </summary>
            public override void SetManagementUser(Apus.Instance.Instance instance)
            {
                _ManagementCore.Value.SetUser(instance as User);
            }

            /// <summary>
            /// The stored factory is called with the collector's catalog during Initialize and its
            /// result is deployed as a User; it is never called when an id was also set.
            /// </summary>
            public override void SetManagementUser(Func<Catalog, IDeployable> deployable)
            {
                _ManagementUserFunc = deployable;
            }

            public override void SetManagementHost(ulong id)
            {
                _ManagementHostId = id;
            }

            /// <summary>
            /// Applied immediately; an instance that is not an Apus.Instance.Host reaches SetHost
            /// as null because of the as cast.
            /// </summary>
            public override void SetManagementHost(Apus.Instance.Instance instance)
            {
                _ManagementCore.Value.SetHost(instance as Apus.Instance.Host);
            }

            public override void SetManagementHost(Func<Catalog, IDeployable> deployable)
            {
                _ManagementHostFunc = deployable;
            }

            public override void SetManagementConnectionContext(Dictionary<string, object> map)
            {
                _ManagementCore.Value.SetConnectionContext(map);
            }

            public override void SetManagementConnectionTimeout(TimeSpan span)
            {
                _ManagementCore.Value.SetConnectionTimeout(span);
            }

            public override void SetManagementLocale(string locale)
            {
                _ManagementCore.Value.SetLocale(locale);
            }

            public override void SetManagementAuthority(string authority)
            {
                _ManagementCore.Value.SetAuthority(authority);
            }

            public override void SetManagementEnablePrivileges(bool enable)
            {
                _ManagementCore.Value.SetEnablePrivileges(enable);
            }

            /// <summary>
            /// The impersonation setters map one to one onto System.Management.ImpersonationLevel
            /// values, and the authentication setters below do the same with AuthenticationLevel.
            /// </summary>
            public override void SetManagementImpersonationDefault()
            {
                _ManagementCore.Value.SetImpersonationLevel(
                    System.Management.ImpersonationLevel.Default
                );
            }

            public override void SetManagementImpersonationAnonymous()
            {
                _ManagementCore.Value.SetImpersonationLevel(
                    System.Management.ImpersonationLevel.Anonymous
                );
            }

            public override void SetManagementImpersonationIdentify()
            {
                _ManagementCore.Value.SetImpersonationLevel(
                    System.Management.ImpersonationLevel.Identify
                );
            }

            public override void SetManagementImpersonationImpersonate()
            {
                _ManagementCore.Value.SetImpersonationLevel(
                    System.Management.ImpersonationLevel.Impersonate
                );
            }

            public override void SetManagementImpersonationDelegate()
            {
                _ManagementCore.Value.SetImpersonationLevel(
                    System.Management.ImpersonationLevel.Delegate
                );
            }

            public override void SetManagementAuthenticationUnchanged()
            {
                _ManagementCore.Value.SetAuthenticationLevel(
                    System.Management.AuthenticationLevel.Unchanged
                );
            }

            public override void SetManagementAuthenticationDefault()
            {
                _ManagementCore.Value.SetAuthenticationLevel(
                    System.Management.AuthenticationLevel.Default
                );
            }

            public override void SetManagementAuthenticationNone()
            {
                _ManagementCore.Value.SetAuthenticationLevel(
                    System.Management.AuthenticationLevel.None
                );
            }

            public override void SetManagementAuthenticationConnect()
            {
                _ManagementCore.Value.SetAuthenticationLevel(
                    System.Management.AuthenticationLevel.Connect
                );
            }

            public override void SetManagementAuthenticationCall()
            {
                _ManagementCore.Value.SetAuthenticationLevel(
                    System.Management.AuthenticationLevel.Call
                );
            }

            public override void SetManagementAuthenticationPacket()
            {
                _ManagementCore.Value.SetAuthenticationLevel(
                    System.Management.AuthenticationLevel.Packet
                );
            }

            public override void SetManagementAuthenticationPacketIntegrity()
            {
                _ManagementCore.Value.SetAuthenticationLevel(
                    System.Management.AuthenticationLevel.PacketIntegrity
                );
            }

            public override void SetManagementAuthenticationPacketPrivacy()
            {
                _ManagementCore.Value.SetAuthenticationLevel(
                    System.Management.AuthenticationLevel.PacketPrivacy
                );
            }

            /// <summary>
            /// Enumeration, invocation and getting options pass through unchanged, with no checks
            /// in this class.
            /// </summary>
            public override void SetManagementEnumerationContext(Dictionary<string, object> map)
            {
                _ManagementCore.Value.SetEnumerationContext(map);
            }

            public override void SetManagementEnumerationTimeout(TimeSpan span)
            {
                _ManagementCore.Value.SetEnumerationTimeout(span);
            }

            public override void SetManagementReturnImmediately(bool value)
            {
                _ManagementCore.Value.SetReturnImmediately(value);
            }

            public override void SetManagementBlockSize(int value)
            {
                _ManagementCore.Value.SetBlockSize(value);
            }

            public override void SetManagementRewindable(bool value)
            {
                _ManagementCore.Value.SetRewindable(value);
            }

            public override void SetManagementUseAmendedQualifiers(bool value)
            {
                _ManagementCore.Value.SetUseAmendedQualifiers(value);
            }

            public override void SetManagementEnsureLocatable(bool value)
            {
                _ManagementCore.Value.SetEnsureLocatable(value);
            }

            public override void SetManagementPrototypeOnly(bool value)
            {
                _ManagementCore.Value.SetPrototypeOnly(value);
            }

            public override void SetManagementDirectRead(bool value)
            {
                _ManagementCore.Value.SetDirectRead(value);
            }

            public override void SetManagementEnumerateDeep(bool value)
            {
                _ManagementCore.Value.SetEnumerateDeep(value);
            }

            public override void SetManagementInvocationContext(Dictionary<string, object> map)
            {
                _ManagementCore.Value.SetInvocationContext(map);
            }

            public override void SetManagementInvocationTimeout(TimeSpan span)
            {
                _ManagementCore.Value.SetInvocationTimeout(span);
            }

            public override void SetManagementGettingContext(Dictionary<string, object> map)
            {
                _ManagementCore.Value.SetGettingContext(map);
            }

            public override void SetManagementGettingTimeout(TimeSpan span)
            {
                _ManagementCore.Value.SetGettingTimeout(span);
            }

            /// <summary>
            /// Resolves the host fully before the user, awaiting each lookup or deploy in turn. A
            /// failing Inventory.Get or Deploy faults the returned task, and a host failure leaves
            /// the user unresolved.
            /// </summary>
            public override async System.Threading.Tasks.Task
            Initialize(Collector collector)
            {
                // Nothing is resolved unless some setter has already touched the lazy core or
                // stored a host or user; a server that never configured management skips host
                // and user lookup entirely.
                if (_ManagementCore.IsValueCreated || _ManagementHostId.HasValue || _ManagementHostFunc != null
                    || _ManagementUserId.HasValue || _ManagementUserFunc != null)
                {
                    // An id wins over a factory: because of the else, a factory stored alongside
                    // an id is never called.
                    if (_ManagementHostId.HasValue == true)
                    {
                        Apus.Instance.Host host = await collector.Inventory.Get<Apus.Instance.Host>
                        (
                            _ManagementHostId.Value
                        );
                        _ManagementCore.Value.SetHost(host);
                    }

                    else if (_ManagementHostFunc != null)
                    {
                        // Calls the factory with the collector's catalog and deploys whatever it
                        // returns as a Host.
                        Apus.Instance.Host host = await _ManagementHostFunc(collector.Catalog)
                            .Deploy<Apus.Instance.Host>();
                        _ManagementCore.Value.SetHost(host);
                    }

                    // User resolution mirrors the host branch: the id first, otherwise the
                    // factory.
                    if (_ManagementUserId.HasValue == true)
                    {
                        Apus.Instance.User user = await collector.Inventory.Get<Apus.Instance.User>
                        (
                            _ManagementUserId.Value
                        );
                        _ManagementCore.Value.SetUser(user);
                    }

                    else if (_ManagementUserFunc != null)
                    {
                        Apus.Instance.User user = await _ManagementUserFunc(collector.Catalog)
                            .Deploy<Apus.Instance.User>();
                        _ManagementCore.Value.SetUser(user);
                    }
                }
            }
        }
    }
}
