/*
 * Defines the abstract base for a server resource, plus a fluent builder that collects the
 * resource's management settings before it is instantiated. Calling Type() creates the root node,
 * whose constructor asks the derived server for a new Core through CreateCore. Every later node
 * copies that same Core reference, so each setter along the chain writes into one shared object.
 * The node return types fix the order of steps: Management, then a namespace, then Host, then
 * User, then Requirements, then Defaults with its Connection, Enumeration, Invocation and Getting
 * groups, and finally Apply to reach Final. Any node that exposes Deploy hands the shared Core
 * back to the server's abstract Deploy overloads, which do the instantiation.
 */
#region

using MelneRio.Collector.Foundation.Apus.Instance;

#endregion

namespace MelneRio.Collector.Foundation.Apus.Resource;

/// <summary>
///     Represents any server-side resource that is uniquely
///     identified by an address and describes the operation
///     through a derived resource node tree.
/// </summary>
public abstract partial class Server : Resource
{
    /// <summary>
    ///     Used by the resource node implementation normally
    ///     to create a data structure that allows for a description
    ///     to be built before performing the instantiation.
    /// </summary>
    protected abstract Core CreateCore();

    /// <summary>
    ///     Used by the resource node implementation normally
    ///     to instantiate the resource with the given data
    ///     structure built per the description.
    /// </summary>
    protected abstract Task<Instance.Instance> Deploy(CancellationToken cancellation, Core core);

    /// <summary>
    ///     Used by the resource node implementation normally
    ///     to instantiate the resource with the given data
    ///     structure built per the description.
    /// </summary>
    /// <typeparam name="T">
    ///     Type of instance to expect as a result.
    /// </typeparam>
    protected abstract Task<T> Deploy<T>(CancellationToken cancellation, Core core) where T : Instance.Instance;

    /// <summary>
    ///     Casts itself to another resource node type.
    /// </summary>
    /// <typeparam name="T">
    ///     Type to cast to.
    /// </typeparam>
    /// <returns>
    ///     Casted instance.
    /// </returns>
    /// <exception cref="InvalidCastException">
    ///     Cannot cast.
    /// </exception>
    public override T As<T>()
    {
        // The as-cast gives null when this object is not a T, and the null-coalescing throw turns
        // that null into an InvalidCastException. For example, As<Server>() on any Server returns
        // the same reference, with no conversion and no new object.
        return this as T ?? throw new InvalidCastException();
    }

    /// <summary>
    ///     Builds and returns the descriptor object for this instance.
    /// </summary>
    public override Task<Descriptor> CreateDescriptor()
    {
        throw new NotImplementedException();
    }

    /// <summary>
    ///     Builds and returns the descriptor object for this instance
    ///     with the specified cancellation.
    /// </summary>
    /// <param name="cancellation">
    ///     Cancellation token used to monitor.
    /// </param>
    public override Task<Descriptor> CreateDescriptor(CancellationToken cancellation)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    ///     Starts the resource node chain for this server.
    /// </summary>
    public node.Type Type()
    {
        // Each call builds a new imp.Type, and its base constructor calls CreateCore. So two calls
        // to Type() start two independent chains with separate Core objects, and settings made
        // along one chain are never seen by the other.
        return new imp.Type(this);
    }

    /// <summary>
    ///     Core object that is used to allows for a building
    ///     of a descriptor when performing instantiation.
    /// </summary>
    protected abstract class Core(Server server)
    {
        #region Management Core Endpoints

        /// <summary>
        ///     Sets the server's management section.
        /// </summary>
        public abstract void SetManagement();

        /// <summary>
        ///     Sets the server's management namespace with the
        ///     specified name.
        /// </summary>
        public abstract void SetManagementNamespace(string name);

        /// <summary>
        ///     Sets the server's management namespace to the
        ///     standard CIMV2 namespace.
        /// </summary>
        public abstract void SetManagementNamespaceCIMv2();

        /// <summary>
        ///     Sets the server's management namespace to the
        ///     cyleno backup and storage namespace.
        /// </summary>
        public abstract void SetManagementNamespaceCylenoBS();

        /// <summary>
        ///     Sets the server's management namespace to the
        ///     cyleno enterprise manager namespace.
        /// </summary>
        public abstract void SetManagementNamespaceCylenoEM();

        /// <summary>
        ///     Sets the server's management user by ulong id.
        /// </summary>
        public abstract void SetManagementUser(ulong id);

        /// <summary>
        ///     Sets the server's management user.
        /// </summary>
        public abstract void SetManagementUser(Instance.Instance instance);

        /// <summary>
        ///     Sets the server's management user.
        /// </summary>
        public abstract void SetManagementUser(Func<Catalog, IDeployable> deployable);

        /// <summary>
        ///     Sets the server's management host by ulong id.
        /// </summary>
        public abstract void SetManagementHost(ulong id);

        /// <summary>
        ///     Sets the server's management host.
        /// </summary>
        public abstract void SetManagementHost(Instance.Instance instance);

        /// <summary>
        ///     Sets the server's management host.
        /// </summary>
        public abstract void SetManagementHost(Func<Catalog, IDeployable> deployable);

        #endregion

        #region Management Defaults Core Endpoints

        /// <summary>
        ///     Sets the server's management connection context map.
        /// </summary>
        public abstract void SetManagementConnectionContext(Dictionary<string, object> map);

        /// <summary>
        ///     Sets the server's connection timeout.
        /// </summary>
        public abstract void SetManagementConnectionTimeout(TimeSpan span);

        /// <summary>
        ///     Sets the server's connection locale.
        /// </summary>
        public abstract void SetManagementLocale(string locale);

        /// <summary>
        ///     Sets the server's connection authority.
        /// </summary>
        public abstract void SetManagementAuthority(string authority);

        /// <summary>
        ///     Sets the whether the server should enable privileges.
        /// </summary>
        public abstract void SetManagementEnablePrivileges(bool enable);

        /// <summary>
        ///     Sets the server's impersonation level to default.
        /// </summary>
        public abstract void SetManagementImpersonationDefault();

        /// <summary>
        ///     Sets the server's impersonation level to anonymous.
        /// </summary>
        public abstract void SetManagementImpersonationAnonymous();

        /// <summary>
        ///     Sets the server's impersonation level to identify.
        /// </summary>
        public abstract void SetManagementImpersonationIdentify();

        /// <summary>
        ///     Sets the server's impersonation level to impersonate.
        /// </summary>
        public abstract void SetManagementImpersonationImpersonate();

        /// <summary>
        ///     Sets the server's impersonation level to delegate.
        /// </summary>
        public abstract void SetManagementImpersonationDelegate();

        /// <summary>
        ///     Sets the server's authentication level to unchanged.
        /// </summary>
        public abstract void SetManagementAuthenticationUnchanged();

        /// <summary>
        ///     Sets the server's authentication level to default.
        /// </summary>
        public abstract void SetManagementAuthenticationDefault();

        /// <summary>
        ///     Sets the server's authentication level to none.
        /// </summary>
        public abstract void SetManagementAuthenticationNone();

        /// <summary>
        ///     Sets the server's authentication level to connect.
        /// </summary>
        public abstract void SetManagementAuthenticationConnect();

        /// <summary>
        ///     Sets the server's authentication level to call.
        /// </summary>
        public abstract void SetManagementAuthenticationCall();

        /// <summary>
        ///     Sets the server's authentication level to packet.
        /// </summary>
        public abstract void SetManagementAuthenticationPacket();

        /// <summary>
        ///     Sets the server's authentication level to packet-integrity.
        /// </summary>
        public abstract void SetManagementAuthenticationPacketIntegrity();

        /// <summary>
        ///     Sets the server's authentication level to packet-Privacy.
        /// </summary>
        public abstract void SetManagementAuthenticationPacketPrivacy();

        /// <summary>
        ///     Sets the server's management enumeration context map.
        /// </summary>
        public abstract void SetManagementEnumerationContext(Dictionary<string, object> map);

        /// <summary>
        ///     Sets the server's enumeration timeout.
        /// </summary>
        public abstract void SetManagementEnumerationTimeout(TimeSpan span);

        /// <summary>
        ///     Sets the server's enumeration will return immediately.
        /// </summary>
        public abstract void SetManagementReturnImmediately(bool value);

        /// <summary>
        ///     Sets the server's enumeration return blocks of objects.
        /// </summary>
        public abstract void SetManagementBlockSize(int value);

        /// <summary>
        ///     Sets whether the server's enumeration is rewindable.
        /// </summary>
        public abstract void SetManagementRewindable(bool value);

        /// <summary>
        ///     Sets whether the server's enumeration will use any amended qualifiers.
        /// </summary>
        public abstract void SetManagementUseAmendedQualifiers(bool value);

        /// <summary>
        ///     Sets whether the server's enumeration always return locatable objects.
        /// </summary>
        public abstract void SetManagementEnsureLocatable(bool value);

        /// <summary>
        ///     Sets if the server's enumerate names only.
        /// </summary>
        public abstract void SetManagementPrototypeOnly(bool value);

        /// <summary>
        ///     Sets if the server's enumeration directly read from the providers.
        /// </summary>
        public abstract void SetManagementDirectRead(bool value);

        /// <summary>
        ///     Sets if the server's enumeration is deep or should process everything.
        /// </summary>
        public abstract void SetManagementEnumerateDeep(bool value);

        /// <summary>
        ///     Sets the server's management invocation context map.
        /// </summary>
        public abstract void SetManagementInvocationContext(Dictionary<string, object> map);

