/*
 * Defines the abstract connection manager and the fluent builder it hands out for making
 * Dispensers. A chain begins at a node.Dispenser built from the manager, which asks CreateCore for
 * a fresh Core; each later node is built from the node before it and reuses that Core, so every
 * choice along one chain lands in one place. The Core offers one Set method per choice and
 * forwards Create to the manager's protected Create together with itself. Option and OptionsSet
 * hold settings that know whether they were given and can be cloned, and the s-prefixed interfaces
 * describe further chain steps that take System.Management types directly.
 */
using System.Collections.Concurrent;

using Microsoft.Extensions.Logging;

using MelneRio.Collector.Foundation.Apus.Instance;

using CDSP = MelneRio.Collector.Foundation.Apus.Connection.Dispenser;
using POSX = System.Threading.Tasks;

namespace MelneRio.Collector.Foundation.Apus.Connection;

public abstract partial class Manager : Instance.Instance
{
    public Manager() { }

    /// <summary>
    /// Called once per chain, from the Node constructor that takes a Manager, so each chain started
    /// at a Dispenser gets its own Core.
    /// </summary>
    protected abstract Core CreateCore();

    /// <summary>
    /// Receives the Core that collected one chain's choices; Core.Create reaches this, passing
    /// itself as the core argument.
    /// </summary>
    protected abstract POSX .Task<Dispenser> Create(System.Threading.CancellationToken cancellation, Core core);

    public abstract POSX.Task<Dispenser> Get(int id);

    /// <summary>
    /// Sink for one chain's settings, tied to the manager that made it. Its setters take plain
    /// values only, so the delegate overloads on the nodes have no setter of their own here.
    /// </summary>
    protected abstract class Core(Manager manager)
    {
        private readonly Manager _Manager = manager;

        /// <summary>
        /// The token-less form passes CancellationToken.None, so a creation started this way cannot
        /// be cancelled through a token.
        /// </summary>
        public POSX.Task<Dispenser> Create() => _Manager.Create(System.Threading.CancellationToken.None, this);
        public POSX.Task<Dispenser> Create(System.Threading.CancellationToken cancellation) => _Manager.Create(cancellation, this);

        /// <summary>
        /// Node.SetManagement calls this each time a node selects the management type.
        /// </summary>
        public abstract void SetManagement();

        /// <summary>
        /// A namespace is set either by a free name or by one of three fixed entries, matching the
        /// three ways Management offers.
        /// </summary>
        public abstract void SetManagementNamespace(string name);
        public abstract void SetManagementNamespaceCIMv2();
        public abstract void SetManagementNamespaceCylenoBS();
        public abstract void SetManagementNamespaceCylenoEM();

        /// <summary>
        /// User and Host each take an id, an Instance or a Catalog-to-IDeployable function, the
        /// three value forms of the section steps.
        /// </summary>
        public abstract void SetManagementUser(ulong id);
        public abstract void SetManagementUser(Instance.Instance instance);
        public abstract void SetManagementUser(System.Func<Catalog, Resource.IDeployable> deployable);

        public abstract void SetManagementHost(ulong id);
        public abstract void SetManagementHost(Instance.Instance instance);
        public abstract void SetManagementHost(System.Func<Catalog, Resource.IDeployable> deployable);

        /// <summary>
        /// Context and Timeout have separate setters for the Connection, Enumeration, Invocation
        /// and Getting groups, so the same node method must reach the setter of its own group.
        /// </summary>
        public abstract void SetManagementConnectionContext(System.Collections.Generic.Dictionary<string, object> map);

        public abstract void SetManagementConnectionTimeout(System.TimeSpan span);

        public abstract void SetManagementLocale(string locale);

        public abstract void SetManagementAuthority(string authority);

        public abstract void SetManagementEnablePrivileges(bool enable);

        /// <summary>
        /// One setter per ImpersonationLevel name, matching the impersonation selectors.
        /// </summary>
        public abstract void SetManagementImpersonationDefault();
        public abstract void SetManagementImpersonationAnonymous();
        public abstract void SetManagementImpersonationIdentify();
        public abstract void SetManagementImpersonationImpersonate();
        public abstract void SetManagementImpersonationDelegate();


