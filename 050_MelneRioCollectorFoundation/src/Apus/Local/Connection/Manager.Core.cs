/*
 * Gathers the management connection settings for one resource and reduces them to the namespace,
 * host id and user id needed to connect. Most setters pass their value straight to a single
 * Management.Core.Dispenser, which the Lazy field builds on first use, so nothing is allocated
 * until a setting is made or Resolve runs. Host and user can each arrive in three forms, and only
 * an instance goes into that dispenser. Resolve is meant to be called after the setters: it merges
 * the three forms and deploys a catalog resource only when neither an instance nor an id was
 * given.
 */
using System;
using System.Collections.Generic;
using System.Management;
using MelneRio.Collector.Foundation.Apus.Instance;
using MelneRio.Collector.Foundation.Apus.Resource;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection
{
    public partial class Manager
    {
        /// <summary>
        /// Forwards management settings to a lazily created core dispenser. Host and user set by id
        /// or by factory are kept here, and Resolve reads them.
        /// </summary>
        protected new class Core
            : Apus.Connection.Manager.Core
        {
            #region Constructors
            public Core(Apus.Connection.Manager manager)
                : base(manager)
            { }
            #endregion

            #region ManagementCore
            public override void SetManagement()
            { }

            /// <summary>
            /// Passes any namespace string on unchanged; the three fixed-namespace setters below
            /// are shortcuts for the constants near the end of the class.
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
            /// The id takes effect only in Resolve, and only when no instance was given through the
            /// Instance overload, whichever of the two was called last.
            /// </summary>
            public override void SetManagementUser(ulong id)
            {
                _ManagementUserId = id;
            }

            /// <summary>
            /// The instance goes into the dispenser, where Resolve reads it as core.User; an
            /// instance that is not a User reaches the dispenser as null through the as cast.
            /// </summary>
            public override void SetManagementUser(Apus.Instance.Instance instance)
            {
                _ManagementCore.Value.SetUser(instance as User);
            }

            /// <summary>
            /// The factory is not invoked here; Resolve calls it with the catalog and deploys its
            /// result only when neither an instance nor an id is present.
            /// </summary>
            public override void SetManagementUser(Func<Apus.Catalog, IDeployable> deployable)
            {
                _ManagementUserFunc = deployable;
            }

            public override void SetManagementHost(ulong id)
            {
                _ManagementHostId = id;
            }

            /// <summary>
            /// Same rule as for the user: an instance that is not a Host is passed on as null.
            /// </summary>
            public override void SetManagementHost(Apus.Instance.Instance instance)
            {
                _ManagementCore.Value.SetHost(instance as Host);
            }

            public override void SetManagementHost(Func<Apus.Catalog, IDeployable> deployable)
            {
                _ManagementHostFunc = deployable;
            }

            /// <summary>
            /// The map is handed over as is; the connection, enumeration, invocation and getting
            /// contexts each go to their own setter on the dispenser.
            /// </summary>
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
            /// The five impersonation setters here differ only in the System.Management
            /// ImpersonationLevel member they forward to the dispenser.
            /// </summary>
            public override void SetManagementImpersonationDefault()
            {
                _ManagementCore.Value.SetImpersonationLevel(ImpersonationLevel.Default);
            }

            public override void SetManagementImpersonationAnonymous()
            {
                _ManagementCore.Value.SetImpersonationLevel(ImpersonationLevel.Anonymous);
            }

            public override void SetManagementImpersonationIdentify()
            {
                _ManagementCore.Value.SetImpersonationLevel(ImpersonationLevel.Identify);
            }

            public override void SetManagementImpersonationImpersonate()
            {
                _ManagementCore.Value.SetImpersonationLevel(ImpersonationLevel.Impersonate);
            }

            public override void SetManagementImpersonationDelegate()
            {
                _ManagementCore.Value.SetImpersonationLevel(ImpersonationLevel.Delegate);
            }

            /// <summary>
            /// Likewise the eight authentication setters each forward one AuthenticationLevel
            /// member, from Unchanged through PacketPrivacy.
            /// </summary>
            public override void SetManagementAuthenticationUnchanged()
            {
                _ManagementCore.Value.SetAuthenticationLevel(AuthenticationLevel.Unchanged);
            }

            public override void SetManagementAuthenticationDefault()
            {
                _ManagementCore.Value.SetAuthenticationLevel(AuthenticationLevel.Default);
            }

            public override void SetManagementAuthenticationNone()
            {
                _ManagementCore.Value.SetAuthenticationLevel(AuthenticationLevel.None);
            }

            public override void SetManagementAuthenticationConnect()
            {
                _ManagementCore.Value.SetAuthenticationLevel(AuthenticationLevel.Connect);
            }

            public override void SetManagementAuthenticationCall()
            {
                _ManagementCore.Value.SetAuthenticationLevel(AuthenticationLevel.Call);
            }

            public override void SetManagementAuthenticationPacket()
            {
                _ManagementCore.Value.SetAuthenticationLevel(AuthenticationLevel.Packet);
            }

            public override void SetManagementAuthenticationPacketIntegrity()
            {
                _ManagementCore.Value.SetAuthenticationLevel(AuthenticationLevel.PacketIntegrity);
            }

            public override void SetManagementAuthenticationPacketPrivacy()
            {
                _ManagementCore.Value.SetAuthenticationLevel(AuthenticationLevel.PacketPrivacy);
            }

            public override void SetManagementEnumerationContext(Dictionary<string, object> map)
            {
                _ManagementCore.Value.SetEnumerationContext(map);
            }

            /// <summary>
            /// The enumeration, invocation and getting timeouts are forwarded separately from the
            /// connection timeout.
            /// </summary>
            public override void SetManagementEnumerationTimeout(TimeSpan span)
            {
                _ManagementCore.Value.SetEnumerationTimeout(span);
            }

            public override void SetManagementReturnImmediately(bool value)
            {
                _ManagementCore.Value.SetReturnImmediately(value);
            }

            /// <summary>
            /// The block size is forwarded without any range check at this level.
            /// </summary>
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
            #endregion

            /// <summary>
            /// The namespace (CIMv2 when none was set) and the ids of the host and the user: the instance given,
            /// else the id given, else the catalog resource given, deployed now.
            /// </summary>
            internal async System.Threading.Tasks.Task<(string Namespace, ulong Host, ulong User)> Resolve(Apus.Catalog catalog, System.Threading.CancellationToken cancellation)
            {
                // Local helper: the instance's id comes first, then the stored id, then the
                // factory's deployed instance. Because ?? short-circuits, the factory is invoked
                // and deployed only when both earlier sources are null, so for each of host and
                // user one of the three must be set.
                async System.Threading.Tasks.Task<ulong> Id(Apus.Instance.Instance instance, ulong? id, Func<Apus.Catalog, IDeployable> deployable) =>
                    instance?.Id ?? id ?? (await deployable(catalog).Deploy(cancellation)).Id;

                // Reading Value here creates the dispenser even when no setter ran, in which case
                // the namespace, host and user it reports are all null.
                var core = _ManagementCore.Value;
                // Tuple elements are evaluated left to right, so the host is resolved, and
                // deployed if needed, before the user. Example: with only SetManagementHost(42)
                // and a user instance of id 7, the result is (root\cimv2, 42, 7).
                return (core.Namespace ?? _CIMv2,
                        await Id(core.Host, _ManagementHostId, _ManagementHostFunc),
                        await Id(core.User, _ManagementUserId, _ManagementUserFunc));
            }

            #region Private
            /// <summary>
            /// These three paths are the ones Manager.CreateName turns into short tags in full
            /// dispenser names; the verbatim strings keep the backslash literal.
            /// </summary>
            private const string _CIMv2 = @"root\cimv2";
            private const string _CylenoBS = @"root\CylenoBS";
            private const string _CylenoEM = @"root\CylenoEM";
            /// <summary>
            /// Nullable so that Resolve can tell an unset id from id 0 and fall through to the
            /// factory.
            /// </summary>
            private ulong? _ManagementHostId;
            /// <summary>
            /// Kept unevaluated; only Resolve calls it, and only when no instance or id is present.
            /// </summary>
            private Func<Apus.Catalog, IDeployable> _ManagementHostFunc;
            private ulong? _ManagementUserId;
            private Func<Apus.Catalog, IDeployable> _ManagementUserFunc;
            /// <summary>
            /// Lazy&lt;T&gt; created with new() builds the dispenser through its parameterless
            /// constructor on the first Value access, in the default thread-safe mode, so
            /// concurrent first calls share one instance.
            /// </summary>
            private readonly Lazy<Apus.Local.Management.Core.Dispenser> _ManagementCore = new();
            #endregion
        }
    }
}