        /// <summary>
        ///     Sets the server's invocation timeout.
        /// </summary>
        public abstract void SetManagementInvocationTimeout(TimeSpan span);

        /// <summary>
        ///     Sets the server's management getting context map.
        /// </summary>
        public abstract void SetManagementGettingContext(Dictionary<string, object> map);

        /// <summary>
        ///     Sets the server's getting timeout.
        /// </summary>
        public abstract void SetManagementGettingTimeout(TimeSpan span);

        #endregion

        /// <summary>
        ///     Initializes the core with the given collector.
        /// </summary>
        public abstract Task Initialize(Collector collector);

        /// <summary>
        ///     Instantiates with the given cancellation.
        /// </summary>
        public Task<Instance.Instance> Deploy(CancellationToken cancellation)
        {
            // Hands this core back to the owning server, which the primary constructor captured.
            // The server's protected Deploy therefore receives exactly the object the node chain
            // has been filling. The core itself does no instantiation; it only carries settings to
            // the server.
            return server.Deploy(cancellation, this);
        }

        /// <summary>
        ///     Instantiates with the given cancellation.
        /// </summary>
        public Task<T> Deploy<T>(CancellationToken cancellation)
        where T : Instance.Instance
        {
            // Same hand-back as the non-generic overload, but routed to the server's Deploy<T>.
            // The Instance.Instance constraint here matches the one on the server's abstract
            // method, so any T accepted by a node is also accepted by the server.
            return server.Deploy<T>(cancellation, this);
        }
    }

    /// <summary>
    ///     Contains all the resource node types
    ///     that are to be chain linked to reach this resource.
    /// </summary>
    public static class node
    {
        /// <summary>
        /// Base of every node in the chain. It holds the shared Core and offers protected helpers
        /// that write one setting into that core and then return the node they were given. This
        /// lets a derived node set a value and move on to the next node type in a single
        /// expression.
        /// </summary>
        public abstract class Node
        {
            /// <summary>
            /// The one Core shared by all nodes of a chain. It is set once in the private
            /// constructor and, being readonly, is never reassigned. This is why a setting made at
            /// any node is present when Deploy is called from any other node of the same chain.
            /// </summary>
            private readonly Core _Core;

            /// <summary>
            ///     Constructor for all the empty
            ///     nodes below.
            /// </summary>
            private Node(Core core)
            {
                // Only the two protected constructors reach this one. The core is therefore either
                // freshly created from a Server or copied from an existing node, and never
                // supplied from outside.
                _Core = core;
            }

            #region Empty Node Constructors

            /// <summary>
            ///     Constructor for the first
            ///     node in the chain.
            /// </summary>
            protected Node(Server source) : this(source.CreateCore())
            {
            }

            /// <summary>
            ///     Constructor for all nodes
            ///     other than the first node.
            /// </summary>
            protected Node(node.Node node) : this(node._Core)
            {
            }

            #endregion

            #region Management Core Management

            /// <summary>
            /// Records on the shared core that a management section is present, then returns the
            /// given node unchanged so the caller can continue the chain from it.
            /// </summary>
            protected N SetManagement<N>(N node)
            where N : node.Node
            {
                _Core.SetManagement();

                return node;
            }

            /// <summary>
            /// Forwards the namespace name to the core exactly as given. No null or empty check is
            /// made here, so such a value reaches the Core implementation untouched.
            /// </summary>
            protected N SetManagementNamespace<N>(string name, N node)
            where N : node.Node
            {
                _Core.SetManagementNamespace(name);

                return node;
            }

            /// <summary>
            /// CIMv2 and the two other fixed namespaces each map to a parameterless core setter. A
            /// selector node can therefore pick a namespace without the caller spelling out its
            /// name.
            /// </summary>
            protected N SetManagementNamespaceCIMv2<N>(N node)
            where N : node.Node
            {
                _Core.SetManagementNamespaceCIMv2();

                return node;
            }

            /// <summary>
            /// Same pattern as the CIMv2 helper: one parameterless core call, then the passed node
            /// is returned as type N.
            /// </summary>
            protected N SetManagementNamespaceCylenoBS<N>(N node)
            where N : node.Node
            {
                _Core.SetManagementNamespaceCylenoBS();

                return node;
            }

            protected N SetManagementNamespaceCylenoEM<N>(N node)
            where N : node.Node
            {
                _Core.SetManagementNamespaceCylenoEM();

                return node;
            }

            /// <summary>
            /// The generic parameter N lets the helper return the exact node type it was given, for
            /// example a Requirements node. The fluent chain thus keeps its concrete type instead
            /// of falling back to the Node base.
            /// </summary>
            protected N SetManagementUser<N>(ulong id, N node)
            where N : node.Node
            {
                _Core.SetManagementUser(id);

                return node;
            }

            /// <summary>
            /// A null delegate counts as no choice: the core is left untouched and the node is
            /// returned as is. Otherwise the delegate is invoked right away, while the chain is
            /// being built, and its value goes through the ulong overload. For example, if func_id
            /// returns 42, the call ends in _Core.SetManagementUser(42).
            /// </summary>
            protected N SetManagementUser<N>(Func<ulong> func_id, N node)
            where N : node.Node
            {
                if (func_id is null) return node;

                return SetManagementUser(func_id(), node);
            }

            /// <summary>
            /// Hands an existing instance to the core. Unlike the Func overloads, this one has no
            /// null test, so a null instance is passed on to the Core implementation.
            /// </summary>
            protected N SetManagementUser<N>(Instance.Instance instance, N node)
            where N : node.Node
            {
                _Core.SetManagementUser(instance);

                return node;
            }

            /// <summary>
            /// Evaluated eagerly, like the other Func overloads. Any exception thrown by
            /// func_instance therefore surfaces from this call, during chain building, and not at
            /// deploy time.
            /// </summary>
            protected N SetManagementUser<N>(Func<Instance.Instance> func_instance, N node)
            where N : node.Node
            {
                if (func_instance is null) return node;

                return SetManagementUser(func_instance(), node);
            }

            /// <summary>
            /// The Func&lt;Catalog, IDeployable&gt; goes to the core without being called, since
            /// the node has no Catalog to call it with. When it runs, if at all, is up to the Core
            /// implementation.
            /// </summary>
            protected N SetManagementUser<N>(Func<Catalog, IDeployable> deployable, N node)
            where N : node.Node
            {
                _Core.SetManagementUser(deployable);

                return node;
            }

            /// <summary>
            /// The outer delegate is called now to obtain the inner factory, and only that inner
            /// Func&lt;Catalog, IDeployable&gt; is passed on, still uncalled. A null outer delegate
            /// skips the setting entirely.
            /// </summary>
            protected N SetManagementUser<N>(Func<Func<Catalog, IDeployable>> func_deployable, N node)
            where N : node.Node
            {
                if (func_deployable is null) return node;

                // Only the outer delegate is null-checked. If it returns null, that null factory
                // is still forwarded to the core through the overload above.
                return SetManagementUser(func_deployable(), node);
            }

            /// <summary>
            /// The host helpers mirror the user helpers one for one. Direct values go straight to
            /// the core, Func wrappers are null-checked and invoked at once, and catalog factories
            /// are passed through uncalled.
            /// </summary>
            protected N SetManagementHost<N>(ulong id, N node)
            where N : node.Node
            {
                _Core.SetManagementHost(id);

                return node;
            }

            /// <summary>
            /// A null func_id makes no core call and just returns the node. Otherwise the returned
            /// id is routed through the ulong overload above.
            /// </summary>
            protected N SetManagementHost<N>(Func<ulong> func_id, N node)
            where N : node.Node
            {
                if (func_id is null) return node;

                return SetManagementHost(func_id(), node);
            }

            /// <summary>
            /// No null check: a null instance is forwarded to the core as is.
            /// </summary>
            protected N SetManagementHost<N>(Instance.Instance instance, N node)
            where N : node.Node
            {
                _Core.SetManagementHost(instance);

                return node;
            }

            /// <summary>
            /// The delegate runs once, here; the instance it returns is what the core receives,
            /// even if that instance is null.
            /// </summary>
            protected N SetManagementHost<N>(Func<Instance.Instance> func_instance, N node)
            where N : node.Node
            {
                if (func_instance is null) return node;

                return SetManagementHost(func_instance(), node);
            }

            /// <summary>
            /// As with the user factory, the delegate is stored uncalled because no Catalog is at
            /// hand in the node.
            /// </summary>
            protected N SetManagementHost<N>(Func<Catalog, IDeployable> deployable, N node)
            where N : node.Node
            {
                _Core.SetManagementHost(deployable);

                return node;
            }

            /// <summary>
            /// The outer delegate is invoked immediately to unwrap the factory; a null outer
            /// delegate leaves the core without a host setting from this call.
            /// </summary>
            protected N SetManagementHost<N>(Func<Func<Catalog, IDeployable>> func_deployable, N node)
            where N : node.Node
            {
                if (func_deployable is null) return node;

                return SetManagementHost(func_deployable(), node);
            }

            #endregion

            #region Management Context Management

            /// <summary>
            /// The dictionary reference is forwarded with no null check and no copy at this level.
            /// </summary>
            protected N SetManagementConnectionContext<N>(Dictionary<string, object> map, N node)
            where N : node.Node
            {
                _Core.SetManagementConnectionContext(map);

                return node;
            }