        /// <summary>
        /// One setter per AuthenticationLevel name, Unchanged included.
        /// </summary>
        public abstract void SetManagementAuthenticationUnchanged();
        public abstract void SetManagementAuthenticationDefault();
        public abstract void SetManagementAuthenticationNone();
        public abstract void SetManagementAuthenticationConnect();
        public abstract void SetManagementAuthenticationCall();
        public abstract void SetManagementAuthenticationPacket();
        public abstract void SetManagementAuthenticationPacketIntegrity();
        public abstract void SetManagementAuthenticationPacketPrivacy();

        public abstract void SetManagementEnumerationContext(System.Collections.Generic.Dictionary<string, object> map);

        public abstract void SetManagementEnumerationTimeout(System.TimeSpan span);

        /// <summary>
        /// Each enumeration flag and the block size map one-to-one to a method of the Enumeration
        /// node.
        /// </summary>
        public abstract void SetManagementReturnImmediately(bool value);

        public abstract void SetManagementBlockSize(int value);

        public abstract void SetManagementRewindable(bool value);

        public abstract void SetManagementUseAmendedQualifiers(bool value);

        public abstract void SetManagementEnsureLocatable(bool value);

        public abstract void SetManagementPrototypeOnly(bool value);

        public abstract void SetManagementDirectRead(bool value);

        public abstract void SetManagementEnumerateDeep(bool value);

        public abstract void SetManagementInvocationContext(System.Collections.Generic.Dictionary<string, object> map);

        public abstract void SetManagementInvocationTimeout(System.TimeSpan span);

        public abstract void SetManagementGettingContext(System.Collections.Generic.Dictionary<string, object> map);

        public abstract void SetManagementGettingTimeout(System.TimeSpan span);
    }

    public abstract Manager.nType Priority(Priority priority);

    public abstract nManagementDefalut Management();

    public abstract Manager.nCommonPolicy Policy();

    public abstract nRootDefalut Default();

    public abstract Manager.nGrpcDefault gRPC();

    /// <summary>
    /// Wraps a setting with flags telling whether a value was given and whether it was assigned
    /// after construction. For example new Option&lt;int&gt;() has IsSpecified false and Value 0;
    /// new Option&lt;int&gt;(5) has IsSpecified true and IsOverridden false; assigning Value = 7
    /// then makes both true.
    /// </summary>
    public class Option<T>() : IOption, System.ICloneable
    {
        /// <summary>
        /// Marks the value as specified but not overridden, unlike the Value setter.
        /// </summary>
        public Option(T value) : this()
        {
            Value_ = value;
            IsSpecified = true;
        }

        private T Value_;
        public T Value
        {
            get => Value_;
            // Any assignment, even of the same or the default value, counts as an override.
            set
            {
                IsSpecified = true;
                IsOverridden = true;
                Value_ = value;
            }
        }

        /// <summary>
        /// Only the value constructor and the Value setter change the flags, and neither sets them
        /// back to false.
        /// </summary>
        public bool IsSpecified { get; private set; }

        public bool IsOverridden { get; private set; }

        /// <summary>
        /// The copy is built through the value constructor, so it keeps IsSpecified but reports
        /// IsOverridden false even when the original was overridden.
        /// </summary>
        public object Clone()
        {
            // ICloneable is tried first, then a ManagementNamedValueCollection is copied through
            // its own Clone; any other value, reference types included, is returned as is and so
            // is shared with the original.
            T _Clone()
            {
                if (Value_ is System.ICloneable ICloneable)
                    return (T)ICloneable.Clone();

                if (Value_ is System.Management.ManagementNamedValueCollection Collection)
                    return (T)(object)Collection.Clone();

                return Value_;
            }

            // An unspecified option clones to a fresh empty one, dropping whatever Value_ holds.
            if (!IsSpecified)
                return new Option<T>();

            return new Option<T>(_Clone());
        }
    }

