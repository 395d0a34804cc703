/*
 * Builds target descriptions as trees of INode values under one named root container: a management
 * endpoint, a transitional or data integration service endpoint, or a composite of other targets.
 * A staged fluent builder collects the settings. Every stage of one chain writes into a single
 * shared Core, and each call returns the next allowed stage, so the types fix the order: optional
 * address, kind, namespace or section, authorization, optional timeouts, then Create. Create runs
 * the create method that the chosen kind stored. That method resolves any lazy address, port or
 * authorization sources and passes the results to a Private target constructor, which appends
 * values and containers under the root. Replicate goes the other way and wraps an existing tree in
 * the target class picked by its root name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Cyleno.DM.Requester.Authorization;
using Cyleno.DM.Requester.Interaction;

namespace Cyleno.DM.Requester.Target
{
    using Factory = Cyleno.DM.Requester.Target.Target.Public.Factory;
    using INode = Cyleno.DM.Requester.Interaction.INode;
    using Container = Cyleno.DM.Requester.Interaction.INode.Container;
    using Token = Cyleno.DM.Requester.Interaction.INode.Token;
    using TargetFluent = Cyleno.DM.Requester.Target.Target.Public.Fluent;
    using TargetFluentNodes = Cyleno.DM.Requester.Target.Target.Public.Fluent.Nodes;
    using AuthorizationFluentNodes = Cyleno.DM.Requester.Authorization.Authorization.Public.Fluent.Nodes;

    [DebuggerTypeProxy(typeof(Target.Public.TargetDebugView))]
    public abstract partial class Target : Interaction.INode, IEnumerable<INode>
    {
        /// <summary>
        /// The whole tree of this target lives in this one container, and every INode member below
        /// forwards to it, so a Target behaves as its root node. The field is readonly, and the
        /// Private subclasses append their values to it only inside their constructors.
        /// </summary>
        private readonly Container _Root;
        /// <summary>
        /// Starts an empty root with the given name. Replicate later matches on that name, so
        /// subclasses pass their Label name, or the literal "Requester" that equals
        /// Label.Requester.name.
        /// </summary>
        protected Target(string name)
        {
            _Root = INode.CreateRoot(name);
        }
        /// <summary>
        /// Wraps an existing tree instead of building one. The cast throws InvalidCastException
        /// when root is an INode that is not a Container, so only container roots can be wrapped,
        /// such as the ones the Private constructors produce.
        /// </summary>
        protected internal Target(INode root)
        {
            _Root = (Container)root;
        }
        /// <summary>
        /// Name is the root name, so a built target reports its kind label, e.g. "Management" or
        /// "Composite".
        /// </summary>
        public int Id { get { return _Root.Id; } }
        public string Name { get { return _Root.Name; } }
        /// <summary>
        /// The lookup, count, indexer and typed getters all act on the root's direct contents. For
        /// a Management target these are the Address, Namespace and Authorization entries and, when
        /// any timeout was set, the Options container.
        /// </summary>
        public bool Contains(Token id) { return _Root.Contains(id); }
        public int Count { get { return _Root.Count; } }
        public INode this[Token id] { get { return _Root[id]; } }
        public object Get() { return _Root.Get(); }
        public T Get<T>() { return _Root.Get<T>(); }
        public bool TryGet<T>([NotNullWhen(true)] out T value) { return _Root.TryGet<T>(out value); }
        public bool TryGetName(out string name) { return _Root.TryGetName(out name); }
        public bool Is<T>([NotNullWhen(true)] out INode<T> node) { return _Root.Is<T>(out node); }
        public INode<T> As<T>() { return _Root.As<T>(); }
        /// <summary>
        /// Returns the root's replica as a plain INode, not a Target. Core.Replicate turns such a
        /// node back into a typed target by its name. Private.Composite stores its members in this
        /// form.
        /// </summary>
        public INode Replicate() { return _Root.Replicate(); }
        /// <summary>
        /// Enumeration yields the root's children, which is also what the debugger view lists.
        /// </summary>
        public IEnumerator<INode> GetEnumerator() { return _Root.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        /// <summary>
        /// One Private.Factory instance serves every build. It keeps no fields, and each chain it
        /// starts makes its own Core, so concurrent chains do not share settings through it.
        /// </summary>
        public static Public.Factory Factory { get; } = new Private.Factory();

        public static partial class Public
        {
            #region DebugView
            /// <summary>
            /// Debugger proxy for Target: it shows the root's child nodes instead of the target's
            /// private field.
            /// </summary>
            public class TargetDebugView
            {
                private readonly Target _Target;
                public TargetDebugView(Target target) { _Target = target; }
                /// <summary>
                /// RootHidden makes the debugger list the array elements directly under the target
                /// instead of under a Nodes entry. ToArray takes a fresh snapshot each time the
                /// debugger reads the property.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
                public INode[] Nodes { get { return _Target.AsEnumerable().ToArray(); } }
            }
            #endregion
            #region Labels
            /// <summary>
            /// These are the node names written into target trees. The name of each kind is both
            /// the root name of its target and the key Core.Replicate switches on, so changing one
            /// changes which stored trees are recognized. Those name members are const because
            /// switch patterns need constants, while the static readonly labels cannot be used
            /// there.
            /// </summary>
            public static class Label
            {
                /// <summary>
                /// Section is the value key under which Transitional and DataIntegrationService
                /// roots store their section. SectionBS and SectionEM are the two section values
                /// that the BackupServer and EnterpriseManager steps write.
                /// </summary>
                public static readonly string Section = "Section";
                public static readonly string SectionBS = "BackupServer";
                public static readonly string SectionEM = "EnterpriseManager";
                public static readonly string Authorization = "Authorization";
                /// <summary>
                /// Timeout is the value key used inside each child container of a Management
                /// target's Options node.
                /// </summary>
                public static readonly string Timeout = "Timeout";
                public static class Management
                {
                    /// <summary>
                    /// The kind name of a Management root, matched by Core.Replicate.
                    /// </summary>
                    public const string name = "Management";
                    /// <summary>
                    /// These are the fixed namespace values written by the ManagementCyleno and
                    /// ManagementWindows steps. Namespace(string) writes the caller's own value
                    /// instead.
                    /// </summary>
                    internal static readonly string CylenoBS = @"root\CylenoBS";
                    internal static readonly string CylenoEM = @"root\CylenoEM";
                    internal static readonly string WindowsDefault = @"root\cimv2";
                    /// <summary>
                    /// Address and Namespace are value keys directly under a Management root.
                    /// Authorization names the container that holds the replicated authorization
                    /// node.
                    /// </summary>
                    public static readonly string Address = "Address";
                    public static readonly string Namespace = "Namespace";
                    public static readonly string Authorization = Public.Label.Authorization;
                    /// <summary>
                    /// Options and its four children name the containers that AppendOptions
                    /// creates: Options under the root, then one child per timeout that has a
                    /// value, each holding a Timeout value. These spellings are part of the stored
                    /// tree, so readers of a tree must use them exactly as given.
                    /// </summary>
                    public static class Options
                    {
                        public static readonly string name = "Options";
                        public static class Connection
                        {
                            public static readonly string name = "Connection";
                            public static readonly string Timeout = Public.Label.Timeout;
                        }
                        public static class Enumeration
                        {
                            public static readonly string name = "Enumeration";
                            public static readonly string Timeout = Public.Label.Timeout;
                        }
                        public static class Invocatoin
                        {
                            public static readonly string name = "Invocatoin";
                            public static readonly string Timeout = Public.Label.Timeout;
                        }
                        public static class Gethering
                        {
                            public static readonly string name = "Gethering";
                            public static readonly string Timeout = Public.Label.Timeout;
                        }
                    }
                }
                /// <summary>
                /// A Transitional root carries an optional Address value, a Section value and an
                /// Authorization container. Its name constant is what Core.Replicate matches.
                /// </summary>
                public static class Transitional
                {
                    public const string name = "Transitional";
                    public static readonly string Address = "Address";
                    public static readonly string Token = "Token";
                    public static readonly string Section = Public.Label.Section;
                    public static readonly string Authorization = Public.Label.Authorization;
                }
                /// <summary>
                /// A DataIntegrationService root carries an optional Address, an optional Port, a
                /// Section value and an Authorization container, written in that order by its
                /// constructors.
                /// </summary>
                public static class DataIntegrationService
                {
                    public const string name = "DataIntegrationService";
                    public static readonly string Address = "Address";
                    public static readonly string Port = "Port";
                    public static readonly string Section = Public.Label.Section;
                    public static readonly string Authorization = Public.Label.Authorization;
                }
                /// <summary>
                /// A Composite root holds one unnamed container per member target, each wrapping
                /// that member's replica.
                /// </summary>
                public static class Composite
                {
                    public const string name = "Composite";
                }
                /// <summary>
                /// A Requester root is created empty by Private.Requester, which passes the same
                /// literal as its name.
                /// </summary>
                public static class Requester
                {
                    public const string name = "Requester";
                }
            }
            #endregion
            /// <summary>
            /// There is one public abstract base per kind, so callers can test a target's type
            /// without reaching the Private constructors. Each base offers a named-root constructor
            /// for new targets and an INode constructor for Replicate.
            /// </summary>
            public abstract class Requester : Target
            {
                protected Requester(string name) : base(name) { }
                protected internal Requester(INode root) : base(root) { }
            }
            /// <summary>
            /// The INode constructor is protected internal, so only code in this assembly or a
            /// subclass can wrap an existing tree as a Management target.
            /// </summary>
            public abstract class Management : Target
            {
                protected Management(string name) : base(name) { }
                protected internal Management(INode target) : base(target) { }
            }
            public abstract class Transitional : Target
            {
                protected Transitional(string name) : base(name) { }
                protected internal Transitional(INode target) : base(target) { }
            }
            public abstract class DataIntegrationService : Target
            {
                protected DataIntegrationService(string name) : base(name) { }
                protected internal DataIntegrationService(INode target) : base(target) { }
            }
            public abstract class Composite : Target
            {
                protected Composite(string name) : base(name) { }
                protected internal Composite(INode target) : base(target) { }
            }

            /// <summary>
            /// These are the entry points handed to each member lambda of a composite. They can
            /// start an address, management or Cyleno chain, but this type has no Composite method,
            /// so a member lambda cannot start a nested composite through it.
            /// </summary>
            public abstract class InternalFactory
            {
                #region Абстракция
                #region API Public
                /// <summary>
                /// Starts a chain with an address that is resolved at Create. With the delegate
                /// overload's default of null, no address source is stored and Create falls back to
                /// the constructor without an address.
                /// </summary>
                public abstract TargetFluentNodes.Address Address(string address);
                public abstract TargetFluentNodes.Address Address(Func<string> func = null);

                /// <summary>
                /// Management fixes the kind at once and stores no address. Cyleno starts an
                /// address-less chain whose kind is chosen by the next step.
                /// </summary>
                public abstract TargetFluentNodes.Management Management();

                public abstract TargetFluentNodes.Cyleno Cyleno();
                #endregion
                #region API Internal
                /// <summary>
                /// Replicate wraps an existing tree by its root name. Requester builds an empty
                /// Requester target. Both are internal to the assembly.
                /// </summary>
                internal abstract Target Replicate(INode target);
                internal abstract Target Requester();
                #endregion
                protected InternalFactory() { }
                #endregion
            }

            /// <summary>
            /// Factory adds Composite to the inherited entry points and is the type of
            /// Target.Factory.
            /// </summary>
            public abstract class Factory : InternalFactory
            {
                protected Factory() : base() { }
                /// <summary>
                /// Each lambda receives the factory as an InternalFactory and returns a stage that
                /// can Create. See Private.Factory.Composite for when those member chains actually
                /// run.
                /// </summary>
                public abstract TargetFluentNodes.Composite Composite(params Func<InternalFactory, TargetFluent.Sections.ICreate>[] factory);
            }
            public static partial class Fluent
            {
                private partial class Core
                {
                    /// <summary>
                    /// Core is the mutable state behind one fluent chain. All stages of the chain
                    /// share one instance, so each step writes here and Create reads it. _Factory
                    /// holds the create method chosen by SetManagement, SetTransitional,
                    /// SetDataIntegrationService or SetComposite, and the last such call decides
                    /// the kind.
                    /// </summary>
                    private Func<Target> _Factory;
                    /// <summary>
                    /// For the address, a fixed string takes precedence over the delegate, which
                    /// runs only when a target is created. An address can therefore be supplied
                    /// late, and it is evaluated again on each Create.
                    /// </summary>
                    private string _Address;
                    private Func<string> _AddressFunc;
                    /// <summary>
                    /// Both _Namespace and _Section are passed as stored to the target
                    /// constructors, null included when no step set them.
                    /// </summary>
                    private string _Namespace;
                    private string _Section;
                    /// <summary>
                    /// The port value and the port delegate for a data integration service are read
                    /// through GetPort when that kind is created.
                    /// </summary>
                    private uint? _Port;
                    private Func<uint> _PortFunc;
                    /// <summary>
                    /// There are several authorization sources: a fixed value, a delegate, and for
                    /// each kind a plain factory and a fluent factory. The Get...Authorization
                    /// methods try them in a fixed order and keep the first result of the right
                    /// type, so which one wins does not depend on the order of the setter calls.
                    /// </summary>
                    private Authorization.Authorization _Authorization;
                    private Func<Authorization.Authorization> _AuthorizationFunc;
                    private Func<Authorization.Conventional.IFactory, Authorization.Authorization> _CFactory;
                    private Func<Authorization.Conventional.IFactory, AuthorizationFluentNodes.Final> _CFFactory;
                    private Func<Authorization.Cyleno.Transitional.IFactory, Authorization.Authorization> _TFactory;
                    private Func<Authorization.Cyleno.Transitional.IFactory, AuthorizationFluentNodes.Final> _TFFactory;
                    private Func<Authorization.Cyleno.DataIntegrationService.IFactory, Authorization.Authorization> _DFactory;
                    private Func<Authorization.Cyleno.DataIntegrationService.IFactory, AuthorizationFluentNodes.Final> _DFFactory;
                    /// <summary>
                    /// The member sequence of a composite is passed unchanged to Private.Composite,
                    /// which enumerates it when the target is built.
                    /// </summary>
                    private IEnumerable<Target> _Targets;
                    /// <summary>
                    /// A null timeout means no entry, so AppendOptions writes only the timeouts
                    /// that hold values.
                    /// </summary>
                    private TimeSpan? _ManagementConnectionTimeout;
                    private TimeSpan? _ManagementEnumerationTimeout;
                    private TimeSpan? _ManagementInvocatoinTimeout;
                    private TimeSpan? _ManagementGetheringTimeout;

                    /// <summary>
                    /// Returns true when an address resolves. Example: with SetAddress("h") and an
                    /// address delegate both stored, "h" is used and the delegate never runs. With
                    /// only a delegate that returns null, the result is false and the address-less
                    /// constructor is chosen.
                    /// </summary>
                    private bool GetAddress(out string address)
                    {
                        return null != (address = _Address ?? _AddressFunc?.Invoke() ?? null);
                    }
                    private bool GetNamespace(out string namespace_)
                    {
                        return null != (namespace_ = _Namespace ?? null);
                    }

                    /// <summary>
                    /// Resolves the management authorization: the fixed value, then the delegate,
                    /// then the Conventional factory, then the Conventional fluent factory whose
                    /// result is then created. Each later source is tried only if the earlier ones
                    /// gave nothing of type Conventional. The as casts discard results of other
                    /// types, so the search ends at Authorization.None. Example: a fixed
                    /// Transitional authorization on a management chain yields None unless a later
                    /// source supplies a Conventional one. The delegate still runs in that case.
                    /// </summary>
                    private Authorization.Authorization GetManagementAuthorization()
                    {
                        return _Authorization as Authorization.Conventional
                            ?? _AuthorizationFunc?.Invoke() as Authorization.Conventional
                            ?? _CFactory?.Invoke(Authorization.Authorization.Factory) as Authorization.Conventional
                            ?? _CFFactory?.Invoke(Authorization.Authorization.Factory).Create() as Authorization.Conventional
                            ?? Authorization.Authorization.None;
                    }
                    private Authorization.Authorization GetTransitionalAuthorization()
                    {
                        // Same precedence as the management lookup, but only a
                        // Cyleno.Transitional authorization qualifies. Anything else falls
                        // through, ending at Authorization.None.
                        return _Authorization as Authorization.Cyleno.Transitional
                            ?? _AuthorizationFunc?.Invoke() as Authorization.Cyleno.Transitional
                            ?? _TFactory?.Invoke(Authorization.Authorization.Factory) as Authorization.Cyleno.Transitional
                            ?? _TFFactory?.Invoke(Authorization.Authorization.Factory).Create() as Authorization.Cyleno.Transitional
                            ?? Authorization.Authorization.None;
                    }
                    private Authorization.Authorization GetDataIntegrationServiceAuthorization()
                    {
                        // Same precedence again, accepting only a Cyleno.DataIntegrationService
                        // authorization, with Authorization.None as the fallback.
                        return _Authorization as Authorization.Cyleno.DataIntegrationService
                            ?? _AuthorizationFunc?.Invoke() as Authorization.Cyleno.DataIntegrationService
                            ?? _DFactory?.Invoke(Authorization.Authorization.Factory) as Authorization.Cyleno.DataIntegrationService
                            ?? _DFFactory?.Invoke(Authorization.Authorization.Factory).Create() as Authorization.Cyleno.DataIntegrationService
                            ?? Authorization.Authorization.None;
                    }

                    /// <summary>
                    /// Builds a Management target at Create time. Only whether an address resolved
                    /// decides which constructor runs, and the namespace and the four timeouts pass
                    /// through as stored, nulls included.
                    /// </summary>
                    private Target CreateManagemant()
                    {
                        return GetAddress(out var address)
                             ? new Target.Private.Management(address, _Namespace, GetManagementAuthorization(), _ManagementConnectionTimeout, _ManagementEnumerationTimeout, _ManagementInvocatoinTimeout, _ManagementGetheringTimeout)
                             : new Target.Private.Management(_Namespace, GetManagementAuthorization(), _ManagementConnectionTimeout, _ManagementEnumerationTimeout, _ManagementInvocatoinTimeout, _ManagementGetheringTimeout);
                    }
                    /// <summary>
                    /// Builds a Transitional target the same way. Whether an address resolved picks
                    /// the constructor, and _Section carries the label written by BackupServer or
                    /// EnterpriseManager.
                    /// </summary>
                    private Target CreateTransitional()
                    {
                        return GetAddress(out var address)
                             ? new Target.Private.Transitional(address, _Section, GetTransitionalAuthorization())
                             : new Target.Private.Transitional(_Section, GetTransitionalAuthorization());
                    }
                    /// <summary>
                    /// The port is fetched before the address, and both constructors write it only
                    /// when it has a value.
                    /// </summary>
                    private Target CreateDataIntegrationService()
                    {
                        GetPort(out var port);
                        return GetAddress(out var address)
                             ? new Target.Private.DataIntegrationService(address, port, _Section, GetDataIntegrationServiceAuthorization())
                             : new Target.Private.DataIntegrationService(port, _Section, GetDataIntegrationServiceAuthorization());
                    }
                    /// <summary>
                    /// The member sequence is enumerated only inside the Private.Composite
                    /// constructor, so a deferred sequence runs here, once per Create.
                    /// </summary>
                    private Target CreateComposite()
                    {
                        return new Target.Private.Composite(_Targets);
                    }
                    #region API
                    #region API Make
                    /// <summary>
                    /// The setters only store values. Nothing is checked or resolved until Create,
                    /// and calling a setter again overwrites its field. The string and delegate
                    /// overloads of a setter fill separate fields, so both can be set at once.
                    /// </summary>
                    public void SetAddress(string address) { _Address = address; }
                    public void SetAddress(Func<string> func_address) { _AddressFunc = func_address; }
                    /// <summary>
                    /// Each kind setter stores a method group in _Factory. Whichever runs last
                    /// decides what Create builds.
                    /// </summary>
                    public void SetManagement() { _Factory = CreateManagemant; }
                    public void SetTransitional() { _Factory = CreateTransitional; }
                    public void SetDataIntegrationService() { _Factory = CreateDataIntegrationService; }
                    public void SetNamespace(string namespace_) { _Namespace = namespace_; }
                    public void SetSection(string section) { _Section = section; }
                    public void SetPort(uint port) { _Port = port; }
                    public void SetPort(Func<uint> func_port) { _PortFunc = func_port; }
                    /// <summary>
                    /// Each SetAuthorization overload fills its own field, so several sources can
                    /// coexist. The Get...Authorization method of the chosen kind decides which one
                    /// is used.
                    /// </summary>
                    public void SetAuthorization(Authorization.Authorization authorization) { _Authorization = authorization; }
                    public void SetAuthorization(Func<Authorization.Authorization> authorization_func) { _AuthorizationFunc = authorization_func; }
                    public void SetAuthorization(Func<Authorization.Conventional.IFactory, Authorization.Authorization> c_factory) { _CFactory = c_factory; }
                    public void SetAuthorization(Func<Authorization.Conventional.IFactory, AuthorizationFluentNodes.Final> cf_factory) { _CFFactory = cf_factory; }
                    public void SetAuthorization(Func<Authorization.Cyleno.Transitional.IFactory, Authorization.Authorization> t_factory) { _TFactory = t_factory; }
                    public void SetAuthorization(Func<Authorization.Cyleno.Transitional.IFactory, AuthorizationFluentNodes.Final> tf_factory) { _TFFactory = tf_factory; }
                    public void SetAuthorization(Func<Authorization.Cyleno.DataIntegrationService.IFactory, Authorization.Authorization> df_actory) { _DFactory = df_actory; }
                    public void SetAuthorization(Func<Authorization.Cyleno.DataIntegrationService.IFactory, AuthorizationFluentNodes.Final> df_factory) { _DFFactory = df_factory; }
                    /// <summary>
                    /// Wraps an existing tree in the Private class whose kind name equals the root
                    /// name, without touching any of this Core's settings. The switch has no
                    /// discard arm, so any other name, null included, throws
                    /// SwitchExpressionException. The matching constructors then cast the node to
                    /// Container.
                    /// </summary>
                    public Target Replicate(INode target)
                    {
                        return target.Name switch
                        {
                            Public.Label.Requester.name => new Private.Requester(target),
                            Public.Label.Management.name => new Private.Management(target),
                            Public.Label.Transitional.name => new Private.Transitional(target),
                            Public.Label.DataIntegrationService.name => new Private.DataIntegrationService(target),
                            Public.Label.Composite.name => new Private.Composite(target)
                        };
                    }
                    /// <summary>
                    /// SetComposite and SetTargets are called together by the Imp.Composite
                    /// constructor.
                    /// </summary>
                    public void SetComposite() { _Factory = CreateComposite; }
                    public void SetTargets(IEnumerable<Target> targets) { _Targets = targets; }

                    /// <summary>
                    /// Each timeout setter overwrites its field, null included.
                    /// _SetManagementTimeout calls all four together.
                    /// </summary>
                    public void SetManagementConnectionTimeout(TimeSpan? timeout) { _ManagementConnectionTimeout = timeout; }
                    public void SetManagementEnumerationTimeout(TimeSpan? timeout) { _ManagementEnumerationTimeout = timeout; }
                    public void SetManagementInvocatoinTimeout(TimeSpan? timeout) { _ManagementInvocatoinTimeout = timeout; }
                    public void SetManagementGetheringTimeout(TimeSpan? timeout) { _ManagementGetheringTimeout = timeout; }
                    #endregion
                    #region API Final
                    /// <summary>
                    /// Runs the create method chosen by the last kind setter. If no kind setter has
                    /// run, _Factory is null and this throws NullReferenceException. Each Imp path
                    /// that reaches a stage with Create sets a kind on the way. A second Create
                    /// builds a separate target and runs the stored delegates again.
                    /// </summary>
                    public Target Create()
                    {
                        return _Factory();
                    }
                    /// <summary>
                    /// Assigns and returns the same new target, so a caller can keep it while
                    /// continuing an expression.
                    /// </summary>
                    public Target Create(out Target result) { return result = Create(); }
                    #endregion

                    #endregion
                }
                /// <summary>
                /// These are the stages of the fluent builder. Each abstract stage exposes only the
                /// calls allowed next, and each call returns the following stage, so the compiler
                /// enforces the order. The Imp classes implement the stages.
                /// </summary>
                public static class Nodes
                {
                    /// <summary>
                    /// This is the base of every stage. A stage made with the parameterless
                    /// constructor starts a new Core. A stage made from another stage takes that
                    /// stage's Core, so a whole chain shares one state, and calling an earlier
                    /// stage again still writes into that shared state.
                    /// </summary>
                    public abstract class Node
                    {
                        private readonly Core _Core;
                        protected Node()
                        {
                            _Core = new Core();
                        }
                        protected Node(Node node)
                        {
                            _Core = node._Core;
                        }
                        #region API
                        #region API Make
                        /// <summary>
                        /// The _Set helpers write to this stage's Core and return the node passed
                        /// in. Callers build that node from this stage, so it shares the same Core.
                        /// The type parameter, also named Node, carries the exact stage type back
                        /// to the caller, so the returned value keeps the calls of the next stage.
                        /// </summary>
                        protected Node _SetAddress<Node>(Node node, string address) where Node : Nodes.Node
                        {
                            _Core.SetAddress(address);
                            return node;
                        }
                        protected Node _SetAddress<Node>(Node node, Func<string> func_address) where Node : Nodes.Node
                        {
                            _Core.SetAddress(func_address);
                            return node;
                        }
                        protected Node _SetManagement<Node>(Node node)
                        {
                            _Core.SetManagement();
                            return node;
                        }
                        protected Node _SetTransitional<Node>(Node node)
                        {
                            _Core.SetTransitional();
                            return node;
                        }
                        protected Node _SetDataIntegrationService<Node>(Node node)
                        {
                            _Core.SetDataIntegrationService();
                            return node;
                        }
                        protected Node _SetNamespace<Node>(Node node, string namespace_) where Node : Nodes.Node
                        {
                            _Core.SetNamespace(namespace_);
                            return node;
                        }
                        /// <summary>
                        /// These three helpers write the fixed namespace labels, and the section
                        /// helpers further down do the same for the two section labels.
                        /// </summary>
                        protected Node _SetNamespaceCylenoBS<Node>(Node node) where Node : Nodes.Node
                        {
                            _Core.SetNamespace(Public.Label.Management.CylenoBS);
                            return node;
                        }
                        protected Node _SetNamespaceCylenoEM<Node>(Node node) where Node : Nodes.Node
                        {
                            _Core.SetNamespace(Public.Label.Management.CylenoEM);
                            return node;
                        }
                        protected Node _SetNamespaceWindowsDefault<Node>(Node node) where Node : Nodes.Node
                        {
                            _Core.SetNamespace(Public.Label.Management.WindowsDefault);
                            return node;
                        }
                        protected Node _SetSection<Node>(Node node, string section) where Node : Nodes.Node
                        {
                            _Core.SetSection(section);
                            return node;
                        }
                        protected Node _SetSectionBS<Node>(Node node) where Node : Nodes.Node
                        {
                            _Core.SetSection(Public.Label.SectionBS);
                            return node;
                        }
                        protected Node _SetSectionEM<Node>(Node node) where Node : Nodes.Node
                        {
                            _Core.SetSection(Public.Label.SectionEM);
                            return node;
                        }
                        /// <summary>
                        /// The port helpers pick the fixed or the delegate overload of Core.SetPort
                        /// by argument type. A null delegate is stored as is.
                        /// </summary>
                        protected Node _SetPort<Node>(Node node, uint port) where Node : Nodes.Node
                        {
                            _Core.SetPort(port);
                            return node;
                        }
                        protected Node _SetPort<Node>(Node node, Func<uint> func_port) where Node : Nodes.Node
                        {
                            _Core.SetPort(func_port);
                            return node;
                        }
                        protected Node _SetAuthorization<Node>(Node node, global::Cyleno.DM.Requester.Authorization.Authorization authorization) where Node : Nodes.Node
                        {
                            _Core.SetAuthorization(authorization);
                            return node;
                        }
                        protected Node _SetAuthorization<Node>(Node node, Func<global::Cyleno.DM.Requester.Authorization.Authorization> authorization_func) where Node : Nodes.Node
                        {
                            _Core.SetAuthorization(authorization_func);
                            return node;
                        }
                        protected Node _SetAuthorization<Node>(Node node, Func<global::Cyleno.DM.Requester.Authorization.Conventional.IFactory, global::Cyleno.DM.Requester.Authorization.Authorization> c_factory) where Node : Nodes.Node
                        {
                            _Core.SetAuthorization(c_factory);
                            return node;
                        }
                        protected Node _SetAuthorization<Node>(Node node, Func<global::Cyleno.DM.Requester.Authorization.Conventional.IFactory, AuthorizationFluentNodes.Final> cf_factory) where Node : Nodes.Node
                        {
                            _Core.SetAuthorization(cf_factory);
                            return node;
                        }
                        protected Node _SetAuthorization<Node>(Node node, Func<global::Cyleno.DM.Requester.Authorization.Cyleno.Transitional.IFactory, global::Cyleno.DM.Requester.Authorization.Authorization> t_factory) where Node : Nodes.Node
                        {
                            _Core.SetAuthorization(t_factory);
                            return node;
                        }
                        protected Node _SetAuthorization<Node>(Node node, Func<global::Cyleno.DM.Requester.Authorization.Cyleno.Transitional.IFactory, AuthorizationFluentNodes.Final> tf_factory) where Node : Nodes.Node
                        {
                            _Core.SetAuthorization(tf_factory);
                            return node;
                        }
                        protected Node _SetAuthorization<Node>(Node node, Func<global::Cyleno.DM.Requester.Authorization.Cyleno.DataIntegrationService.IFactory, global::Cyleno.DM.Requester.Authorization.Authorization> df_actory) where Node : Nodes.Node
                        {
                            _Core.SetAuthorization(df_actory);
                            return node;
                        }
                        protected Node _SetAuthorization<Node>(Node node, Func<global::Cyleno.DM.Requester.Authorization.Cyleno.DataIntegrationService.IFactory, AuthorizationFluentNodes.Final> df_factory) where Node : Nodes.Node
                        {
                            _Core.SetAuthorization(df_factory);
                            return node;
                        }
                        /// <summary>
                        /// Uses no chain settings. It only runs Core's name-based dispatch.
                        /// </summary>
                        protected Target _Replicate(global::Cyleno.DM.Requester.Interaction.INode target)
                        {
                            return _Core.Replicate(target);
                        }
                        protected Node _SetComposite<Node>(Node node)
                        {
                            _Core.SetComposite();
                            return node;
                        }
                        protected Node _SetTargets<Node>(Node node, IEnumerable<Target> targets)
                        {
                            _Core.SetTargets(targets);
                            return node;
                        }
                        /// <summary>
                        /// Writes all four timeouts each time, so a null argument also replaces any
                        /// value stored before.
                        /// </summary>
                        protected Node _SetManagementTimeout<Node>(Node node, TimeSpan? connection, TimeSpan? enumeration, TimeSpan? invocation, TimeSpan? gathering)
                        {
                            _Core.SetManagementConnectionTimeout(connection);
                            _Core.SetManagementEnumerationTimeout(enumeration);
                            _Core.SetManagementInvocatoinTimeout(invocation);
                            _Core.SetManagementGetheringTimeout(gathering);
                            return node;
                        }
                        #endregion
                        #region API Final
                        /// <summary>
                        /// This is the last step for every stage that can create. The build happens
                        /// in Core.Create from whatever the chain has stored.
                        /// </summary>
                        protected Target _Create() { return _Core.Create(); }
                        protected Target _Create(out Target reault) { return _Core.Create(out reault); }
                        #endregion
                        #endregion
                    }
                    #region | Cyleno24 |
                    /// <summary>
                    /// This stage follows Factory.Address. The address is already stored, and the
                    /// next call chooses between management and the Cyleno kinds.
                    /// </summary>
                    public abstract class Address : Node,
                        TargetFluent.Sections.IManagement<TargetFluentNodes.Management>,
                        TargetFluent.Sections.ICyleno<TargetFluentNodes.Cyleno>
                    {
                        #region API

                        public abstract TargetFluentNodes.Management Management();
                        public abstract TargetFluentNodes.Cyleno Cyleno();
                        #endregion
                        #region Constructors
                        protected Address(Node node) : base(node) { }
                        protected Address() { }
                        #endregion
                    }
                    /// <summary>
                    /// Management stage: the namespace comes next, as a free string, the Windows
                    /// default, or one of the two Cyleno namespaces, and each path leads to
                    /// ManagementAuthorization.
                    /// </summary>
                    public abstract class Management : Node,
                        TargetFluent.Sections.INamespace<TargetFluentNodes.ManagementAuthorization>,
                        TargetFluent.Sections.IWindows<TargetFluentNodes.ManagementWindows>,
                        TargetFluent.Sections.ICyleno<TargetFluentNodes.ManagementCyleno>
                    {
                        #region API

                        public abstract TargetFluentNodes.ManagementAuthorization Namespace(string name);
                        public abstract TargetFluentNodes.ManagementWindows Windows();
                        public abstract TargetFluentNodes.ManagementCyleno Cyleno();
                        #endregion
                        #region Constructors
                        protected Management(Node node) : base(node) { }
                        protected Management() { }
                        #endregion
                    }
                    /// <summary>
                    /// ManagementWindows and ManagementCyleno only narrow the namespace choice.
                    /// Their single calls write the namespace and move on to authorization.
                    /// </summary>
                    public abstract class ManagementWindows : Node,
                        TargetFluent.Sections.INamespaceWindows<TargetFluentNodes.ManagementAuthorization>
                    {
                        #region API

                        public abstract TargetFluentNodes.ManagementAuthorization Default();
                        #endregion
                        #region Constructors
                        protected ManagementWindows(Node node) : base(node) { }
                        #endregion
                    }
                    public abstract class ManagementCyleno : Node,
                        TargetFluent.Sections.INamespaceCyleno<TargetFluentNodes.ManagementAuthorization>
                    {
                        #region API

                        public abstract TargetFluentNodes.ManagementAuthorization BackupServer();
                        public abstract TargetFluentNodes.ManagementAuthorization EnterpriseManager();
                        #endregion
                        #region Constructors
                        protected ManagementCyleno(Node node) : base(node) { }
                        #endregion
                    }
                    /// <summary>
                    /// Management authorization accepts a fixed value, a delegate, or a
                    /// Conventional factory in plain or fluent form. The choice is only stored here
                    /// and resolved at Create.
                    /// </summary>
                    public abstract class ManagementAuthorization : Node,
                        TargetFluent.Sections.IAuthorization<TargetFluentNodes.ManagementOptions>,
                        TargetFluent.Sections.IConventionalAuthorization<TargetFluentNodes.ManagementOptions>
                    {
                        #region API

                        public abstract TargetFluentNodes.ManagementOptions Authorization(Authorization.Authorization value);
                        public abstract TargetFluentNodes.ManagementOptions Authorization(Func<Authorization.Authorization> func);

                        public abstract TargetFluentNodes.ManagementOptions Authorization(Func<Authorization.Conventional.IFactory, Authorization.Authorization> factory);
                        public abstract TargetFluentNodes.ManagementOptions Authorization(Func<Authorization.Conventional.IFactory, AuthorizationFluentNodes.Final> factory);
                        #endregion
                        #region Constructors
                        protected ManagementAuthorization(Node node) : base(node) { }
                        #endregion
                    }

                    /// <summary>
                    /// Cyleno stage: chooses a data integration service with its port, or a
                    /// transitional endpoint. This choice is what sets the kind on both Cyleno
                    /// paths.
                    /// </summary>
                    public abstract class Cyleno : Node,
                        TargetFluent.Sections.IDataIntegrationService<TargetFluentNodes.DataIntegrationService>,
                        TargetFluent.Sections.ITransitional<TargetFluentNodes.Transitional>
                    {
                        #region API

                        public abstract TargetFluentNodes.DataIntegrationService DataIntegrationService(uint port);
                        public abstract TargetFluentNodes.DataIntegrationService DataIntegrationService(Func<uint> port = null);
                        public abstract TargetFluentNodes.Transitional Transitional();
                        #endregion
                        #region Constructors
                        protected Cyleno(Node node) : base(node) { }
                        protected Cyleno() { }
                        #endregion
                    }
                    /// <summary>
                    /// Transitional stage: the section is chosen next, and the authorization that
                    /// follows accepts only the Transitional factory types besides the fixed value
                    /// and the delegate.
                    /// </summary>
                    public abstract class Transitional : Node,
                        TargetFluent.Sections.INamespaceCyleno<TargetFluentNodes.TransitionalAuthorization>
                    {
                        #region API

                        public abstract TargetFluentNodes.TransitionalAuthorization BackupServer();
                        public abstract TargetFluentNodes.TransitionalAuthorization EnterpriseManager();
                        #endregion
                        #region Constructors
                        protected Transitional(Node node) : base(node) { }
                        protected Transitional() { }
                        #endregion
                    }
                    /// <summary>
                    /// Both the transitional and the data integration service authorization stages
                    /// lead to Final, so these paths have no timeout step.
                    /// </summary>
                    public abstract class TransitionalAuthorization : Node,
                        TargetFluent.Sections.IAuthorization<TargetFluentNodes.Final>,
                        TargetFluent.Sections.ITransitionalAuthorization<TargetFluentNodes.Final>
                    {
                        #region API
                        public abstract TargetFluentNodes.Final Authorization(Authorization.Authorization value);
                        public abstract TargetFluentNodes.Final Authorization(Func<Authorization.Authorization> func);

                        public abstract TargetFluentNodes.Final Authorization(Func<Authorization.Cyleno.Transitional.IFactory, Authorization.Authorization> factory);
                        public abstract TargetFluentNodes.Final Authorization(Func<Authorization.Cyleno.Transitional.IFactory, AuthorizationFluentNodes.Final> factory);
                        #endregion
                        #region Constructors
                        protected TransitionalAuthorization(Node node) : base(node) { }
                        #endregion
                    }

                    /// <summary>
                    /// Data integration service stage: the same two section choices as
                    /// Transitional, followed by authorization restricted to the
                    /// DataIntegrationService factory types.
                    /// </summary>
                    public abstract class DataIntegrationService : Node,
                        TargetFluent.Sections.INamespaceCyleno<TargetFluentNodes.DataIntegrationServiceAuthorization>
                    {
                        #region API

                        public abstract TargetFluentNodes.DataIntegrationServiceAuthorization BackupServer();
                        public abstract TargetFluentNodes.DataIntegrationServiceAuthorization EnterpriseManager();
                        #endregion
                        #region Constructors
                        protected DataIntegrationService(Node node) : base(node) { }
                        #endregion
                    }
                    public abstract class DataIntegrationServiceAuthorization : Node,
                        TargetFluent.Sections.IAuthorization<TargetFluentNodes.Final>,
                        TargetFluent.Sections.IDataIntegrationServiceAuthorization<TargetFluentNodes.Final>
                    {
                        #region API
                        public abstract TargetFluentNodes.Final Authorization(Authorization.Authorization value);
                        public abstract TargetFluentNodes.Final Authorization(Func<Authorization.Authorization> func);

                        public abstract TargetFluentNodes.Final Authorization(Func<Authorization.Cyleno.DataIntegrationService.IFactory, Authorization.Authorization> factory);
                        public abstract TargetFluentNodes.Final Authorization(Func<Authorization.Cyleno.DataIntegrationService.IFactory, AuthorizationFluentNodes.Final> factory);
                        #endregion
                        #region Constructors
                        protected DataIntegrationServiceAuthorization(Node node) : base(node) { }
                        #endregion
                    }
                    #endregion
                    /// <summary>
                    /// Replicator is a standalone stage with its own Core. It exists to reach the
                    /// shared Replicate dispatch.
                    /// </summary>
                    public abstract class Replicator : Node,
                        TargetFluent.Sections.IReplicate
                    {
                        #region API

                        public abstract Target Replicate(global::Cyleno.DM.Requester.Interaction.INode target);
                        #endregion
                        #region Constructors
                        protected Replicator() : base() { }
                        #endregion
                    }
                    /// <summary>
                    /// The Composite stage already holds its members and its kind, so Create is the
                    /// only call left.
                    /// </summary>
                    public abstract class Composite : Node,
                        TargetFluent.Sections.ICreate
                    {
                        #region OPTIONAL API

                        public abstract Target Create();
                        public abstract Target Create(out Target result);
                        #endregion
                        #region Constructors
                        protected Composite() : base() { }
                        #endregion
                    }

                    /// <summary>
                    /// ManagementOptions offers an optional Timeout step or an immediate Create.
                    /// Only the last argument of each Timeout overload is non-nullable, so earlier
                    /// timeouts can be skipped with null. Example: Timeout(null,
                    /// TimeSpan.FromSeconds(30)) sets only the enumeration timeout.
                    /// </summary>
                    public abstract class ManagementOptions : Node,
                        TargetFluent.Sections.IManagementTimeoutOptions<TargetFluentNodes.Final>,
                        TargetFluent.Sections.ICreate
                    {
                        #region OPTIONAL API
                        public abstract TargetFluentNodes.Final Timeout(TimeSpan connection);
                        public abstract TargetFluentNodes.Final Timeout(TimeSpan? connection, TimeSpan enumeration);
                        public abstract TargetFluentNodes.Final Timeout(TimeSpan? connection, TimeSpan? enumeration, TimeSpan invocation);
                        public abstract TargetFluentNodes.Final Timeout(TimeSpan? connection, TimeSpan? enumeration, TimeSpan? invocation, TimeSpan gathering);

                        public abstract Target Create();
                        public abstract Target Create(out Target result);
                        #endregion
                        #region Constructors
                        protected ManagementOptions(Node node) : base(node) { }
                        #endregion
                    }
                    /// <summary>
                    /// These stages form an options sub-builder. Every stage derives from a Factory
                    /// base, so a lambda given the first stage may stop after any step and return
                    /// what it has.
                    /// </summary>
                    public abstract class ManagementOptionsFactory : Node
                    {
                        protected ManagementOptionsFactory(Node node) : base(node) { }
                    }
                    /// <summary>
                    /// Offers Connection or Enumeration, each with or without a lambda that
                    /// receives the first stage of that sub-builder and returns its base type.
                    /// Choosing Connection moves on to ManagementOptionsEnumeration, while choosing
                    /// Enumeration skips ahead to ManagementOptionsInvoke.
                    /// </summary>
                    public abstract class ManagementOptionsConnectoin : ManagementOptionsFactory,
                        TargetFluent.Sections.IManagementOptionsConnection<TargetFluentNodes.ManagementOptionsEnumeration, TargetFluentNodes.ManagementOptionsConnectoinFactory, TargetFluentNodes.ManagementOptionsConnectoinAuthentication>,
                        TargetFluent.Sections.IManagementOptionsEnumeration<TargetFluentNodes.ManagementOptionsInvoke, TargetFluentNodes.ManagementOptionsEnumerationFactory, TargetFluentNodes.ManagementOptionsEnumerationBlockSize>
                    {
                        #region OPTIONAL API
                        public abstract TargetFluentNodes.ManagementOptionsEnumeration Connection();
                        public abstract TargetFluentNodes.ManagementOptionsEnumeration Connection(Func<TargetFluentNodes.ManagementOptionsConnectoinAuthentication, TargetFluentNodes.ManagementOptionsConnectoinFactory> factory);
                        public abstract TargetFluentNodes.ManagementOptionsInvoke Enumeration();
                        public abstract TargetFluentNodes.ManagementOptionsInvoke Enumeration(Func<TargetFluentNodes.ManagementOptionsEnumerationBlockSize, TargetFluentNodes.ManagementOptionsEnumerationFactory> factory);
                        #endregion
                        #region Constructors
                        protected ManagementOptionsConnectoin(Node node) : base(node) { }
                        #endregion
                    }
                    public abstract class ManagementOptionsConnectoinFactory : Node
                    {
                        protected ManagementOptionsConnectoinFactory(Node node) : base(node) { }
                    }
                    /// <summary>
                    /// Each connection stage exposes its own step and all later ones, which fixes
                    /// the order Authentication, Authority, Context, EnablePrivileges,
                    /// Impersonation, Locale, Timeout. Any step can be skipped, and none can be
                    /// repeated or called out of order. Returning this first stage unchanged from
                    /// the lambda skips every connection option.
                    /// </summary>
                    public abstract class ManagementOptionsConnectoinAuthentication : ManagementOptionsConnectoinFactory,
                        TargetFluent.Sections.IManagementOptionsConnectionAuthentication<TargetFluentNodes.ManagementOptionsConnectoinAuthority>,
                        TargetFluent.Sections.IManagementOptionsConnectionAuthority<TargetFluentNodes.ManagementOptionsConnectoinContext>,
                        TargetFluent.Sections.IManagementOptionsContext<TargetFluentNodes.ManagementOptionsConnectoinEnablePrivileges>,
                        TargetFluent.Sections.IManagementOptionsConnectionEnablePrivileges<TargetFluentNodes.ManagementOptionsConnectoinImpersonation>,
                        TargetFluent.Sections.IManagementOptionsConnectionImpersonation<TargetFluentNodes.ManagementOptionsConnectoinLocale>,
                        TargetFluent.Sections.IManagementOptionsConnectionLocale<TargetFluentNodes.ManagementOptionsConnectoinTimeout>,
                        TargetFluent.Sections.IManagementOptionsTimeout<TargetFluentNodes.ManagementOptionsConnectoinFinal>
                    {
                        #region OPTIONAL API
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinAuthority Authentication();
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinContext Authority();
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinEnablePrivileges Context();
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinImpersonation EnablePrivileges();
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinLocale Impersonation();
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinTimeout Locale();
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinFinal Timeout();
                        #endregion
                        #region Constructors
                        protected ManagementOptionsConnectoinAuthentication(Node node) : base(node) { }
                        #endregion
                    }
                    /// <summary>
                    /// From here each connection stage drops the step before it, so the calls still
                    /// available always follow the last step taken.
                    /// </summary>
                    public abstract class ManagementOptionsConnectoinAuthority : ManagementOptionsConnectoinFactory,
                        TargetFluent.Sections.IManagementOptionsConnectionAuthority<TargetFluentNodes.ManagementOptionsConnectoinContext>,
                        TargetFluent.Sections.IManagementOptionsContext<TargetFluentNodes.ManagementOptionsConnectoinEnablePrivileges>,
                        TargetFluent.Sections.IManagementOptionsConnectionEnablePrivileges<TargetFluentNodes.ManagementOptionsConnectoinImpersonation>,
                        TargetFluent.Sections.IManagementOptionsConnectionImpersonation<TargetFluentNodes.ManagementOptionsConnectoinLocale>,
                        TargetFluent.Sections.IManagementOptionsConnectionLocale<TargetFluentNodes.ManagementOptionsConnectoinTimeout>,
                        TargetFluent.Sections.IManagementOptionsTimeout<TargetFluentNodes.ManagementOptionsConnectoinFinal>
                    {
                        #region OPTIONAL API
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinContext Authority();
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinEnablePrivileges Context();
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinImpersonation EnablePrivileges();
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinLocale Impersonation();
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinTimeout Locale();
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinFinal Timeout();
                        #endregion
                        #region Constructors
                        protected ManagementOptionsConnectoinAuthority(Node node) : base(node) { }
                        #endregion
                    }
                    public abstract class ManagementOptionsConnectoinContext : ManagementOptionsConnectoinFactory,
                        TargetFluent.Sections.IManagementOptionsContext<TargetFluentNodes.ManagementOptionsConnectoinEnablePrivileges>,
                        TargetFluent.Sections.IManagementOptionsConnectionEnablePrivileges<TargetFluentNodes.ManagementOptionsConnectoinImpersonation>,
                        TargetFluent.Sections.IManagementOptionsConnectionImpersonation<TargetFluentNodes.ManagementOptionsConnectoinLocale>,
                        TargetFluent.Sections.IManagementOptionsConnectionLocale<TargetFluentNodes.ManagementOptionsConnectoinTimeout>,
                        TargetFluent.Sections.IManagementOptionsTimeout<TargetFluentNodes.ManagementOptionsConnectoinFinal>
                    {
                        #region OPTIONAL API
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinEnablePrivileges Context();
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinImpersonation EnablePrivileges();
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinLocale Impersonation();
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinTimeout Locale();
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinFinal Timeout();
                        #endregion
                        #region Constructors
                        protected ManagementOptionsConnectoinContext(Node node) : base(node) { }
                        #endregion
                    }
                    public abstract class ManagementOptionsConnectoinEnablePrivileges : ManagementOptionsConnectoinFactory,
                        TargetFluent.Sections.IManagementOptionsConnectionEnablePrivileges<TargetFluentNodes.ManagementOptionsConnectoinImpersonation>,
                        TargetFluent.Sections.IManagementOptionsConnectionImpersonation<TargetFluentNodes.ManagementOptionsConnectoinLocale>,
                        TargetFluent.Sections.IManagementOptionsConnectionLocale<TargetFluentNodes.ManagementOptionsConnectoinTimeout>,
                        TargetFluent.Sections.IManagementOptionsTimeout<TargetFluentNodes.ManagementOptionsConnectoinFinal>
                    {
                        #region OPTIONAL API
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinImpersonation EnablePrivileges();
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinLocale Impersonation();
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinTimeout Locale();
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinFinal Timeout();
                        #endregion
                        #region Constructors
                        protected ManagementOptionsConnectoinEnablePrivileges(Node node) : base(node) { }
                        #endregion
                    }
                    public abstract class ManagementOptionsConnectoinImpersonation : ManagementOptionsConnectoinFactory,
                        TargetFluent.Sections.IManagementOptionsConnectionImpersonation<TargetFluentNodes.ManagementOptionsConnectoinLocale>,
                        TargetFluent.Sections.IManagementOptionsConnectionLocale<TargetFluentNodes.ManagementOptionsConnectoinTimeout>,
                        TargetFluent.Sections.IManagementOptionsTimeout<TargetFluentNodes.ManagementOptionsConnectoinFinal>
                    {
                        #region OPTIONAL API
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinLocale Impersonation();
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinTimeout Locale();
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinFinal Timeout();
                        #endregion
                        #region Constructors
                        protected ManagementOptionsConnectoinImpersonation(Node node) : base(node) { }
                        #endregion
                    }
                    public abstract class ManagementOptionsConnectoinLocale : ManagementOptionsConnectoinFactory,
                        TargetFluent.Sections.IManagementOptionsConnectionLocale<TargetFluentNodes.ManagementOptionsConnectoinTimeout>,
                        TargetFluent.Sections.IManagementOptionsTimeout<TargetFluentNodes.ManagementOptionsConnectoinFinal>
                    {
                        #region OPTIONAL API
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinTimeout Locale();
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinFinal Timeout();
                        #endregion
                        #region Constructors
                        protected ManagementOptionsConnectoinLocale(Node node) : base(node) { }
                        #endregion
                    }
                    public abstract class ManagementOptionsConnectoinTimeout : ManagementOptionsConnectoinFactory,
                        TargetFluent.Sections.IManagementOptionsTimeout<TargetFluentNodes.ManagementOptionsConnectoinFinal>
                    {
                        #region OPTIONAL API
                        public abstract TargetFluentNodes.ManagementOptionsConnectoinFinal Timeout();
                        #endregion
                        #region Constructors
                        protected ManagementOptionsConnectoinTimeout(Node node) : base(node) { }
                        #endregion
                    }
                    /// <summary>
                    /// Timeout returns this stage, which has no further calls.
                    /// </summary>
                    public abstract class ManagementOptionsConnectoinFinal : ManagementOptionsConnectoinFactory
                    {
                        protected ManagementOptionsConnectoinFinal(Node node) : base(node) { }
                    }

                    /// <summary>
                    /// Enumeration stage: reached after Connection, it offers only Enumeration,
                    /// with or without a lambda, and leads to ManagementOptionsInvoke.
                    /// </summary>
                    public abstract class ManagementOptionsEnumeration : ManagementOptionsFactory,
                        TargetFluent.Sections.IManagementOptionsEnumeration<TargetFluentNodes.ManagementOptionsInvoke, TargetFluentNodes.ManagementOptionsEnumerationFactory, TargetFluentNodes.ManagementOptionsEnumerationBlockSize>
                    {
                        #region OPTIONAL API
                        public abstract TargetFluentNodes.ManagementOptionsInvoke Enumeration();
                        public abstract TargetFluentNodes.ManagementOptionsInvoke Enumeration(Func<TargetFluentNodes.ManagementOptionsEnumerationBlockSize, TargetFluentNodes.ManagementOptionsEnumerationFactory> factory);
                        #endregion
                        #region Constructors
                        protected ManagementOptionsEnumeration(Node node) : base(node) { }
                        #endregion
                    }
                    public abstract class ManagementOptionsEnumerationFactory : Node
                    {
                        protected ManagementOptionsEnumerationFactory(Node node) : base(node) { }
                    }
                    /// <summary>
                    /// The first enumeration stage offers BlockSize, which returns the Context
                    /// stage.
                    /// </summary>
                    public abstract class ManagementOptionsEnumerationBlockSize : ManagementOptionsEnumerationFactory,
                        TargetFluent.Sections.IManagementOptionsEnumerationBlockSize<TargetFluentNodes.ManagementOptionsEnumerationContext>
                    {
                        #region OPTIONAL API
                        public abstract TargetFluentNodes.ManagementOptionsEnumerationContext BlockSize();
                        #endregion
                        #region Constructors
                        protected ManagementOptionsEnumerationBlockSize(Node node) : base(node) { }
                        #endregion
                    }
                    public abstract class ManagementOptionsEnumerationContext : ManagementOptionsEnumerationFactory
                    {
                        protected ManagementOptionsEnumerationContext(Node node) : base(node) { }
                    }
                    public abstract class ManagementOptionsEnumerationDirectRead : ManagementOptionsEnumerationFactory
                    {
                        protected ManagementOptionsEnumerationDirectRead(Node node) : base(node) { }
                    }
                    public abstract class ManagementOptionsEnumerationEnsureLocatable : ManagementOptionsEnumerationFactory
                    {
                        protected ManagementOptionsEnumerationEnsureLocatable(Node node) : base(node) { }
                    }
                    public abstract class ManagementOptionsEnumerationEnumerateDeep : ManagementOptionsEnumerationFactory
                    {
                        protected ManagementOptionsEnumerationEnumerateDeep(Node node) : base(node) { }
                    }
                    public abstract class ManagementOptionsEnumerationPrototypeOnly : ManagementOptionsEnumerationFactory
                    {
                        protected ManagementOptionsEnumerationPrototypeOnly(Node node) : base(node) { }
                    }
                    public abstract class ManagementOptionsEnumerationReturnImmediately : ManagementOptionsEnumerationFactory
                    {
                        protected ManagementOptionsEnumerationReturnImmediately(Node node) : base(node) { }
                    }
                    public abstract class ManagementOptionsEnumerationRewindable : ManagementOptionsEnumerationFactory
                    {
                        protected ManagementOptionsEnumerationRewindable(Node node) : base(node) { }
                    }
                    public abstract class ManagementOptionsEnumerationTimeout : ManagementOptionsEnumerationFactory
                    {
                        protected ManagementOptionsEnumerationTimeout(Node node) : base(node) { }
                    }
                    public abstract class ManagementOptionsEnumerationUseAmendedQualifiers : ManagementOptionsEnumerationFactory
                    {
                        protected ManagementOptionsEnumerationUseAmendedQualifiers(Node node) : base(node) { }
                    }
                    public abstract class ManagementOptionsEnumerationFinal : ManagementOptionsEnumerationFactory
                    {
                        protected ManagementOptionsEnumerationFinal(Node node) : base(node) { }
                    }
                    public abstract class ManagementOptionsInvoke : ManagementOptionsFactory
                    {
                        protected ManagementOptionsInvoke(Node node) : base(node) { }
                    }
                    public abstract class ManagementOptionsInstance : ManagementOptionsFactory
                    {
                        protected ManagementOptionsInstance(Node node) : base(node) { }
                    }

                    /// <summary>
                    /// This Final stage is shared by the transitional and data integration service
                    /// paths and by the management path after Timeout, and only Create remains.
                    /// </summary>
                    public abstract class Final : Node,
                        TargetFluent.Sections.ICreate
                    {
                        #region API
                        public abstract Target Create();
                        public abstract Target Create(out Target result);
                        #endregion
                        #region Constructors
                        protected Final(Node node) : base(node) { }
                        #endregion
                    }
                }
                /// <summary>
                /// Sections are the capability interfaces the stages implement. The type parameter
                /// of each interface is the stage its calls return, which is how a stage names its
                /// successor.
                /// </summary>
                public static class Sections
                {
                    #region | Cyleno24 Section |
                    /// <summary>
                    /// These are the plain authorization sources shared by every kind. The
                    /// kind-specific interfaces below add the two factory forms for their own
                    /// factory type.
                    /// </summary>
                    public interface IAuthorization<Node> where Node : Nodes.Node
                    {
                        Node Authorization(Authorization.Authorization value);
                        Node Authorization(Func<Authorization.Authorization> func);
                    }
                    public interface IConventionalAuthorization<Node> where Node : Nodes.Node
                    {
                        Node Authorization(Func<Authorization.Conventional.IFactory, Authorization.Authorization> factory);
                        Node Authorization(Func<Authorization.Conventional.IFactory, AuthorizationFluentNodes.Final> factory);
                    }
                    /// <summary>
                    /// Implemented by ManagementOptions, Composite and Final, the only stages that
                    /// can end a chain.
                    /// </summary>
                    public interface ICreate
                    {
                        Target Create();
                        Target Create(out Target result);
                    }
                    public interface IDataIntegrationServiceAuthorization<Node> where Node : Nodes.Node
                    {
                        Node Authorization(Func<Authorization.Cyleno.DataIntegrationService.IFactory, Authorization.Authorization> factory);
                        Node Authorization(Func<Authorization.Cyleno.DataIntegrationService.IFactory, AuthorizationFluentNodes.Final> factory);
                    }
                    /// <summary>
                    /// The delegate overload defaults to null, so DataIntegrationService() with no
                    /// argument stores no port delegate.
                    /// </summary>
                    public interface IDataIntegrationService<Node> where Node : Nodes.Node
                    {
                        Node DataIntegrationService(uint port);
                        Node DataIntegrationService(Func<uint> port = null);
                    }
                    public interface IManagementOptionsConnectionAuthentication<Node>
                    {
                        Node Authentication();
                    }
                    public interface IManagementOptionsConnectionAuthority<Node>
                    {
                        Node Authority();
                    }
                    public interface IManagementOptionsConnectionEnablePrivileges<Node>
                    {
                        Node EnablePrivileges();
                    }
                    public interface IManagementOptionsConnectionImpersonation<Node>
                    {
                        Node Impersonation();
                    }
                    public interface IManagementOptionsConnectionLocale<Node>
                    {
                        Node Locale();
                    }
                    /// <summary>
                    /// In the option sub-builders, Node is the stage after the option, Factory is
                    /// the stage the lambda receives, and BaseFactory is the type it must return,
                    /// so the lambda may end at any stage that derives from that base.
                    /// </summary>
                    public interface IManagementOptionsConnection<Node, BaseFactory, Factory> where Node : Nodes.Node where Factory : Nodes.Node
                    {
                        Node Connection();
                        Node Connection(Func<Factory, BaseFactory> factory);
                    }
                    public interface IManagementOptionsContext<Node>
                    {
                        Node Context();
                    }
                    public interface IManagementOptionsEnumerationBlockSize<Node>
                    {
                        Node BlockSize();
                    }
                    public interface IManagementOptionsEnumerationDirectRead<Node>
                    {
                        Node DirectRead();
                    }
                    public interface IManagementOptionsEnumerationEnsureLocatable<Node>
                    {
                        Node EnsureLocatable();
                    }
                    public interface IManagementOptionsEnumerationEnumerateDeep<Node>
                    {
                        Node EnumerateDeep();
                    }
                    public interface IManagementOptionsEnumerationPrototypeOnly<Node>
                    {
                        Node PrototypeOnly();
                    }
                    public interface IManagementOptionsEnumerationReturnImmediately<Node>
                    {
                        Node ReturnImmediately();
                    }
                    public interface IManagementOptionsEnumerationRewindable<Node>
                    {
                        Node Rewindable();
                    }
                    public interface IManagementOptionsEnumeration<Node, BaseFactory, Factory> where Node : Nodes.Node where Factory : Nodes.Node
                    {
                        Node Enumeration();
                        Node Enumeration(Func<Factory, BaseFactory> factory);
                    }
                    public interface IManagementOptionsInstance<Node, BaseFactory, Factory> where Node : Nodes.Node where Factory : Nodes.Node
                    {
                        Node Instance(Func<Factory, BaseFactory> factory);
                    }
                    public interface IManagementOptionsInvoke<Node, BaseFactory, Factory> where Node : Nodes.Node where Factory : Nodes.Node
                    {
                        Node Invoke(Func<Factory, BaseFactory> factory);
                    }
                    public interface IManagementOptionsTimeout<Node>
                    {
                        Node Timeout();
                    }
                    public interface IManagementOptionsUseAmendedQualifiers<Node>
                    {
                        Node UseAmendedQualifiers();
                    }
                    public interface IManagementOptions<Node, BaseFactory, Factory> where Node : Nodes.Node where Factory : Nodes.Node
                    {
                        Node Options();
                        Node Options(Func<Factory, BaseFactory> factory);
                    }
                    /// <summary>
                    /// In each Timeout overload the final argument is non-nullable, so the number
                    /// of arguments picks the overload and at least the last given timeout has a
                    /// value.
                    /// </summary>
                    public interface IManagementTimeoutOptions<Node> where Node : Nodes.Node
                    {
                        Node Timeout(TimeSpan connection);
                        Node Timeout(TimeSpan? connection, TimeSpan enumeration);
                        Node Timeout(TimeSpan? connection, TimeSpan? enumeration, TimeSpan invocation);
                        Node Timeout(TimeSpan? connection, TimeSpan? enumeration, TimeSpan? invocation, TimeSpan gathering);
                    }
                    public interface IManagement<Node> where Node : Nodes.Node
                    {
                        Node Management();
                    }
                    /// <summary>
                    /// Used by three stages, each with its own return stage: on ManagementCyleno
                    /// the calls write namespaces, and on Transitional and DataIntegrationService
                    /// they write sections.
                    /// </summary>
                    public interface INamespaceCyleno<Node> where Node : Nodes.Node
                    {
                        Node BackupServer();
                        Node EnterpriseManager();
                    }
                    public interface INamespaceWindows<Node> where Node : Nodes.Node
                    {
                        Node Default();
                    }
                    public interface INamespace<Node> where Node : Nodes.Node
                    {
                        Node Namespace(string name);
                    }
                    /// <summary>
                    /// Replicate returns a typed Target for an existing tree. Unlike the other
                    /// sections, it leads to no further stage.
                    /// </summary>
                    public interface IReplicate
                    {
                        Target Replicate(global::Cyleno.DM.Requester.Interaction.INode target);
                    }
                    public interface ITransitionalAuthorization<Node> where Node : Nodes.Node
                    {
                        Node Authorization(Func<Authorization.Cyleno.Transitional.IFactory, Authorization.Authorization> factory);
                        Node Authorization(Func<Authorization.Cyleno.Transitional.IFactory, AuthorizationFluentNodes.Final> factory);
                    }
                    public interface ITransitional<Node> where Node : Nodes.Node
                    {
                        Node Transitional();
                    }
                    public interface ICyleno<Node> where Node : Nodes.Node
                    {
                        Node Cyleno();
                    }
                    public interface IWindows<Node> where Node : Nodes.Node
                    {
                        Node Windows();
                    }
                    #endregion
                }
            }
        }
        /// <summary>
        /// Private holds the concrete targets and builder stages. Callers reach them only through
        /// Target.Factory and the Public abstract types.
        /// </summary>
        static class Private
        {
            public class Requester
                : Target.Public.Requester
            {
                /// <summary>
                /// The literal equals Label.Requester.name, so Replicate recognizes the tree this
                /// constructor starts.
                /// </summary>
                public Requester()
                    : base("Requester")
                { }
                /// <summary>
                /// Used by Core.Replicate for trees named Requester.
                /// </summary>
                internal Requester(INode root)
                    : base(root)
                { }
            }
            public class Management
                : Target.Public.Management
            {
                /// <summary>
                /// Adds the Options container only when at least one timeout has a value, then one
                /// child container per non-null timeout, each with a Timeout value. Example:
                /// connection 5s and gethering 60s with the others null give Options holding
                /// Connection/Timeout=5s and Gethering/Timeout=60s. With all four null, no Options
                /// node is added.
                /// </summary>
                private void AppendOptions(TimeSpan? connection, TimeSpan? enumeration, TimeSpan? invocatoin, TimeSpan? gethering)
                {
                    if (connection.HasValue || enumeration.HasValue || invocatoin.HasValue || gethering.HasValue)
                    {
                        var options = _Root.AppendContainer(Target.Public.Label.Management.Options.name);
                        if (connection.HasValue)
                        {
                            var node = options.AppendContainer(Target.Public.Label.Management.Options.Connection.name);
                            node.AppendValue(Target.Public.Label.Management.Options.Connection.Timeout, connection.Value);
                        }
                        if (enumeration.HasValue)
                        {
                            var node = options.AppendContainer(Target.Public.Label.Management.Options.Enumeration.name);
                            node.AppendValue(Target.Public.Label.Management.Options.Enumeration.Timeout, enumeration.Value);
                        }
                        if (invocatoin.HasValue)
                        {
                            var node = options.AppendContainer(Target.Public.Label.Management.Options.Invocatoin.name);
                            node.AppendValue(Target.Public.Label.Management.Options.Invocatoin.Timeout, invocatoin.Value);
                        }
                        if (gethering.HasValue)
                        {
                            var node = options.AppendContainer(Target.Public.Label.Management.Options.Gethering.name);
                            node.AppendValue(Target.Public.Label.Management.Options.Gethering.Timeout, gethering.Value);
                        }
                    }
                }
                /// <summary>
                /// The address-less form writes Namespace, then an Authorization container holding
                /// the authorization's replica, then the optional Options.
                /// </summary>
                public Management(string namespace_, Authorization.Authorization authorization, TimeSpan? connection, TimeSpan? enumeration, TimeSpan? invocatoin, TimeSpan? gethering)
                    : base(Target.Public.Label.Management.name)
                {
                    _Root.AppendValue(Target.Public.Label.Management.Namespace, namespace_);
                    // The replica is added through an as cast, so it reaches Append as a Container
                    // only when Replicate returns one. Core passes in the result of
                    // GetManagementAuthorization here.
                    _Root.AppendContainer(Target.Public.Label.Authorization).Append(authorization.Replicate() as Container);
                    AppendOptions(connection, enumeration, invocatoin, gethering);
                }
                /// <summary>
                /// This form writes the same layout with an Address value first.
                /// </summary>
                public Management(string address, string namespace_, Authorization.Authorization authorization, TimeSpan? connection, TimeSpan? enumeration, TimeSpan? invocatoin, TimeSpan? gethering)
                    : base(Target.Public.Label.Management.name)
                {
                    _Root.AppendValue(Target.Public.Label.Management.Address, address);
                    _Root.AppendValue(Target.Public.Label.Management.Namespace, namespace_);
                    _Root.AppendContainer(Target.Public.Label.Authorization).Append(authorization.Replicate() as Container);
                    AppendOptions(connection, enumeration, invocatoin, gethering);
                }
                /// <summary>
                /// Replicate path: wraps an existing tree and appends nothing.
                /// </summary>
                internal Management(INode target)
                    : base(target)
                { }
            }
            public class Transitional
                : Target.Public.Transitional
            {
                /// <summary>
                /// Transitional root: Section then Authorization, and the address form writes
                /// Address before both.
                /// </summary>
                public Transitional(string section, Authorization.Authorization authorization)
                    : base(Target.Public.Label.Transitional.name)
                {
                    _Root.AppendValue(Target.Public.Label.Transitional.Section, section);
                    _Root.AppendContainer(Target.Public.Label.Authorization).Append(authorization.Replicate() as Container);
                }
                public Transitional(string address, string section, Authorization.Authorization authorization)
                    : base(Target.Public.Label.Transitional.name)
                {
                    _Root.AppendValue(Target.Public.Label.Transitional.Address, address);
                    _Root.AppendValue(Target.Public.Label.Transitional.Section, section);
                    _Root.AppendContainer(Target.Public.Label.Authorization).Append(authorization.Replicate() as Container);
                }
                internal Transitional(INode target)
                    : base(target)
                { }
            }
            public class DataIntegrationService
                : Target.Public.DataIntegrationService
            {
                /// <summary>
                /// Port is written only when it has a value, between the optional Address and the
                /// Section.
                /// </summary>
                public DataIntegrationService(uint? port, string section, Authorization.Authorization authorization)
                    : base(Target.Public.Label.DataIntegrationService.name)
                {
                    if (port.HasValue)
                    {
                        _Root.AppendValue(Target.Public.Label.DataIntegrationService.Port, port.Value);
                    }
                    _Root.AppendValue(Target.Public.Label.DataIntegrationService.Section, section);
                    _Root.AppendContainer(Target.Public.Label.Authorization).Append(authorization.Replicate() as Container);
                }
                public DataIntegrationService(string address, uint? port, string section, Authorization.Authorization authorization)
                    : base(Target.Public.Label.DataIntegrationService.name)
                {
                    _Root.AppendValue(Target.Public.Label.DataIntegrationService.Address, address);
                    if (port.HasValue)
                    {
                        _Root.AppendValue(Target.Public.Label.DataIntegrationService.Port, port.Value);
                    }
                    _Root.AppendValue(Target.Public.Label.DataIntegrationService.Section, section);
                    _Root.AppendContainer(Target.Public.Label.Authorization).Append(authorization.Replicate() as Container);
                }
                internal DataIntegrationService(INode target)
                    : base(target)
                { }
            }
            public class Composite
                : Target.Public.Composite
            {
                /// <summary>
                /// Each member gets its own unnamed container holding its replica, in the order of
                /// the sequence. The hard cast throws InvalidCastException if a member's replica is
                /// not a Container. Enumerating targets here runs any deferred query, including the
                /// member chains' Create calls from Factory.Composite.
                /// </summary>
                public Composite(IEnumerable<Target> targets)
                    : base(Target.Public.Label.Composite.name)
                {
                    foreach (var target in targets)
                    {
                        _Root.AppendContainer().Append((Container)target.Replicate());
                    }
                }
                /// <summary>
                /// Replicate path for trees named Composite. The member containers are taken as
                /// they are, not turned back into typed targets.
                /// </summary>
                internal Composite(INode target)
                    : base(target)
                { }
            }

            /// <summary>
            /// These are the entry points of the fluent builder. Address, Management, Cyleno and
            /// Composite each start a new chain on a fresh Core.
            /// </summary>
            public class Factory
                : Target.Public.Factory
            {
                public Factory()
                    : base()
                {
                }
                public override TargetFluentNodes.Address Address(string address)
                {
                    return new Target.Private.Fluent.Imp.Address(address);
                }
                public override TargetFluentNodes.Address Address(Func<string> func)
                {
                    return new Target.Private.Fluent.Imp.Address(func);
                }

                public override TargetFluentNodes.Management Management()
                {
                    return new Target.Private.Fluent.Imp.Management();
                }

                public override TargetFluentNodes.Cyleno Cyleno()
                {
                    return new Target.Private.Fluent.Imp.Cyleno();
                }

                /// <summary>
                /// Select is deferred, so the member lambdas and their Create calls run when the
                /// composite's Create enumerates the sequence, not here. They run again on each
                /// further Create of the same chain and produce new member targets each time. Each
                /// member lambda starts its own chain and Core. Passing no lambdas yields a
                /// composite with no members.
                /// </summary>
                public override TargetFluentNodes.Composite Composite(params Func<Target.Public.InternalFactory, TargetFluent.Sections.ICreate>[] factory)
                {
                    return new Target.Private.Fluent.Imp.Composite(factory.Select(target => target(this).Create()));
                }

                /// <summary>
                /// A new Replicator is made per call, and its dispatch reads only the node's name.
                /// </summary>
                internal override Target Replicate(INode target)
                {
                    return new Target.Private.Fluent.Imp.Replicator().Replicate(target);
                }
                internal override Target Requester()
                {
                    return new Target.Private.Requester();
                }
            }

            public static class Fluent
            {
                public static class Imp
                {
                    /// <summary>
                    /// The Imp classes implement the stages. Each transition builds the next stage
                    /// from this one, so the Core is shared, and calls the _Set helper that records
                    /// the step.
                    /// </summary>
                    public class Address
                        : Target.Public.Fluent.Nodes.Address
                    {
                        public Address(TargetFluentNodes.Node node)
                            : base(node)
                        {
                        }
                        /// <summary>
                        /// The string and delegate forms start a fresh Core and fill separate
                        /// address fields.
                        /// </summary>
                        public Address(string address)
                        {
                            _SetAddress(this, address);
                        }
                        public Address(Func<string> address_func)
                        {
                            _SetAddress(this, address_func);
                        }

                        public override TargetFluentNodes.Management Management()
                        {
                            // Choosing Management after Address fixes the kind immediately.
                            // Address.Cyleno below leaves the kind open until
                            // DataIntegrationService or Transitional is chosen.
                            return _SetManagement(new Private.Fluent.Imp.Management(this));
                        }

                        public override TargetFluentNodes.Cyleno Cyleno()
                        {
                            return new Private.Fluent.Imp.Cyleno(this);
                        }
                    }
                    public class Management
                        : Target.Public.Fluent.Nodes.Management
                    {
                        public Management(TargetFluentNodes.Node node)
                            : base(node)
                        {
                        }
                        /// <summary>
                        /// The entry from Factory.Management starts a fresh Core and sets the
                        /// management kind at once. No address is ever stored on this path, so
                        /// Create uses the address-less constructor.
                        /// </summary>
                        public Management()
                        {
                            _SetManagement(this);
                        }
                        #region Cyleno

                        /// <summary>
                        /// The namespace is written during the transition, and the new
                        /// ManagementAuthorization stage shares the Core.
                        /// </summary>
                        public override TargetFluentNodes.ManagementAuthorization Namespace(string name)
                        {
                            return _SetNamespace(new Private.Fluent.Imp.ManagementAuthorization(this), name);
                        }

                        /// <summary>
                        /// Windows and Cyleno write nothing themselves. The namespace is written by
                        /// the call made on the stage they return.
                        /// </summary>
                        public override TargetFluentNodes.ManagementWindows Windows()
                        {
                            return new Private.Fluent.Imp.ManagementWindows(this);
                        }

                        public override TargetFluentNodes.ManagementCyleno Cyleno()
                        {
                            return new Private.Fluent.Imp.ManagementCyleno(this);
                        }
                        #endregion
                    }
                    public class ManagementWindows
                        : Target.Public.Fluent.Nodes.ManagementWindows
                    {
                        public ManagementWindows(TargetFluentNodes.Node node)
                            : base(node)
                        {
                        }
                        /// <summary>
                        /// Writes the Windows default namespace label.
                        /// </summary>
                        public override TargetFluentNodes.ManagementAuthorization Default()
                        {
                            return _SetNamespaceWindowsDefault(new Private.Fluent.Imp.ManagementAuthorization(this));
                        }
                    }
                    public class ManagementCyleno
                        : Target.Public.Fluent.Nodes.ManagementCyleno
                    {
                        public ManagementCyleno(TargetFluentNodes.Node node)
                            : base(node)
                        {
                        }
                        /// <summary>
                        /// BackupServer and EnterpriseManager write the CylenoBS or CylenoEM
                        /// namespace labels.
                        /// </summary>
                        public override TargetFluentNodes.ManagementAuthorization BackupServer()
                        {
                            return _SetNamespaceCylenoBS(new Private.Fluent.Imp.ManagementAuthorization(this));
                        }

                        public override TargetFluentNodes.ManagementAuthorization EnterpriseManager()
                        {
                            return _SetNamespaceCylenoEM(new Private.Fluent.Imp.ManagementAuthorization(this));
                        }
                    }

                    public class ManagementAuthorization
                        : Target.Public.Fluent.Nodes.ManagementAuthorization
                    {
                        public ManagementAuthorization(TargetFluentNodes.Node node)
                            : base(node)
                        {
                        }

                        /// <summary>
                        /// The four overloads each store their own source and move on to
                        /// ManagementOptions. Resolution waits for Create, where only a
                        /// Conventional result is accepted.
                        /// </summary>
                        public override TargetFluentNodes.ManagementOptions Authorization(global::Cyleno.DM.Requester.Authorization.Authorization value)
                        {
                            return _SetAuthorization(new Private.Fluent.Imp.ManagementOptions(this), value);
                        }

                        public override TargetFluentNodes.ManagementOptions Authorization(Func<global::Cyleno.DM.Requester.Authorization.Authorization> func)
                        {
                            return _SetAuthorization(new Private.Fluent.Imp.ManagementOptions(this), func);
                        }
                        public override TargetFluentNodes.ManagementOptions Authorization(Func<global::Cyleno.DM.Requester.Authorization.Conventional.IFactory, global::Cyleno.DM.Requester.Authorization.Authorization> factory)
                        {
                            return _SetAuthorization(new Private.Fluent.Imp.ManagementOptions(this), factory);
                        }
                        public override TargetFluentNodes.ManagementOptions Authorization(Func<global::Cyleno.DM.Requester.Authorization.Conventional.IFactory, AuthorizationFluentNodes.Final> factory)
                        {
                            return _SetAuthorization(new Private.Fluent.Imp.ManagementOptions(this), factory);
                        }
                    }
                    public class Cyleno
                        : Target.Public.Fluent.Nodes.Cyleno
                    {
                        public Cyleno(TargetFluentNodes.Node node)
                            : base(node)
                        {
                        }
                        /// <summary>
                        /// The entry from Factory.Cyleno starts a fresh Core with no address and no
                        /// kind yet.
                        /// </summary>
                        public Cyleno()
                        {
                        }

                        /// <summary>
                        /// Stores the port, then sets the kind, and returns the
                        /// DataIntegrationService stage that both helpers passed through.
                        /// </summary>
                        public override TargetFluentNodes.DataIntegrationService DataIntegrationService(uint port)
                        {
                            return _SetDataIntegrationService(_SetPort(new Private.Fluent.Imp.DataIntegrationService(this), port));
                        }
                        public override TargetFluentNodes.DataIntegrationService DataIntegrationService(Func<uint> port_func = null)
                        {
                            return _SetDataIntegrationService(_SetPort(new Private.Fluent.Imp.DataIntegrationService(this), port_func));
                        }

                        /// <summary>
                        /// Choosing Transitional sets the kind, and the section and authorization
                        /// follow.
                        /// </summary>
                        public override TargetFluentNodes.Transitional Transitional()
                        {
                            return _SetTransitional(new Private.Fluent.Imp.Transitional(this));
                        }
                    }
                    public class Transitional
                        : Target.Public.Fluent.Nodes.Transitional
                    {
                        public Transitional(TargetFluentNodes.Node node)
                            : base(node)
                        {
                        }
                        public Transitional()
                        {
                        }

                        /// <summary>
                        /// Writes the section label "BackupServer" or "EnterpriseManager". The
                        /// DataIntegrationService stage uses the same labels.
                        /// </summary>
                        public override TargetFluentNodes.TransitionalAuthorization BackupServer()
                        {
                            return _SetSectionBS(new Private.Fluent.Imp.TransitionalAuthorization(this));
                        }

                        public override TargetFluentNodes.TransitionalAuthorization EnterpriseManager()
                        {
                            return _SetSectionEM(new Private.Fluent.Imp.TransitionalAuthorization(this));
                        }
                    }
                    public class TransitionalAuthorization
                        : Target.Public.Fluent.Nodes.TransitionalAuthorization
                    {
                        public TransitionalAuthorization(TargetFluentNodes.Node node)
                            : base(node)
                        {
                        }

                        /// <summary>
                        /// Each overload records one source. At Create, only a Cyleno.Transitional
                        /// result is kept, and otherwise Authorization.None is used.
                        /// </summary>
                        public override TargetFluentNodes.Final Authorization(global::Cyleno.DM.Requester.Authorization.Authorization value)
                        {
                            return _SetAuthorization(new Private.Fluent.Imp.Final(this), value);
                        }

                        public override TargetFluentNodes.Final Authorization(Func<global::Cyleno.DM.Requester.Authorization.Authorization> func)
                        {
                            return _SetAuthorization(new Private.Fluent.Imp.Final(this), func);
                        }
                        public override TargetFluentNodes.Final Authorization(Func<global::Cyleno.DM.Requester.Authorization.Cyleno.Transitional.IFactory, global::Cyleno.DM.Requester.Authorization.Authorization> factory)
                        {
                            return _SetAuthorization(new Private.Fluent.Imp.Final(this), factory);
                        }
                        public override TargetFluentNodes.Final Authorization(Func<global::Cyleno.DM.Requester.Authorization.Cyleno.Transitional.IFactory, AuthorizationFluentNodes.Final> factory)
                        {
                            return _SetAuthorization(new Private.Fluent.Imp.Final(this), factory);
                        }
                    }

                    public class DataIntegrationService
                        : Target.Public.Fluent.Nodes.DataIntegrationService
                    {
                        public DataIntegrationService(TargetFluentNodes.Node node)
                            : base(node)
                        {
                        }

                        public override TargetFluentNodes.DataIntegrationServiceAuthorization BackupServer()
                        {
                            // Writes the section, which CreateDataIntegrationService passes to the
                            // target after the port.
                            return _SetSectionBS(new Private.Fluent.Imp.DataIntegrationServiceAuthorization(this));
                        }

                        public override TargetFluentNodes.DataIntegrationServiceAuthorization EnterpriseManager()
                        {
                            return _SetSectionEM(new Private.Fluent.Imp.DataIntegrationServiceAuthorization(this));
                        }
                    }
                    public class DataIntegrationServiceAuthorization
                        : Target.Public.Fluent.Nodes.DataIntegrationServiceAuthorization
                    {
                        public DataIntegrationServiceAuthorization(TargetFluentNodes.Node node)
                            : base(node)
                        {
                        }

                        /// <summary>
                        /// Each overload records one source. At Create, only a
                        /// Cyleno.DataIntegrationService result is kept.
                        /// </summary>
                        public override TargetFluentNodes.Final Authorization(global::Cyleno.DM.Requester.Authorization.Authorization value)
                        {
                            return _SetAuthorization(new Private.Fluent.Imp.Final(this), value);
                        }

                        public override TargetFluentNodes.Final Authorization(Func<global::Cyleno.DM.Requester.Authorization.Authorization> func)
                        {
                            return _SetAuthorization(new Private.Fluent.Imp.Final(this), func);
                        }

                        public override TargetFluentNodes.Final Authorization(Func<global::Cyleno.DM.Requester.Authorization.Cyleno.DataIntegrationService.IFactory, global::Cyleno.DM.Requester.Authorization.Authorization> factory)
                        {
                            return _SetAuthorization(new Private.Fluent.Imp.Final(this), factory);
                        }
                        public override TargetFluentNodes.Final Authorization(Func<global::Cyleno.DM.Requester.Authorization.Cyleno.DataIntegrationService.IFactory, AuthorizationFluentNodes.Final> factory)
                        {
                            return _SetAuthorization(new Private.Fluent.Imp.Final(this), factory);
                        }
                    }

                    public class Replicator
                        : Target.Public.Fluent.Nodes.Replicator
                    {
                        public Replicator()
                        {
                        }

                        /// <summary>
                        /// Goes straight to Core.Replicate, and no chain settings are involved.
                        /// </summary>
                        public override Target Replicate(global::Cyleno.DM.Requester.Interaction.INode target)
                        {
                            return _Replicate(target);
                        }
                    }

                    public class Composite
                        : Target.Public.Fluent.Nodes.Composite
                    {
                        /// <summary>
                        /// Sets the kind and the members in one step, so a Composite stage can
                        /// Create as soon as it exists.
                        /// </summary>
                        public Composite(IEnumerable<Target> targets)
                        {
                            _SetTargets(_SetComposite(this), targets);
                        }

                        public override Target Create() { return _Create(); }

                        public override Target Create(out Target result) { return _Create(out result); }
                    }

                    public class ManagementOptions
                        : Target.Public.Fluent.Nodes.ManagementOptions
                    {
                        public ManagementOptions(TargetFluentNodes.Node node)
                            : base(node)
                        {
                        }

                        /// <summary>
                        /// In _SetManagementTimeout, default for a TimeSpan? parameter is null, so
                        /// only the timeouts given are stored. Example:
                        /// Timeout(TimeSpan.FromSeconds(10)) stores a connection timeout of 10s and
                        /// sets the other three to null.
                        /// </summary>
                        public override TargetFluentNodes.Final Timeout(TimeSpan connection)
                        {
                            return _SetManagementTimeout(new Private.Fluent.Imp.Final(this), connection, default, default, default);
                        }
                        public override TargetFluentNodes.Final Timeout(TimeSpan? connection, TimeSpan enumeration)
                        {
                            return _SetManagementTimeout(new Private.Fluent.Imp.Final(this), connection, enumeration, default, default);
                        }
                        public override TargetFluentNodes.Final Timeout(TimeSpan? connection, TimeSpan? enumeration, TimeSpan invocation)
                        {
                            return _SetManagementTimeout(new Private.Fluent.Imp.Final(this), connection, enumeration, invocation, default);
                        }
                        public override TargetFluentNodes.Final Timeout(TimeSpan? connection, TimeSpan? enumeration, TimeSpan? invocation, TimeSpan gathering)
                        {
                            return _SetManagementTimeout(new Private.Fluent.Imp.Final(this), connection, enumeration, invocation, gathering);
                        }

                        /// <summary>
                        /// Create without Timeout leaves all four timeouts null, so the Management
                        /// target gets no Options container.
                        /// </summary>
                        public override Target Create() { return _Create(); }

                        public override Target Create(out Target result) { return _Create(out result); }
                    }
                    public class Final
                        : Target.Public.Fluent.Nodes.Final
                    {
                        public Final(TargetFluentNodes.Node node)
                            : base(node)
                        {
                        }

                        /// <summary>
                        /// Final is shared by several paths, and Create builds whichever kind the
                        /// chain set.
                        /// </summary>
                        public override Target Create() { return _Create(); }

                        public override Target Create(out Target result) { return _Create(out result); }
                    }
                }
            }
        }
    }
}