            /// <summary>
            /// A null func_map makes no core call. Otherwise the map it returns, possibly null, is
            /// forwarded through the overload above.
            /// </summary>
            protected N SetManagementConnectionContext<N>(Func<Dictionary<string, object>> func_map, N node)
            where N : node.Node
            {
                if (func_map is null) return node;

                return SetManagementConnectionContext(func_map(), node);
            }

            /// <summary>
            /// TimeSpan values are forwarded without range checks, so zero or negative spans reach
            /// the core unchanged.
            /// </summary>
            protected N SetManagementConnectionTimeout<N>(TimeSpan span, N node)
            where N : node.Node
            {
                _Core.SetManagementConnectionTimeout(span);

                return node;
            }

            /// <summary>
            /// The delegate is invoked once, at chain-building time, and a null delegate leaves the
            /// core untouched.
            /// </summary>
            protected N SetManagementConnectionTimeout<N>(Func<TimeSpan> func_span, N node)
            where N : node.Node
            {
                if (func_span is null) return node;

                return SetManagementConnectionTimeout(func_span(), node);
            }

            #endregion

            #region Management Connection Management

            /// <summary>
            /// Locale strings are forwarded verbatim; null or empty strings are not filtered here.
            /// </summary>
            protected N SetManagementLocale<N>(string locale, N node)
            where N : node.Node
            {
                _Core.SetManagementLocale(locale);

                return node;
            }

            /// <summary>
            /// A null func_locale skips the core call. A delegate that returns null still forwards
            /// that null.
            /// </summary>
            protected N SetManagementLocale<N>(Func<string> func_locale, N node)
            where N : node.Node
            {
                if (func_locale is null) return node;

                return SetManagementLocale(func_locale(), node);
            }

            /// <summary>
            /// Authority strings are passed through without any parsing or validation at this
            /// level.
            /// </summary>
            protected N SetManagementAuthority<N>(string authority, N node)
            where N : node.Node
            {
                _Core.SetManagementAuthority(authority);

                return node;
            }

            /// <summary>
            /// Same null-delegate rule as the other Func helpers: no delegate, no core call.
            /// </summary>
            protected N SetManagementAuthority<N>(Func<string> func_authority, N node)
            where N : node.Node
            {
                if (func_authority is null) return node;

                return SetManagementAuthority(func_authority(), node);
            }

            /// <summary>
            /// Forwards the flag as is; false is a real setting here, not a skip.
            /// </summary>
            protected N SetManagementEnablePrivileges<N>(bool enable, N node)
            where N : node.Node
            {
                _Core.SetManagementEnablePrivileges(enable);

                return node;
            }

            /// <summary>
            /// The delegate is invoked once, now, so its value is fixed at the moment the chain is
            /// built.
            /// </summary>
            protected N SetManagementEnablePrivileges<N>(Func<bool> func_enable, N node)
            where N : node.Node
            {
                if (func_enable is null) return node;

                return SetManagementEnablePrivileges(func_enable(), node);
            }

            #endregion

            #region Management Impersonation Management

            /// <summary>
            /// Each impersonation level has two helpers. This void one serves stub callbacks that
            /// must not move the chain. The generic one also returns a node for fluent use. Both
            /// make the same single core call.
            /// </summary>
            protected void SetManagementImpersonationDefault()
            {
                _Core.SetManagementImpersonationDefault();
            }

            /// <summary>
            /// Returns the node it was given, which is how Impersonation hands back a new
            /// Connection after a level is picked.
            /// </summary>
            protected N SetManagementImpersonationDefault<N>(N node)
            where N : node.Node
            {
                _Core.SetManagementImpersonationDefault();

                return node;
            }

            /// <summary>
            /// Void form used by ImpersonationStub; nothing is returned, so a callback cannot
            /// change which node the chain continues from.
            /// </summary>
            protected void SetManagementImpersonationAnonymous()
            {
                _Core.SetManagementImpersonationAnonymous();
            }

            protected N SetManagementImpersonationAnonymous<N>(N node)
            where N : node.Node
            {
                _Core.SetManagementImpersonationAnonymous();

                return node;
            }

            protected void SetManagementImpersonationIdentify()
            {
                _Core.SetManagementImpersonationIdentify();
            }

            /// <summary>
            /// The generic form lets Impersonation.Identify both set the level and return the next
            /// Connection node in one expression.
            /// </summary>
            protected N SetManagementImpersonationIdentify<N>(N node)
            where N : node.Node
            {
                _Core.SetManagementImpersonationIdentify();

                return node;
            }

            protected void SetManagementImpersonationImpersonate()
            {
                _Core.SetManagementImpersonationImpersonate();
            }

            protected N SetManagementImpersonationImpersonate<N>(N node)
            where N : node.Node
            {
                _Core.SetManagementImpersonationImpersonate();

                return node;
            }

            /// <summary>
            /// The delegate impersonation level gets the same void-plus-generic pairing as the
            /// other levels.
            /// </summary>
            protected void SetManagementImpersonationDelegate()
            {
                _Core.SetManagementImpersonationDelegate();
            }

            protected N SetManagementImpersonationDelegate<N>(N node)
            where N : node.Node
            {
                _Core.SetManagementImpersonationDelegate();

                return node;
            }

            #endregion

            #region Management Authentication Management

            /// <summary>
            /// Authentication levels follow the same void-plus-generic pairing as impersonation.
            /// The void form serves AuthenticationStub, and the generic form serves Authentication,
            /// which returns a new Connection node.
            /// </summary>
            protected void SetManagementAuthenticationUnchanged()
            {
                _Core.SetManagementAuthenticationUnchanged();
            }

            protected N SetManagementAuthenticationUnchanged<N>(N node)
            where N : node.Node
            {
                _Core.SetManagementAuthenticationUnchanged();

                return node;
            }

            protected void SetManagementAuthenticationDefault()
            {
                _Core.SetManagementAuthenticationDefault();
            }

            /// <summary>
            /// Sets the default authentication level on the shared core and returns the given node
            /// so the chain can continue.
            /// </summary>
            protected N SetManagementAuthenticationDefault<N>(N node)
            where N : node.Node
            {
                _Core.SetManagementAuthenticationDefault();

                return node;
            }

            protected void SetManagementAuthenticationNone()
            {
                _Core.SetManagementAuthenticationNone();
            }

            protected N SetManagementAuthenticationNone<N>(N node)
            where N : node.Node
            {
                _Core.SetManagementAuthenticationNone();

                return node;
            }

            protected void SetManagementAuthenticationConnect()
            {
                _Core.SetManagementAuthenticationConnect();
            }

            protected N SetManagementAuthenticationConnect<N>(N node)
            where N : node.Node
            {
                _Core.SetManagementAuthenticationConnect();

                return node;
            }

            protected void SetManagementAuthenticationCall()
            {
                _Core.SetManagementAuthenticationCall();
            }

            protected N SetManagementAuthenticationCall<N>(N node)
            where N : node.Node
            {
                _Core.SetManagementAuthenticationCall();

                return node;
            }

            /// <summary>
            /// Packet level: one core call, no arguments, and the node passes through unchanged.
            /// </summary>
            protected void SetManagementAuthenticationPacket()
            {
                _Core.SetManagementAuthenticationPacket();
            }

            protected N SetManagementAuthenticationPacket<N>(N node)
            where N : node.Node
            {
                _Core.SetManagementAuthenticationPacket();

                return node;
            }

            protected void SetManagementAuthenticationPacketIntegrity()
            {
                _Core.SetManagementAuthenticationPacketIntegrity();
            }

            protected N SetManagementAuthenticationPacketIntegrity<N>(N node)
            where N : node.Node
            {
                _Core.SetManagementAuthenticationPacketIntegrity();

                return node;
            }

            /// <summary>
            /// Packet privacy is the last of the eight authentication levels. Its void form serves
            /// the stub callback and its generic form serves the node chain.
            /// </summary>
            protected void SetManagementAuthenticationPacketPrivacy()
            {
                _Core.SetManagementAuthenticationPacketPrivacy();
            }

            protected N SetManagementAuthenticationPacketPrivacy<N>(N node)
            where N : node.Node
            {
                _Core.SetManagementAuthenticationPacketPrivacy();

                return node;
            }

            #endregion

            #region Management Enumeration Management

            /// <summary>
            /// Enumeration, invocation and getting setters have only direct-value helpers here.
            /// Their Func overloads do the null check and invocation in the derived node classes
            /// instead.
            /// </summary>
            protected N SetManagementEnumerationContext<N>(Dictionary<string, object> map, N node)
            where N : node.Node
            {
                _Core.SetManagementEnumerationContext(map);

                return node;
            }

            /// <summary>
            /// Forwards the enumeration timeout without range checks.
            /// </summary>
            protected N SetManagementEnumerationTimeout<N>(TimeSpan span, N node)
            where N : node.Node
            {
                _Core.SetManagementEnumerationTimeout(span);

                return node;
            }

            protected N SetManagementReturnImmediately<N>(bool value, N node)
            where N : node.Node
            {
                _Core.SetManagementReturnImmediately(value);

                return node;
            }

            /// <summary>
            /// The block size is forwarded without validation, so zero or negative values reach the
            /// core unchanged.
            /// </summary>
            protected N SetManagementBlockSize<N>(int value, N node)
            where N : node.Node
            {
                _Core.SetManagementBlockSize(value);

                return node;
            }

            /// <summary>
            /// Each boolean enumeration option is a separate core call, so options not touched by
            /// the chain keep whatever value the core started with.
            /// </summary>
            protected N SetManagementRewindable<N>(bool value, N node)
            where N : node.Node
            {
                _Core.SetManagementRewindable(value);

                return node;
            }