    /// <summary>
    /// Non-generic view that lets OptionsSet keep options of different T in one array.
    /// </summary>
    public interface IOption : System.ICloneable
    {
        public bool IsSpecified { get; }

        public bool IsOverridden { get; }
    }

    /// <summary>
    /// T is the concrete set type itself, so Clone can make a T through its parameterless
    /// constructor and return the same type.
    /// </summary>
    public abstract class OptionsSet<T> : System.ICloneable where T : OptionsSet<T>, System.ICloneable, new()
    {
        protected OptionsSet() { }

        /// <summary>
        /// Must be assigned before Clone is called, since Clone enumerates it.
        /// </summary>
        protected IOption[] Options_;

        /// <summary>
        /// Protected and write-only so Clone can store the copied array on the new T; the access
        /// through T is allowed because T derives from OptionsSet&lt;T&gt;.
        /// </summary>
        protected IOption[] Options { set => Options_ = value; }

        public object Clone()
        {
            // new T() runs the concrete constructor first; any array it stores in Options_ is then
            // replaced by the copies.
            var clone = new T();
            // Options are cloned in order, so each position in the copy holds the clone of the
            // same position in the original.
            clone.Options = [.. Options_.Select(option => option.Clone() as IOption)];
            return clone;
        }
    }

    #region Nodes

    /// <summary>
    /// Abstract builder steps; the section interfaces each class lists fix what may follow it in a
    /// chain.
    /// </summary>
    public static class node
    {
        #region Node

        /// <summary>
        /// Base of every step; holds the chain's Core and gives subclasses their route to it.
        /// </summary>
        public abstract class Node
        {
            /// <summary>
            /// Set once at construction and never replaced, so every step of a chain writes into
            /// the same Core.
            /// </summary>
            private readonly Core _Core;

            /// <summary>
            /// Private, so a Core can only come from the manager or from another node.
            /// </summary>
            private Node(Core core) => _Core = core;

            /// <summary>
            /// Starts a new chain with a fresh Core from the manager.
            /// </summary>
            protected Node(Manager manager) : this(manager.CreateCore()) { }

            /// <summary>
            /// Continues a chain: the new node reuses the given node's Core.
            /// </summary>
            protected Node(Node node) : this(node._Core) { }

            /// <summary>
            /// Records the management choice on the Core and returns the given node, so a step can
            /// select management and hand back its next node in one expression.
            /// </summary>
            protected N SetManagement<N>(N node) where N : Node
            {
                _Core.SetManagement();
                return node;
            }

            /// <summary>
            /// CDSP names the Connection.Dispenser result, because inside node the plain name
            /// Dispenser means node.Dispenser.
            /// </summary>
            protected POSX.Task<CDSP> DoCreate() => _Core.Create();

            protected POSX.Task<CDSP> DoCreate(System.Threading.CancellationToken cancellation) => _Core.Create(cancellation);
        }

        #endregion

        #region Dispenser

        /// <summary>
        /// Chain root and the only node built from a Manager, so the only one that creates a Core;
        /// from here a chain can create at once, set a priority or move to management.
        /// </summary>
        public abstract class Dispenser : node.Node, section.Create, section.Priority<Priority>, section.management.Type<Management>
        {
            protected Dispenser(Manager manager) : base(manager) { }

            public abstract POSX.Task<CDSP> Create();
            public abstract POSX.Task<CDSP> Create(System.Threading.CancellationToken cancellation);

            public abstract Priority Priority(Connection.Priority priority);

            public abstract Management Management();
        }

        #endregion

        #region Priority

        /// <summary>
        /// Offers only Create or Management, so along these steps a priority can be set at most
        /// once per chain.
        /// </summary>
        public abstract class Priority : node.Node, section.Create, section.management.Type<Management>
        {
            protected Priority(Node node) : base(node) { }

            public abstract POSX.Task<CDSP> Create();
            public abstract POSX.Task<CDSP> Create(System.Threading.CancellationToken cancellation);

            public abstract Management Management();
        }

        #endregion

        #region Management

        /// <summary>
        /// The namespace can be given by name, by a lambda stub or through the NamespaceSelector
        /// node, and all three lead to management.Namespace.
        /// </summary>
        public abstract class Management : node.Node, section.Create, section.management.Namespace<management.Namespace>, section.management.NamesapceStub<management.Namespace>, section.management.NamespaceBranch<management.NamespaceSelector>
        {
            protected Management(Node node) : base(node) { }

            public abstract POSX.Task<CDSP> Create();
            public abstract POSX.Task<CDSP> Create(System.Threading.CancellationToken cancellation);

            public abstract management.Namespace Namespace(string name);
            public abstract management.Namespace Namespace(System.Action<section.management.NamespaceSelector> stub);
            public abstract management.NamespaceSelector Namespace();
        }

        #region management

        public static class management
        {
            /// <summary>
            /// Generic selector node whose entries each return the Namespace step.
            /// </summary>
            public abstract class NamespaceSelector : node.Node, section.management.NamespaceSelector<Namespace>
            {
                protected NamespaceSelector(Node node) : base(node) { }

                public abstract Namespace CIMv2();
                public abstract Namespace CylenoBS();
                public abstract Namespace CylenoEM();
            }

            /// <summary>
            /// Void selector handed to the namespace stub lambda; being a Node, it shares the
            /// chain's Core.
            /// </summary>
            public abstract class NamespaceSelectorStub : node.Node, section.management.NamespaceSelector
            {
                protected NamespaceSelectorStub(Node node) : base(node) { }

                public abstract void CIMv2();
                public abstract void CylenoBS();
                public abstract void CylenoEM();
            }

            /// <summary>
            /// Host comes next, though the chain may also create here without naming a host or
            /// user.
            /// </summary>
            public abstract class Namespace : node.Node, section.Create, section.Host<Host>
            {
                protected Namespace(Node node) : base(node) { }

                public abstract POSX.Task<CDSP> Create();
                public abstract POSX.Task<CDSP> Create(System.Threading.CancellationToken cancellation);

                public abstract Host Host(ulong id);
                public abstract Host Host(System.Func<ulong> func_id);
                public abstract Host Host(Instance.Instance instance);
                public abstract Host Host(System.Func<Instance.Instance> func_instance);
                public abstract Host Host(System.Func<Catalog, Resource.IDeployable> deployable);
                public abstract Host Host(System.Func<System.Func<Catalog, Resource.IDeployable>> func_deployable);
            }

            /// <summary>
            /// Leads to User; its overloads mirror those of the section User step.
            /// </summary>
            public abstract class Host : node.Node, section.Create, section.User<User>
            {
                protected Host(Node node) : base(node) { }

                public abstract POSX.Task<CDSP> Create();
                public abstract POSX.Task<CDSP> Create(System.Threading.CancellationToken cancellation);

                public abstract User User(ulong id);
                public abstract User User(System.Func<ulong> func_id);
                public abstract User User(Instance.Instance instance);
                public abstract User User(System.Func<Instance.Instance> func_instance);
                public abstract User User(System.Func<Catalog, Resource.IDeployable> deployable);
                public abstract User User(System.Func<System.Func<Catalog, Resource.IDeployable>> func_deployable);
            }

            /// <summary>
            /// Hub of the management chain: each settings group returns here through Apply, so
            /// several groups can be set before Create, while the group nodes themselves offer no
            /// Create.
            /// </summary>
            public abstract class User :
                node.Node,
                section.Create,
                section.management.ConnectionBranch<Connection>,
                section.management.EnumerationBranch<Enumeration>,
                section.management.InvocationBranch<Invocation>,
                section.management.GettingBranch<Getting>
            {
                protected User(Node node) : base(node) { }

                public abstract POSX.Task<CDSP> Create();
                public abstract POSX.Task<CDSP> Create(System.Threading.CancellationToken cancellation);

                public abstract Connection Connection();

                public abstract Enumeration Enumeration();

                public abstract Invocation Invocation();

                public abstract Getting Getting();
            }

            #region connection