            protected N SetManagementUseAmendedQualifiers<N>(bool value, N node)
            where N : node.Node
            {
                _Core.SetManagementUseAmendedQualifiers(value);

                return node;
            }

            protected N SetManagementEnsureLocatable<N>(bool value, N node)
            where N : node.Node
            {
                _Core.SetManagementEnsureLocatable(value);

                return node;
            }

            protected N SetManagementPrototypeOnly<N>(bool value, N node)
            where N : node.Node
            {
                _Core.SetManagementPrototypeOnly(value);

                return node;
            }

            protected N SetManagementDirectRead<N>(bool value, N node)
            where N : node.Node
            {
                _Core.SetManagementDirectRead(value);

                return node;
            }

            /// <summary>
            /// Last enumeration option. Like the rest, it returns the passed node so Enumeration
            /// can return itself.
            /// </summary>
            protected N SetManagementEnumerateDeep<N>(bool value, N node)
            where N : node.Node
            {
                _Core.SetManagementEnumerateDeep(value);

                return node;
            }

            #endregion

            #region Management Invocation Management

            /// <summary>
            /// The invocation context map is forwarded as is, with no null check here.
            /// </summary>
            protected N SetManagementInvocationContext<N>(Dictionary<string, object> map, N node)
            where N : node.Node
            {
                _Core.SetManagementInvocationContext(map);

                return node;
            }

            /// <summary>
            /// Invocation timeout reaches the core unchecked, as with the other timeouts.
            /// </summary>
            protected N SetManagementInvocationTimeout<N>(TimeSpan span, N node)
            where N : node.Node
            {
                _Core.SetManagementInvocationTimeout(span);

                return node;
            }

            #endregion

            #region Management Getting Management

            /// <summary>
            /// The getting context map is forwarded as is, with no null check here.
            /// </summary>
            protected N SetManagementGettingContext<N>(Dictionary<string, object> map, N node)
            where N : node.Node
            {
                _Core.SetManagementGettingContext(map);

                return node;
            }

            /// <summary>
            /// Getting timeout reaches the core unchecked, as with the other timeouts.
            /// </summary>
            protected N SetManagementGettingTimeout<N>(TimeSpan span, N node)
            where N : node.Node
            {
                _Core.SetManagementGettingTimeout(span);

                return node;
            }

            #endregion

            #region Deployment Core Management

            /// <summary>
            ///     Instantiates the resource through a Core instance.
            /// </summary>
            protected Task<Instance.Instance> DoDeploy()
            {
                // Uses CancellationToken.None, so a deployment started this way cannot be
                // cancelled through a token. Callers that need cancellation use the overload
                // below.
                return _Core.Deploy(CancellationToken.None);
            }

            /// <summary>
            ///     Instantiates the resource through a Core instance with cancellation.
            /// </summary>
            protected Task<Instance.Instance> DoDeploy(CancellationToken cancellation)
            {
                // Deploys with whatever the shared core holds at this moment. Because all nodes
                // share one core, that includes settings made through any node of the same chain.
                return _Core.Deploy(cancellation);
            }

            /// <summary>
            ///     Instantiates the resource through a Core instance.
            /// </summary>
            protected Task<T> DoDeploy<T>()
            where T : Instance.Instance
            {
                // Typed variant; the cast or creation of T is left to the server's Deploy<T>.
                return _Core.Deploy<T>(CancellationToken.None);
            }

            /// <summary>
            ///     Instantiates the resource through a Core instance with cancellation.
            /// </summary>
            protected Task<T> DoDeploy<T>(CancellationToken cancellation)
            where T : Instance.Instance
            {
                // Typed variant that honours the caller's token, passed unchanged through the core
                // to the server.
                return _Core.Deploy<T>(cancellation);
            }

            #endregion
        }

        /// <summary>
        ///     Contains the resource node types below and
        ///     represents the server level.
        /// </summary>
        public abstract class Type(Server server) : node.Node(server), Source.section.Deploy, section.management.Type<node.Management>
        {
            /// <summary>
            /// Type is the chain's root and the only node built from a Server, so it is where the
            /// shared core is created. From here the caller can deploy with no settings or move on
            /// to Management.
            /// </summary>
            public abstract Task<Instance.Instance> Deploy();
            public abstract Task<Instance.Instance> Deploy(CancellationToken cancellation);
            public abstract Task<T> Deploy<T>()
            where T : Instance.Instance;
            public abstract Task<T> Deploy<T>(CancellationToken cancellation)
            where T : Instance.Instance;
            public abstract Task<Descriptor> CreateDescriptor();
            public abstract Task<Descriptor> CreateDescriptor(CancellationToken cancellation);
            /// <summary>
            /// The single step forward from the root; no settings are taken at this point.
            /// </summary>
            public abstract node.Management Management();
        }

        /// <summary>
        /// Management offers three ways to set the namespace: by name, through a void selector
        /// callback, or through a selector node that returns the namespace node. All three lead to
        /// a Namespace node.
        /// </summary>
        public abstract class Management : node.Node, Source.section.Deploy, section.management.Namespace<node.management.Namespace>, section.management.NamesapceStub<node.management.Namespace>, section.management.NamespaceBranch<node.management.NamespaceSelector>
        {
            public abstract Task<Instance.Instance> Deploy();
            public abstract Task<Instance.Instance> Deploy(CancellationToken cancellation);
            public abstract Task<T> Deploy<T>()
            where T : Instance.Instance;
            public abstract Task<T> Deploy<T>(CancellationToken cancellation)
            where T : Instance.Instance;
            public abstract Task<Descriptor> CreateDescriptor();
            public abstract Task<Descriptor> CreateDescriptor(CancellationToken cancellation);
            public abstract node.management.Namespace Namespace(string name);
            public abstract node.management.Namespace Namespace(Action<section.management.NamespaceSelector> stub);
            public abstract node.management.NamespaceSelector Namespace();
            /// <summary>
            /// Takes the previous node so the core is inherited, not recreated.
            /// </summary>
            protected Management(node.Node node) : base(node) { }
        }

        /// <summary>
        /// Final ends the chain. It exposes only deployment and descriptor creation, so no further
        /// settings can be added once Apply has been called on Defaults.
        /// </summary>
        public abstract class Final : node.Node, Source.section.Deploy
        {
            public abstract Task<Instance.Instance> Deploy();
            public abstract Task<Instance.Instance> Deploy(CancellationToken cancellation);
            public abstract Task<T> Deploy<T>()
            where T : Instance.Instance;
            public abstract Task<T> Deploy<T>(CancellationToken cancellation)
            where T : Instance.Instance;
            public abstract Task<Descriptor> CreateDescriptor();
            public abstract Task<Descriptor> CreateDescriptor(CancellationToken cancellation);
            /// <summary>
            /// Like every non-root node, Final inherits the core of the node it is built from.
            /// </summary>
            protected Final(node.Node node) : base(node) { }
        }

        #region Management

        /// <summary>
        ///     Contains nodes to address the management
        ///     service of the server, as well as to define
        ///     the defaults available.
        /// </summary>
        public static class management
        {
            #region Namespaces

            /// <summary>
            /// Selector node returned by Management.Namespace(). Each of its members sets one fixed
            /// namespace and returns the Namespace node.
            /// </summary>
            public abstract class NamespaceSelector(Node node) :
                Node(node), section.management.NamespaceSelector<node.management.Namespace>
            {
                public abstract node.management.Namespace CIMv2();
                public abstract node.management.Namespace CylenoBS();
                public abstract node.management.Namespace CylenoEM();
            }

            /// <summary>
            /// Void twin used inside the Action callback of Management.Namespace(stub). It sets the
            /// namespace without returning a node, so the callback cannot continue the chain.
            /// </summary>
            public abstract class NamespaceSelectorStub(Node node) :
                Node(node), section.management.NamespaceSelector
            {
                public abstract void CIMv2();
                public abstract void CylenoBS();
                public abstract void CylenoEM();
            }

            /// <summary>
            /// After a namespace is set, the chain may deploy or choose a host, and every Host
            /// overload leads to a Host node.
            /// </summary>
            public abstract class Namespace(Node node) :
                Node(node), Source.section.Deploy, section.Host<node.management.Host>
            {
                public abstract Task<Instance.Instance> Deploy();
                public abstract Task<Instance.Instance> Deploy(CancellationToken cancellation);
                public abstract Task<T> Deploy<T>() where T : Instance.Instance;
                public abstract Task<T> Deploy<T>(CancellationToken cancellation) where T : Instance.Instance;
                public abstract Task<Descriptor> CreateDescriptor();
                public abstract Task<Descriptor> CreateDescriptor(CancellationToken cancellation);
                public abstract Host Host(ulong id);
                /// <summary>
                /// The Func forms let the host be computed when the chain is built; a null delegate
                /// still yields a Host node.
                /// </summary>
                public abstract Host Host(Func<ulong> func_id);
                public abstract Host Host(Instance.Instance instance);
                public abstract Host Host(Func<Instance.Instance> func_instance);
                public abstract Host Host(Func<Catalog, IDeployable> deployable);
                public abstract Host Host(Func<Func<Catalog, IDeployable>> func_deployable);
            }

            #endregion

            #region Hosts