            /// <summary>
            /// Setters return this node so they chain. Impersonation() and Authentication() open a
            /// selector whose picks return here, the Action overloads stay here directly, and Apply
            /// goes back to User.
            /// </summary>
            public abstract class Connection :
                node.Node,
                section.management.Context<Connection>,
                section.management.Timeout<Connection>,
                section.management.Connection<Connection>,
                section.management.ImpersonationBranch<Impersonation>,
                section.management.ImpersonationStub<Connection>,
                section.management.AuthenticationBranch<Authentication>,
                section.management.AuthenticationStub<Connection>,
                section.Apply<User>
            {
                protected Connection(Node node) : base(node) { }

                public abstract Connection Context(System.Collections.Generic.Dictionary<string, object> map);
                public abstract Connection Context(System.Func<System.Collections.Generic.Dictionary<string, object>> func);
                public abstract Connection Timeout(System.TimeSpan span);
                public abstract Connection Timeout(System.Func<System.TimeSpan> func);
                public abstract Connection Locale(string locale);
                public abstract Connection Locale(System.Func<string> func);
                public abstract Connection Authority(string authority);
                public abstract Connection Authority(System.Func<string> func);
                public abstract Connection EnablePrivileges(bool enable);
                public abstract Connection EnablePrivileges(System.Func<bool> func);
                public abstract Impersonation Impersonation();
                public abstract Connection Impersonation(System.Action<section.management.Impersonation> stub);
                public abstract Authentication Authentication();
                public abstract Connection Authentication(System.Action<section.management.Authentication> stub);
                public abstract User Apply();
            }

            /// <summary>
            /// Every pick returns the Connection node.
            /// </summary>
            public abstract class Impersonation : node.Node, section.management.Impersonation<Connection>
            {
                protected Impersonation(Node node) : base(node) { }

                public abstract Connection Default();
                public abstract Connection Anonymous();
                public abstract Connection Identify();
                public abstract Connection Impersonate();
                public abstract Connection Delegate();
            }

            /// <summary>
            /// Void form passed to the Action overload of Connection.Impersonation.
            /// </summary>
            public abstract class ImpersonationStub : node.Node, section.management.Impersonation
            {
                protected ImpersonationStub(Node node) : base(node) { }

                public abstract void Default();
                public abstract void Anonymous();
                public abstract void Identify();
                public abstract void Impersonate();
                public abstract void Delegate();
            }

            /// <summary>
            /// Every pick returns the Connection node.
            /// </summary>
            public abstract class Authentication : node.Node,
                section.management.Authentication<Connection>
            {
                protected Authentication(Node node) : base(node) { }

                public abstract Connection Unchanged();
                public abstract Connection Default();
                public abstract Connection None();
                public abstract Connection Connect();
                public abstract Connection Call();
                public abstract Connection Packet();
                public abstract Connection PacketIntegrity();
                public abstract Connection PacketPrivacy();
            }

            /// <summary>
            /// Void form passed to the Action overload of Connection.Authentication.
            /// </summary>
            public abstract class AuthenticationStub : node.Node, section.management.Authentication
            {
                protected AuthenticationStub(Node node) : base(node) { }

                public abstract void Unchanged();
                public abstract void Default();
                public abstract void None();
                public abstract void Connect();
                public abstract void Call();
                public abstract void Packet();
                public abstract void PacketIntegrity();
                public abstract void PacketPrivacy();
            }

            #endregion

            #region enumeration

            /// <summary>
            /// Enumeration flags and block size together with the shared Context and Timeout; Apply
            /// returns to User.
            /// </summary>
            public abstract class Enumeration :
                node.Node,
                section.management.Context<Enumeration>,
                section.management.Timeout<Enumeration>,
                section.management.Enumeration<Enumeration>,
                section.Apply<User>
            {
                protected Enumeration(Node node) : base(node) { }

                public abstract Enumeration Context(System.Collections.Generic.Dictionary<string, object> map);
                public abstract Enumeration Context(System.Func<System.Collections.Generic.Dictionary<string, object>> func);
                public abstract Enumeration Timeout(System.TimeSpan span);
                public abstract Enumeration Timeout(System.Func<System.TimeSpan> func);
                public abstract Enumeration ReturnImmediately(bool value);
                public abstract Enumeration BlockSize(int value);
                public abstract Enumeration Rewindable(bool value);
                public abstract Enumeration UseAmendedQualifiers(bool value);
                public abstract Enumeration EnsureLocatable(bool value);
                public abstract Enumeration PrototypeOnly(bool value);
                public abstract Enumeration DirectRead(bool value);
                public abstract Enumeration EnumerateDeep(bool value);
                public abstract User Apply();
            }