            /// <summary>
            /// After a host is chosen, choosing the user is the only step forward, and it leads to
            /// Requirements.
            /// </summary>
            public abstract class Host(Node node) :
                Node(node), Source.section.Deploy, section.User<Requirements>
            {
                public abstract Task<Instance.Instance> Deploy();
                public abstract Task<Instance.Instance> Deploy(CancellationToken cancellation);
                public abstract Task<T> Deploy<T>() where T : Instance.Instance;
                public abstract Task<T> Deploy<T>(CancellationToken cancellation) where T : Instance.Instance;
                public abstract Task<Descriptor> CreateDescriptor();
                public abstract Task<Descriptor> CreateDescriptor(CancellationToken cancellation);
                public abstract Requirements User(ulong id);
                public abstract Requirements User(Func<ulong> func_id);
                public abstract Requirements User(Instance.Instance instance);
                public abstract Requirements User(Func<Instance.Instance> func_instance);
                public abstract Requirements User(Func<Catalog, IDeployable> deployable);
                public abstract Requirements User(Func<Func<Catalog, IDeployable>> func_deployable);
            }

            #endregion

            #region Requirements

            /// <summary>
            /// From Requirements the chain may deploy directly or open Defaults to tune connection
            /// and call settings.
            /// </summary>
            public abstract class Requirements(Node node) :
                Node(node), Source.section.Deploy, section.management.DefaultsBranch<Defaults>
            {
                public abstract Task<Instance.Instance> Deploy();
                public abstract Task<Instance.Instance> Deploy(CancellationToken cancellation);
                public abstract Task<T> Deploy<T>() where T : Instance.Instance;
                public abstract Task<T> Deploy<T>(CancellationToken cancellation) where T : Instance.Instance;
                public abstract Task<Descriptor> CreateDescriptor();
                public abstract Task<Descriptor> CreateDescriptor(CancellationToken cancellation);
                public abstract Defaults Defaults();
            }

            #endregion

            #region Defaults

            /// <summary>
            /// Defaults has no Deploy of its own. The caller must Apply to reach Final, or open one
            /// of the four groups, each of which applies back to a Defaults node.
            /// </summary>
            public abstract class Defaults(Node node) : Node(node),
                section.management.defaults.ConnectionBranch<Connection>,
                section.management.defaults.EnumerationBranch<Enumeration>,
                section.management.defaults.InvocationBranch<Invocation>,
                section.management.defaults.GettingBranch<Getting>,
                section.Apply<Final>
            {
                public abstract Connection Connection();
                public abstract Enumeration Enumeration();
                public abstract Invocation Invocation();
                public abstract Getting Getting();
                public abstract Final Apply();
            }

            /// <summary>
            /// Connection both sets plain values, returning itself, and branches to impersonation
            /// and authentication. It can branch either to a separate node that returns a new
            /// Connection, or through a callback that keeps this node.
            /// </summary>
            public abstract class Connection(Node node) : Node(node),
                section.management.defaults.Context<Connection>,
                section.management.defaults.Timeout<Connection>,
                section.management.defaults.Connection<Connection>,
                section.management.defaults.ImpersonationBranch<Impersonation>,
                section.management.defaults.ImpersonationStub<Connection>,
                section.management.defaults.AuthenticationBranch<Authentication>,
                section.management.defaults.AuthenticationStub<Connection>,
                section.Apply<Defaults>
            {
                public abstract Connection Context(Dictionary<string, object> map);
                public abstract Connection Context(Func<Dictionary<string, object>> func);
                public abstract Connection Timeout(TimeSpan span);
                public abstract Connection Timeout(Func<TimeSpan> func);
                public abstract Connection Locale(string locale);
                public abstract Connection Locale(Func<string> func);
                public abstract Connection Authority(string authority);
                public abstract Connection Authority(Func<string> func);
                public abstract Connection EnablePrivileges(bool enable);
                public abstract Connection EnablePrivileges(Func<bool> func);
                public abstract Impersonation Impersonation();
                public abstract Connection Impersonation(Action<section.management.defaults.Impersonation> stub);
                public abstract Authentication Authentication();
                public abstract Connection Authentication(Action<section.management.defaults.Authentication> stub);
                public abstract Defaults Apply();
            }

            /// <summary>
            /// Each level returns a Connection node, so one level is picked per visit to this node.
            /// </summary>
            public abstract class Impersonation(Node node) :
                Node(node), section.management.defaults.Impersonation<Connection>
            {
                public abstract Connection Default();
                public abstract Connection Anonymous();
                public abstract Connection Identify();
                public abstract Connection Impersonate();
                public abstract Connection Delegate();
            }

            /// <summary>
            /// Void twin of Impersonation, handed to the Action passed to
            /// Connection.Impersonation(stub).
            /// </summary>
            public abstract class ImpersonationStub(Node node) :
                Node(node), section.management.defaults.Impersonation
            {
                public abstract void Default();
                public abstract void Anonymous();
                public abstract void Identify();
                public abstract void Impersonate();
                public abstract void Delegate();
            }

            /// <summary>
            /// Eight authentication choices, each returning to a Connection node.
            /// </summary>
            public abstract class Authentication(Node node) :
                Node(node), section.management.defaults.Authentication<Connection>
            {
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
            /// Void twin of Authentication, handed to the Action passed to
            /// Connection.Authentication(stub).
            /// </summary>
            public abstract class AuthenticationStub(Node node) :
                Node(node), section.management.defaults.Authentication
            {
                public abstract void Unchanged();
                public abstract void Default();
                public abstract void None();
                public abstract void Connect();
                public abstract void Call();
                public abstract void Packet();
                public abstract void PacketIntegrity();
                public abstract void PacketPrivacy();
            }

            /// <summary>
            /// Enumeration setters all return Enumeration, so options can be chained before Apply
            /// returns to Defaults.
            /// </summary>
            public abstract class Enumeration(Node node) : Node(node),
                section.management.defaults.Context<Enumeration>,
                section.management.defaults.Timeout<Enumeration>,
                section.management.defaults.Enumeration<Enumeration>,
                section.Apply<Defaults>
            {
                public abstract Enumeration Context(Dictionary<string, object> map);
                public abstract Enumeration Context(Func<Dictionary<string, object>> func);
                public abstract Enumeration Timeout(TimeSpan span);
                public abstract Enumeration Timeout(Func<TimeSpan> func);
                public abstract Enumeration ReturnImmediately(bool value);
                public abstract Enumeration BlockSize(int value);
                public abstract Enumeration Rewindable(bool value);
                public abstract Enumeration UseAmendedQualifiers(bool value);
                public abstract Enumeration EnsureLocatable(bool value);
                public abstract Enumeration PrototypeOnly(bool value);
                public abstract Enumeration DirectRead(bool value);
                public abstract Enumeration EnumerateDeep(bool value);
                public abstract Defaults Apply();
            }

            /// <summary>
            /// Invocation carries only a context and a timeout, then applies back to Defaults.
            /// </summary>
            public abstract class Invocation(Node node) : Node(node),
                section.management.defaults.Context<Invocation>,
                section.management.defaults.Timeout<Invocation>,
                section.Apply<Defaults>
            {
                public abstract Invocation Context(Dictionary<string, object> map);
                public abstract Invocation Context(Func<Dictionary<string, object>> func);
                public abstract Invocation Timeout(TimeSpan span);
                public abstract Invocation Timeout(Func<TimeSpan> func);
                public abstract Defaults Apply();
            }

            /// <summary>
            /// Getting mirrors Invocation: a context and a timeout, then Apply back to Defaults.
            /// </summary>
            public abstract class Getting(Node node) : Node(node),
            section.management.defaults.Context<Getting>,
            section.management.defaults.Timeout<Getting>,
            section.Apply<Defaults>
            {
                public abstract Getting Context(Dictionary<string, object> map);
                public abstract Getting Context(Func<Dictionary<string, object>> func);
                public abstract Getting Timeout(TimeSpan span);
                public abstract Getting Timeout(Func<TimeSpan> func);
                public abstract Defaults Apply();
            }

            #endregion
        }

        #endregion
    }

    /// <summary>
    /// Concrete nodes. Each override either forwards to a protected Node helper or builds the next
    /// node from this one, and that constructor copies the shared core.
    /// </summary>
    public static class imp
    {
        public class Type(Server server) : node.Type(server)
        {
            public override Task<Instance.Instance> Deploy()
            {
                // Deploying from the root still sees settings made through later nodes of the same
                // chain, since the core is shared rather than copied.
                return DoDeploy();
            }

            public override Task<Instance.Instance> Deploy(CancellationToken cancellation)
            {
                return DoDeploy(cancellation);
            }

            public override Task<T> Deploy<T>()
            {
                return DoDeploy<T>();
            }

            public override Task<T> Deploy<T>(CancellationToken cancellation)
            {
                return DoDeploy<T>(cancellation);
            }

            public override Task<Descriptor> CreateDescriptor()
            {
                // Descriptor creation is overridden on every concrete node with the same body.
                throw new NotImplementedException();
            }

            public override Task<Descriptor> CreateDescriptor(CancellationToken cancellation)
            {
                throw new NotImplementedException();
            }

            public override node.Management Management()
            {
                // Passes this so the Management node inherits the root's core.
                return new imp.Management(this);
            }
        }

        public class Management(node.Node node) : node.Management(node)
        {
            public override Task<Instance.Instance> Deploy()
            {
                // Any deploy on this node sends the same shared core the root created.
                return DoDeploy();
            }

            public override Task<Instance.Instance> Deploy(CancellationToken cancellation)
            {
                return DoDeploy(cancellation);
            }

            public override Task<T> Deploy<T>()
            {
                return DoDeploy<T>();
            }

            public override Task<T> Deploy<T>(CancellationToken cancellation)
            {
                return DoDeploy<T>(cancellation);
            }

            public override Task<Descriptor> CreateDescriptor()
            {
                throw new NotImplementedException();
            }

            public override Task<Descriptor> CreateDescriptor(CancellationToken cancellation)
            {
                throw new NotImplementedException();
            }

            public override node.management.Namespace Namespace(string name)
            {
                // The new Namespace node is built first, copying this node's core, and then the
                // name is written to that shared core. The order has no effect, because both nodes
                // point at the same core.
                return SetManagementNamespace(name, new management.Namespace(this));
            }

            public override node.management.Namespace Namespace(Action<section.management.NamespaceSelector> stub)
            {
                // A null callback is skipped and no namespace is set, yet a Namespace node is
                // still returned so the chain continues. The callback receives a void selector and
                // cannot return a different node.
                stub?.Invoke(new management.NamespaceSelectorStub(this));

                return new management.Namespace(this);
            }

            public override node.management.NamespaceSelector Namespace()
            {
                // No setting is made yet; the selector node's members set the namespace when one
                // is chosen.
                return new management.NamespaceSelector(this);
            }
        }

        public class Final(node.Node node) : node.Final(node)
        {
            public override Task<Instance.Instance> Deploy()
            {
                // Final deploys with every setting gathered along the chain, again through the one
                // shared core.
                return DoDeploy();
            }

            public override Task<Instance.Instance> Deploy(CancellationToken cancellation)
            {
                return DoDeploy(cancellation);
            }

            public override Task<T> Deploy<T>()
            {
                return DoDeploy<T>();
            }

            public override Task<T> Deploy<T>(CancellationToken cancellation)
            {
                return DoDeploy<T>(cancellation);
            }

            public override Task<Descriptor> CreateDescriptor()
            {
                throw new NotImplementedException();
            }

            public override Task<Descriptor> CreateDescriptor(CancellationToken cancellation)
            {
                throw new NotImplementedException();
            }
        }

        #region Management

        public static class management
        {
            public class NamespaceSelector(node.Node node) : node.management.NamespaceSelector(node)
            {
                public override node.management.Namespace CIMv2()
                {
                    // Sets the fixed namespace on the shared core and returns a new Namespace node
                    // built from this selector.
                    return SetManagementNamespaceCIMv2(new Namespace(this));
                }

                public override node.management.Namespace CylenoBS()
                {
                    return SetManagementNamespaceCylenoBS(new Namespace(this));
                }

                public override node.management.Namespace CylenoEM()
                {
                    return SetManagementNamespaceCylenoEM(new Namespace(this));
                }
            }

            public class NamespaceSelectorStub(node.Node node) : node.management.NamespaceSelectorStub(node)
            {
                public override void CIMv2()
                {
                    // This method is void, so the caller sees only the namespace setting written
                    // to the shared core.
                    SetManagementNamespaceCIMv2(new Namespace(this));
                }

                public override void CylenoBS()
                {
                    SetManagementNamespaceCylenoBS(new Namespace(this));
                }

                public override void CylenoEM()
                {
                    SetManagementNamespaceCylenoEM(new Namespace(this));
                }
            }

            public class Namespace(node.Node node) : node.management.Namespace(node)
            {
                public override Task<Instance.Instance> Deploy()
                {
                    return DoDeploy();
                }

                public override Task<Instance.Instance> Deploy(CancellationToken cancellation)
                {
                    return DoDeploy(cancellation);
                }

                public override Task<T> Deploy<T>()
                {
                    return DoDeploy<T>();
                }

                public override Task<T> Deploy<T>(CancellationToken cancellation)
                {
                    return DoDeploy<T>(cancellation);
                }

                public override Task<Descriptor> CreateDescriptor()
                {
                    throw new NotImplementedException();
                }

                public override Task<Descriptor> CreateDescriptor(CancellationToken cancellation)
                {
                    throw new NotImplementedException();
                }

                public override node.management.Host Host(ulong id)
                {
                    // Builds the Host node and records the host id on the shared core in one step.
                    return SetManagementHost(id, new Host(this));
                }

                public override node.management.Host Host(Func<ulong> func_id)
                {
                    // A null func_id yields a Host node with no host recorded, because the helper
                    // skips null delegates.
                    return SetManagementHost(func_id, new Host(this));
                }

                public override node.management.Host Host(Instance.Instance instance)
                {
                    return SetManagementHost(instance, new Host(this));
                }

                public override node.management.Host Host(Func<Instance.Instance> func_instance)
                {
                    return SetManagementHost(func_instance, new Host(this));
                }

                public override node.management.Host Host(Func<Catalog, IDeployable> deployable)
                {
                    // The factory is stored on the core uncalled, as the Node helper does for all
                    // catalog factories.
                    return SetManagementHost(deployable, new Host(this));
                }

                public override node.management.Host Host(Func<Func<Catalog, IDeployable>> func_deployable)
                {
                    // The outer delegate is unwrapped immediately by the helper; only its inner
                    // factory reaches the core.
                    return SetManagementHost(func_deployable, new Host(this));
                }
            }

            public class Host(node.Node node) : node.management.Host(node)
            {
                public override Task<Instance.Instance> Deploy()
                {
                    return DoDeploy();
                }

                public override Task<Instance.Instance> Deploy(CancellationToken cancellation)
                {
                    return DoDeploy(cancellation);
                }

                public override Task<T> Deploy<T>()
                {
                    return DoDeploy<T>();
                }

                public override Task<T> Deploy<T>(CancellationToken cancellation)
                {
                    return DoDeploy<T>(cancellation);
                }

                public override Task<Descriptor> CreateDescriptor()
                {
                    throw new NotImplementedException();
                }

                public override Task<Descriptor> CreateDescriptor(CancellationToken cancellation)
                {
                    throw new NotImplementedException();
                }

                public override node.management.Requirements User(ulong id)
                {
                    // Records the user id on the shared core and moves the chain to Requirements.
                    return SetManagementUser(id, new Requirements(this));
                }

                public override node.management.Requirements User(Func<ulong> func_id)
                {
                    // Same null-delegate rule as the host step: no delegate means no user is
                    // recorded, but the chain still reaches Requirements.
                    return SetManagementUser(func_id, new Requirements(this));
                }

                public override node.management.Requirements User(Instance.Instance instance)
                {
                    return SetManagementUser(instance, new Requirements(this));
                }

                public override node.management.Requirements User(Func<Instance.Instance> func_instance)
                {
                    return SetManagementUser(func_instance, new Requirements(this));
                }

                public override node.management.Requirements User(Func<Catalog, IDeployable> deployable)
                {
                    // The user factory is handed to the core without being called.
                    return SetManagementUser(deployable, new Requirements(this));
                }

                public override node.management.Requirements User(Func<Func<Catalog, IDeployable>> func_deployable)
                {
                    return SetManagementUser(func_deployable, new Requirements(this));
                }
            }

            public class Requirements(node.Node node) : node.management.Requirements(node)
            {
                public override Task<Instance.Instance> Deploy()
                {
                    return DoDeploy();
                }

                public override Task<Instance.Instance> Deploy(CancellationToken cancellation)
                {
                    return DoDeploy(cancellation);
                }

                public override Task<T> Deploy<T>()
                {
                    return DoDeploy<T>();
                }

                public override Task<T> Deploy<T>(CancellationToken cancellation)
                {
                    return DoDeploy<T>(cancellation);
                }

                public override Task<Descriptor> CreateDescriptor()
                {
                    throw new NotImplementedException();
                }

                public override Task<Descriptor> CreateDescriptor(CancellationToken cancellation)
                {
                    throw new NotImplementedException();
                }

                public override node.management.Defaults Defaults()
                {
                    // Entering Defaults sets nothing on the core; it only offers the four groups
                    // and Apply.
                    return new management.Defaults(this);
                }
            }

            public class Defaults(node.Node node) : node.management.Defaults(node)
            {
                public override node.management.Connection Connection()
                {
                    // Opens the connection group; the new node shares the core, so its settings
                    // join the rest.
                    return new management.Connection(this);
                }

                public override node.management.Enumeration Enumeration()
                {
                    return new management.Enumeration(this);
                }

                public override node.management.Invocation Invocation()
                {
                    return new management.Invocation(this);
                }

                public override node.management.Getting Getting()
                {
                    return new management.Getting(this);
                }

                public override node.Final Apply()
                {
                    // Apply from Defaults is the only place here that builds a Final node.
                    return new imp.Final(this);
                }
            }

            public class Connection(node.Node node) : node.management.Connection(node)
            {
                public override node.management.Connection Context(Dictionary<string, object> map)
                {
                    // Setters on a Connection return this same node, so calls such as
                    // Timeout(...).Locale(...) stay at the connection level until Apply.
                    return SetManagementConnectionContext(map, this);
                }

                public override node.management.Connection Context(Func<Dictionary<string, object>> func)
                {
                    // Resolves to the Func overload of the Node helper, which skips a null
                    // delegate.
                    return SetManagementConnectionContext(func, this);
                }

                public override node.management.Connection Timeout(TimeSpan span)
                {
                    return SetManagementConnectionTimeout(span, this);
                }

                public override node.management.Connection Timeout(Func<TimeSpan> func)
                {
                    return SetManagementConnectionTimeout(func, this);
                }

                public override node.management.Connection Locale(string locale)
                {
                    return SetManagementLocale(locale, this);
                }

                public override node.management.Connection Locale(Func<string> func)
                {
                    return SetManagementLocale(func, this);
                }