            #endregion

            #region invocation

            /// <summary>
            /// Only Context and Timeout, the same shape as Getting, each routed to its own Core
            /// setter.
            /// </summary>
            public abstract class Invocation :
                node.Node,
                section.management.Context<Invocation>,
                section.management.Timeout<Invocation>,
                section.Apply<User>
            {
                protected Invocation(Node node) : base(node) { }

                public abstract Invocation Context(System.Collections.Generic.Dictionary<string, object> map);
                public abstract Invocation Context(System.Func<System.Collections.Generic.Dictionary<string, object>> func);
                public abstract Invocation Timeout(System.TimeSpan span);
                public abstract Invocation Timeout(System.Func<System.TimeSpan> func);
                public abstract User Apply();
            }

            #endregion

            #region getting

            /// <summary>
            /// Same shape as Invocation, but its values belong to the Getting setters on Core.
            /// </summary>
            public abstract class Getting :
                node.Node,
                section.management.Context<Getting>,
                section.management.Timeout<Getting>,
                section.Apply<User>
            {
                protected Getting(Node node) : base(node) { }

                public abstract Getting Context(System.Collections.Generic.Dictionary<string, object> map);
                public abstract Getting Context(System.Func<System.Collections.Generic.Dictionary<string, object>> func);
                public abstract Getting Timeout(System.TimeSpan span);
                public abstract Getting Timeout(System.Func<System.TimeSpan> func);
                public abstract User Apply();
            }

            #endregion
        }

        #endregion

        #endregion
    }

    #endregion

    #region IFace

    #region IManagement

    /// <summary>
    /// Connection tuning in System.Management types: a ManagementNamedValueCollection context and
    /// ImpersonationLevel and AuthenticationLevel values instead of named selector methods; the
    /// type parameter named node hides the static node class inside this interface.
    /// </summary>
    public interface sManagementConnectionTune<node>
    {
        public node Context(System.Management.ManagementNamedValueCollection context);

        public node Timeout(System.TimeSpan span);

        public node Locale(string locale);

        public node Authority(string authority);

        public node EnablePrivileges(bool enable);

        public node Impersonation(System.Management.ImpersonationLevel impersonation);

        public node Authentication(System.Management.AuthenticationLevel authentication);
    }

    /// <summary>
    /// Enumeration tuning with the same flags as the node Enumeration step, but context as a
    /// ManagementNamedValueCollection.
    /// </summary>
    public interface sManagementEnumerationTune<node>
    {
        public node Context(System.Management.ManagementNamedValueCollection context);

        public node Timeout(System.TimeSpan span);

        public node ReturnImmediately(bool value);

        public node BlockSize(int value);

        public node Rewindable(bool value);

        public node UseAmendedQualifiers(bool value);

        public node EnsureLocatable(bool value);

        public node PrototypeOnly(bool value);

        public node DirectRead(bool value);

        public node EnumerateDeep(bool value);
    }

    /// <summary>
    /// Context and Timeout only.
    /// </summary>
    public interface sManagementInvocationTune<node>
    {
        public node Context(System.Management.ManagementNamedValueCollection context);

        public node Timeout(System.TimeSpan span);
    }

    /// <summary>
    /// Opens connection, enumeration and invocation tuning, each returned as its own type
    /// parameter.
    /// </summary>
    public interface sManagementTune<nConnection, nEnumeration, nInvocation>
    {
        public nConnection Connection();

        public nEnumeration Enumeration();

        public nInvocation Invocation();
    }

    #region sManagementPolicy