                public override node.management.Connection Authority(string authority)
                {
                    return SetManagementAuthority(authority, this);
                }

                public override node.management.Connection Authority(Func<string> func)
                {
                    return SetManagementAuthority(func, this);
                }

                public override node.management.Connection EnablePrivileges(bool enable)
                {
                    return SetManagementEnablePrivileges(enable, this);
                }

                public override node.management.Connection EnablePrivileges(Func<bool> func)
                {
                    return SetManagementEnablePrivileges(func, this);
                }

                public override node.management.Impersonation Impersonation()
                {
                    // Branch form: the returned Impersonation node must pick a level, and each
                    // level hands back a new Connection node that shares the same core.
                    return new management.Impersonation(this);
                }

                public override node.management.Connection Impersonation(Action<section.management.defaults.Impersonation> stub)
                {
                    // Callback form: a null stub sets nothing. Otherwise the stub chooses a level
                    // on a void stub node, and this same Connection is returned.
                    stub?.Invoke(new management.ImpersonationStub(this));

                    return this;
                }

                public override node.management.Authentication Authentication()
                {
                    return new management.Authentication(this);
                }

                public override node.management.Connection Authentication(Action<section.management.defaults.Authentication> stub)
                {
                    stub?.Invoke(new management.AuthenticationStub(this));

                    return this;
                }

                public override node.management.Defaults Apply()
                {
                    // Apply creates a new Defaults node rather than returning an earlier one.
                    // Since it shares the core, nothing set in this group is lost.
                    return new management.Defaults(this);
                }
            }

            public class Impersonation(node.Node node) : node.management.Impersonation(node)
            {
                public override node.management.Connection Default()
                {
                    // Writes the level to the core and returns a new Connection built from this
                    // node, which carries the same core onward.
                    return SetManagementImpersonationDefault(new management.Connection(this));
                }

                public override node.management.Connection Anonymous()
                {
                    return SetManagementImpersonationAnonymous(new management.Connection(this));
                }

                public override node.management.Connection Identify()
                {
                    return SetManagementImpersonationIdentify(new management.Connection(this));
                }

                public override node.management.Connection Impersonate()
                {
                    return SetManagementImpersonationImpersonate(new management.Connection(this));
                }

                public override node.management.Connection Delegate()
                {
                    return SetManagementImpersonationDelegate(new management.Connection(this));
                }
            }

            public class ImpersonationStub(node.Node node) : node.management.ImpersonationStub(node)
            {
                public override void Default()
                {
                    // Default calls the void helper, while the other levels call the generic
                    // helper with this and drop the result. Both paths make the same single core
                    // call.
                    SetManagementImpersonationDefault();
                }

                public override void Anonymous()
                {
                    SetManagementImpersonationAnonymous(this);
                }

                public override void Identify()
                {
                    SetManagementImpersonationIdentify(this);
                }

                public override void Impersonate()
                {
                    SetManagementImpersonationImpersonate(this);
                }

                public override void Delegate()
                {
                    SetManagementImpersonationDelegate(this);
                }
            }

            public class Authentication(node.Node node) : node.management.Authentication(node)
            {
                public override node.management.Connection Unchanged()
                {
                    // Each authentication choice writes one level and returns to a new Connection
                    // node.
                    return SetManagementAuthenticationUnchanged(new management.Connection(this));
                }

                public override node.management.Connection Default()
                {
                    return SetManagementAuthenticationDefault(new management.Connection(this));
                }

                public override node.management.Connection None()
                {
                    return SetManagementAuthenticationNone(new management.Connection(this));
                }

                public override node.management.Connection Connect()
                {
                    return SetManagementAuthenticationConnect(new management.Connection(this));
                }

                public override node.management.Connection Call()
                {
                    return SetManagementAuthenticationCall(new management.Connection(this));
                }

                public override node.management.Connection Packet()
                {
                    return SetManagementAuthenticationPacket(new management.Connection(this));
                }

                public override node.management.Connection PacketIntegrity()
                {
                    return SetManagementAuthenticationPacketIntegrity(new management.Connection(this));
                }

                public override node.management.Connection PacketPrivacy()
                {
                    return SetManagementAuthenticationPacketPrivacy(new management.Connection(this));
                }
            }

            public class AuthenticationStub(node.Node node) : node.management.AuthenticationStub(node)
            {
                public override void Unchanged()
                {
                    // Void stub members call the void helpers, so a callback only changes the core
                    // and never the chain position.
                    SetManagementAuthenticationUnchanged();
                }

                public override void Default()
                {
                    SetManagementAuthenticationDefault();
                }

                public override void None()
                {
                    SetManagementAuthenticationNone();
                }

                public override void Connect()
                {
                    SetManagementAuthenticationConnect();
                }

                public override void Call()
                {
                    SetManagementAuthenticationCall();
                }

                public override void Packet()
                {
                    SetManagementAuthenticationPacket();
                }

                public override void PacketIntegrity()
                {
                    SetManagementAuthenticationPacketIntegrity();
                }

                public override void PacketPrivacy()
                {
                    SetManagementAuthenticationPacketPrivacy();
                }
            }

            public class Enumeration(node.Node node) : node.management.Enumeration(node)
            {
                public override node.management.Enumeration Context(Dictionary<string, object> map)
                {
                    return SetManagementEnumerationContext(map, this);
                }

                public override node.management.Enumeration Context(Func<Dictionary<string, object>> func)
                {
                    // Node has no Func helper for the enumeration context, so the null check and
                    // the immediate call of func are done here. A null func returns this with the
                    // core unchanged.
                    if (func is null) return this;
            
                    return SetManagementEnumerationContext(func(), this);
                }

                public override node.management.Enumeration Timeout(TimeSpan span)
                {
                    return SetManagementEnumerationTimeout(span, this);
                }

                public override node.management.Enumeration Timeout(Func<TimeSpan> func)
                {
                    // A null func leaves the enumeration timeout unset and returns this
                    // Enumeration node.
                    if (func is null) return this;

                    return SetManagementEnumerationTimeout(func(), this);
                }

                public override node.management.Enumeration ReturnImmediately(bool value)
                {
                    return SetManagementReturnImmediately(value, this);
                }

                public override node.management.Enumeration BlockSize(int value)
                {
                    // The int is forwarded as is, so 0 or a negative block size is not rejected at
                    // this level.
                    return SetManagementBlockSize(value, this);
                }

                public override node.management.Enumeration Rewindable(bool value)
                {
                    return SetManagementRewindable(value, this);
                }

                public override node.management.Enumeration UseAmendedQualifiers(bool value)
                {
                    return SetManagementUseAmendedQualifiers(value, this);
                }

                public override node.management.Enumeration EnsureLocatable(bool value)
                {
                    return SetManagementEnsureLocatable(value, this);
                }

                public override node.management.Enumeration PrototypeOnly(bool value)
                {
                    return SetManagementPrototypeOnly(value, this);
                }

                public override node.management.Enumeration DirectRead(bool value)
                {
                    return SetManagementDirectRead(value, this);
                }

                public override node.management.Enumeration EnumerateDeep(bool value)
                {
                    return SetManagementEnumerateDeep(value, this);
                }

                public override node.management.Defaults Apply()
                {
                    // Returns to a new Defaults node that shares the core, so other groups can
                    // still be opened.
                    return new management.Defaults(this);
                }
            }

            public class Invocation(node.Node node) : node.management.Invocation(node)
            {
                public override node.management.Invocation Context(Dictionary<string, object> map)
                {
                    return SetManagementInvocationContext(map, this);
                }

                public override node.management.Invocation Context(Func<Dictionary<string, object>> func)
                {
                    // The invocation Func overloads are null-checked here, in the node, rather
                    // than in a Node helper.
                    if (func is null) return this;

                    return SetManagementInvocationContext(func(), this);
                }

                public override node.management.Invocation Timeout(TimeSpan span)
                {
                    return SetManagementInvocationTimeout(span, this);
                }

                public override node.management.Invocation Timeout(Func<TimeSpan> func)
                {
                    // A null func makes no core call; otherwise the timeout it returns is
                    // forwarded once.
                    if (func is null) return this;

                    return SetManagementInvocationTimeout(func(), this);
                }

                public override node.management.Defaults Apply()
                {
                    // Leaves the invocation group and returns to a new Defaults node that shares
                    // the core.
                    return new management.Defaults(this);
                }
            }

            public class Getting(node.Node node) : node.management.Getting(node)
            {
                public override node.management.Getting Context(Dictionary<string, object> map)
                {
                    return SetManagementGettingContext(map, this);
                }

                public override node.management.Getting Context(Func<Dictionary<string, object>> func)
                {
                    // Same inline null check as the enumeration and invocation groups.
                    if (func is null) return this;

                    return SetManagementGettingContext(func(), this);
                }

                public override node.management.Getting Timeout(TimeSpan span)
                {
                    return SetManagementGettingTimeout(span, this);
                }

                public override node.management.Getting Timeout(Func<TimeSpan> func)
                {
                    // A null func makes no core call; otherwise the timeout is read now and
                    // forwarded.
                    if (func is null) return this;

                    return SetManagementGettingTimeout(func(), this);
                }

                public override node.management.Defaults Apply()
                {
                    // Leaves the getting group and returns to a new Defaults node that shares the
                    // core.
                    return new management.Defaults(this);
                }
            }

            #endregion
        }
    }