    /// <summary>
    /// Host() without arguments sits beside id, Instance and resource-function overloads; the
    /// function here returns a Resource.Resource, not an IDeployable as in the section steps.
    /// </summary>
    public interface sManagementPolicy<nQuota, nHostPolicy>
    {
        public nQuota Quota();

        public nHostPolicy Host();

        public nHostPolicy Host(ulong id);

        public nHostPolicy Host(Instance.Instance instance);

        public nHostPolicy Host(System.Func<Catalog, Resource.Resource> resource);
    }

    #endregion

    #endregion

    #region sCreate

    /// <summary>
    /// Same members as section.Create.
    /// </summary>
    public interface sCreate
    {
        public POSX.Task<Dispenser> Create();

        public POSX.Task<Dispenser> Create(System.Threading.CancellationToken cancellation);
    }

    #endregion

    #region sPriority

    /// <summary>
    /// Set takes a nullable Priority; Get hands the value out through an out parameter and still
    /// returns the node, so the chain continues.
    /// </summary>
    public interface sPriorityDefalut<node>
    {
        public node Set(Priority? priority);

        public node Get(out Priority? priority);
    }

    #endregion

    #region sQuota

    /// <summary>
    /// Set leads to nApply, while Get returns node; the value is a nullable uint.
    /// </summary>
    public interface sQuotaAccess<nApply, node>
    {
        public nApply Set(uint? value);

        public node Get(out uint? value);
    }

    public interface sQuotaDefault<nQuotaApply, nDefault>
    {
        public nQuotaApply Reset();

        public nDefault Default();
    }

    #endregion

    #region sPolicy

    public interface sPolicy<nQuota, nManagementPolicy>
    {
        public nQuota Quota();

        public nManagementPolicy Management();
    }

    #region sUserPolicy

    public interface sUserPolicy<nQuota>
    {
        public nQuota Quota();
    }

    #endregion

    #region sHostPolicy

    /// <summary>
    /// User() without arguments plus the three identifying forms, mirroring sManagementPolicy.Host.
    /// </summary>
    public interface sHostPolicy<nQuota, nUserPolicy>
    {
        public nQuota Quota();

        public nUserPolicy User();

        public nUserPolicy User(ulong id);

        public nUserPolicy User(Instance.Instance instance);

        public nUserPolicy User(System.Func<Catalog, Resource.Resource> resource);
    }

    #endregion

    #endregion

    #region sApply

    /// <summary>
    /// Returns a Task rather than a node, so unlike section.Apply it ends a chain.
    /// </summary>
    public interface sApply
    {
        public POSX.Task Apply();
    }

    #endregion

    #region nManagementDefalut

    /// <summary>
    /// sTypeDefault and sType declare the same single Management method and differ only in name.
    /// </summary>
    public interface sTypeDefault<node>
    {
        public node Management();
    }

    #region sType

    public interface sType<node>
    {
        public node Management();
    }

    #endregion

    #region sNamespace

    public interface sNamespace<node>
    {
        public node Namespace(string @namespace);
    }

    #endregion

    #region sHost

    /// <summary>
    /// Three value forms, with no delegate-returning overloads as in section.Host.
    /// </summary>
    public interface sHost<node>
    {
        public node Host(ulong id);

        public node Host(Instance.Instance instance);

        public node Host(System.Func<Catalog, Resource.Resource> resource);
    }

    #endregion

    #region sUser

    public interface sUser<node>
    {
        public node User(ulong id);

        public node User(Instance.Instance instance);

        public node User(System.Func<Catalog, Resource.Resource> resource);
    }

    #endregion

    #endregion

    #region sRootDefault

    public interface sRootDefault<node>
    {
        public node Priority();
    }

    #endregion

    #region sRootManagementDefalut

    /// <summary>
    /// Same members as sManagementTune under another name.
    /// </summary>
    public interface sRootManagementDefalut<nConnection, nEnumeration, nInvocation>
    {
        public nConnection Connection();

        public nEnumeration Enumeration();

        public nInvocation Invocation();
    }

    #endregion

    #endregion
}