    public static partial class section
    {
        /// <summary>
        ///     Specifies a section that allows for the
        ///     chain to reset back to a previous node type.
        /// </summary>
        public interface Apply<Node>
        where Node : node.Node
        {
            /// <summary>
            /// Apply returns the node type chosen by the implementer, for example Defaults from
            /// Connection or Final from Defaults. This is how a group closes back to its parent
            /// step.
            /// </summary>
            Node Apply();
        }

        /// <summary>
        ///     Specifies a section that allows for a resource to
        ///     define the host that can be chosen by the runtime.
        /// </summary>
        public interface Host<Node>
        where Node : node.Node
        {
            /// <summary>
            /// The six Host overloads take an id, an instance or a Catalog-to-IDeployable factory.
            /// Each comes either directly or wrapped in a Func, which the node classes here invoke
            /// at once.
            /// </summary>
            Node Host(ulong id);
            Node Host(Func<ulong> func_id);
            Node Host(Instance.Instance instance);
            Node Host(Func<Instance.Instance> func_instance);
            Node Host(Func<Catalog, IDeployable> deployable);
            Node Host(Func<Func<Catalog, IDeployable>> func_deployable);
        }

        /// <summary>
        ///     Specifies a section that allows for a resource to
        ///     define the user that can be chosen by the runtime.
        /// </summary>
        public interface User<Node>
        where Node : node.Node
        {
            /// <summary>
            /// Same six shapes as the Host section, applied to the user the runtime may choose.
            /// </summary>
            public Node User(ulong id);
            public Node User(Func<ulong> func_id);
            public Node User(Instance.Instance instance);
            public Node User(Func<Instance.Instance> func_instance);
            public Node User(Func<Catalog, IDeployable> deployable);
            public Node User(Func<Func<Catalog, IDeployable>> func_deployable);
        }

        #region Management

        public static class management
        {
            #region Management

            /// <summary>
            /// Implemented by the root Type node to open the Management step.
            /// </summary>
            public interface Type<Node> where Node : node.Node
            {
                Node Management();
            }

            #endregion

            #region Namespaces

            public interface DefaultsBranch<Node>
            where Node : node.Node
            {
                /// <summary>
                /// Implemented by Requirements, whose Defaults node opens the four default groups.
                /// </summary>
                Node Defaults();
            }

            public interface NamesapceStub<Node>
            where Node : node.Node
            {
                /// <summary>
                /// Takes an Action over the void NamespaceSelector, so the caller picks a namespace
                /// inline while the implementer fixes which node is returned.
                /// </summary>
                Node Namespace(Action<NamespaceSelector> stub);
            }

            public interface NamespaceBranch<Node>
            where Node : node.Node
            {
                /// <summary>
                /// The parameterless form returns a selector node instead of taking a callback.
                /// </summary>
                Node Namespace();
            }

            public interface NamespaceSelector
            {
                /// <summary>
                /// Void choices for use inside a callback; their only effect is on the shared core.
                /// </summary>
                void CIMv2();
                void CylenoBS();
                void CylenoEM();
            }

            public interface NamespaceSelector<Node>
            where Node : node.Node
            {
                /// <summary>
                /// Generic twin of NamespaceSelector: each choice returns the next node, for the
                /// node form of the selection.
                /// </summary>
                Node CIMv2();
                Node CylenoBS();
                Node CylenoEM();
            }

            public interface Namespace<Node>
            where Node : node.Node
            {
                /// <summary>
                /// The free-form namespace choice, taking any name string.
                /// </summary>
                Node Namespace(string name);
            }

            #endregion

            #region Defaults

            public static class defaults
            {
                #region Start of defaults

                /// <summary>
                ///     Wraps all defaults under a single place.
                /// </summary>
                public interface ConnectionBranch<Node>
                where Node : node.Node
                {
                    /// <summary>
                    /// Implemented by Defaults to open the connection group.
                    /// </summary>
                    Node Connection();
                }

                /// <summary>
                ///     Wraps all connection configurations.
                /// </summary>
                public interface Connection<Node>
                where Node : node.Node
                {
                    /// <summary>
                    /// Connection settings return Node, so an implementer that passes itself, as
                    /// management.Connection does, lets several settings be chained.
                    /// </summary>
                    Node Locale(string locale);
                    Node Locale(Func<string> func);
                    Node Authority(string authority);
                    Node Authority(Func<string> func);
                    Node EnablePrivileges(bool enable);
                    Node EnablePrivileges(Func<bool> func);
                }

                /// <summary>
                ///     Wraps all enumeration configurations.
                /// </summary>
                public interface EnumerationBranch<Node>
                {
                    /// <summary>
                    /// Unlike most section interfaces, EnumerationBranch, InvocationBranch and
                    /// GettingBranch put no constraint on Node.
                    /// </summary>
                    Node Enumeration();
                }

                /// <summary>
                ///     Wraps all invocation configurations.
                /// </summary>
                public interface InvocationBranch<Node>
                {
                    Node Invocation();
                }

                /// <summary>
                ///     Wraps all getting configurations.
                /// </summary>
                public interface GettingBranch<Node>
                {
                    Node Getting();
                }

                #endregion

                #region Context and Timeout

                /// <summary>
                ///     Specifies a namespace default context configuration.
                /// </summary>
                public interface Context<Node>
                where Node : node.Node
                {
                    /// <summary>
                    /// Both Context overloads return Node. The Func form lets a caller compute the
                    /// map while the chain is built.
                    /// </summary>
                    Node Context(Dictionary<string, object> map);
                    Node Context(Func<Dictionary<string, object>> func);
                }

                /// <summary>
                ///     Specifies a namespace default timeout configuration.
                /// </summary>
                public interface Timeout<Node>
                where Node : node.Node
                {
                    /// <summary>
                    /// Shared by the connection, enumeration, invocation and getting groups; each
                    /// returns its own group node.
                    /// </summary>
                    Node Timeout(TimeSpan span);
                    Node Timeout(Func<TimeSpan> func);
                }

                #endregion

                #region Impersonation

                /// <summary>
                ///     Wraps all impersonation levels.
                /// </summary>
                public interface ImpersonationBranch<Node>
                where Node :node.Node
                {
                    /// <summary>
                    /// Branch form of impersonation, which leads to a node whose choices return the
                    /// parent node.
                    /// </summary>
                    Node Impersonation();
                }

                /// <summary>
                ///     Wraps all impersonation levels.
                /// </summary>
                public interface ImpersonationStub<Node>
                where Node : node.Node
                {
                    /// <summary>
                    /// Callback form of impersonation, which stays on the current node.
                    /// </summary>
                    Node Impersonation(Action<Impersonation> stub);
                }

                /// <summary>
                ///     Specifies an impersonation configuration.
                /// </summary>
                public interface Impersonation
                {
                    /// <summary>
                    /// Void impersonation choices for use inside a callback; their only effect is
                    /// on the shared core.
                    /// </summary>
                    void Default();
                    void Anonymous();
                    void Identify();
                    void Impersonate();
                    void Delegate();
                }

                /// <summary>
                ///     Specifies an impersonation configuration.
                /// </summary>
                public interface Impersonation<Node>
                where Node : node.Node
                {
                    /// <summary>
                    /// Generic impersonation choices, each returning the node that follows the
                    /// choice.
                    /// </summary>
                    Node Default();
                    Node Anonymous();
                    Node Identify();
                    Node Impersonate();
                    Node Delegate();
                }

                #endregion

                #region Authentication

                /// <summary>
                ///     Wraps all authentication levels.
                /// </summary>
                public interface AuthenticationBranch<Node>
                where Node :node.Node
                {
                    /// <summary>
                    /// Branch form of authentication, mirroring ImpersonationBranch.
                    /// </summary>
                    Node Authentication();
                }

                /// <summary>
                ///     Wraps all authentication levels.
                /// </summary>
                public interface AuthenticationStub<Node>
                where Node : node.Node
                {
                    /// <summary>
                    /// Callback form of authentication, mirroring ImpersonationStub.
                    /// </summary>
                    Node Authentication(Action<Authentication> stub);
                }

                /// <summary>
                ///     Specifies an authentication configuration.
                /// </summary>
                public interface Authentication
                {
                    /// <summary>
                    /// Void authentication choices used inside a callback.
                    /// </summary>
                    void Unchanged();
                    void Default();
                    void None();
                    void Connect();
                    void Call();
                    void Packet();
                    void PacketIntegrity();
                    void PacketPrivacy();
                }

                /// <summary>
                ///     Specifies an authentication configuration.
                /// </summary>
                public interface Authentication<Node>
                where Node : node.Node
                {
                    /// <summary>
                    /// Generic authentication choices, each returning the next node.
                    /// </summary>
                    Node Unchanged();
                    Node Default();
                    Node None();
                    Node Connect();
                    Node Call();
                    Node Packet();
                    Node PacketIntegrity();
                    Node PacketPrivacy();
                }

                #endregion

                #region Enumeration

                /// <summary>
                ///     Specifies a namespace default enumeration configuration.
                /// </summary>
                public interface Enumeration<Node>
                {
                    /// <summary>
                    /// Enumeration options take plain values only; there are no Func overloads in
                    /// this interface.
                    /// </summary>
                    Node ReturnImmediately(bool value);
                    Node BlockSize(int value);
                    Node Rewindable(bool value);
                    Node UseAmendedQualifiers(bool value);
                    Node EnsureLocatable(bool value);
                    Node PrototypeOnly(bool value);
                    Node DirectRead(bool value);
                    Node EnumerateDeep(bool value);
                }

                #endregion
            }

            #endregion
        }

        #endregion
    }
}
