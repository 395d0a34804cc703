/*
 * Defines authorization descriptors that are stored as a named tree of nodes, plus a fluent
 * builder that produces them. Each Authorization wraps a root container and forwards the node
 * operations to it. The concrete kinds differ by the root's name and children: None, Conventional
 * (a User container), Transitional (a Token value) and DataIntegrationService (a User container
 * followed by a Product value). The fluent chain runs from Factory through Product, User, Name and
 * Final nodes that all write into one shared Core. Core.Create then picks the kind from whichever
 * values were set. Replicate rebuilds a typed wrapper from an existing node tree by switching on
 * the root name.
 */
namespace Cyleno.DM.Requester.Authorization
{
    using global::Cyleno.DM.Requester.Interaction;
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Linq;

    /// <summary>
    /// Base of every authorization kind; the debugger proxy shows the root's child nodes instead of
    /// the private field.
    /// </summary>
    [DebuggerTypeProxy(typeof(Authorization.Public.AuthorizationDebugView))]
    public abstract class Authorization : INode, IEnumerable<INode>
    {
        /// <summary>
        /// Shared instance whose root is named with Label.None.name and has no children.
        /// </summary>
        public static Authorization None { get; } = new Private.None();

        /// <summary>
        /// Single shared factory; each entry method creates a fresh Core, so separate builds
        /// started from it do not share values.
        /// </summary>
        public static Public.Factory Factory { get; } = new Private.Factory();

        /// <summary>
        /// Holds every value of the authorization; subclasses append children to it in their
        /// constructors, and the getters read them back by position.
        /// </summary>
        private readonly INode.Container _Root;

        /// <summary>
        /// Starts a new empty root whose name identifies the kind, which Replicate later switches
        /// on.
        /// </summary>
        protected Authorization(string name)
        {
            _Root =  INode.CreateRoot(name);
        }

        /// <summary>
        /// Adopts an existing node as root; the explicit cast throws InvalidCastException if the
        /// node is not a container.
        /// </summary>
        protected internal Authorization(INode authorization) 
        {
            _Root = (INode.Container)authorization;
        }

        /// <summary>
        /// This member and the ones that follow forward straight to the root, so an Authorization
        /// can stand wherever an INode is expected.
        /// </summary>
        public int Id => _Root.Id;

        public string Name => _Root.Name;

        public bool Contains(INode.Token id) => _Root.Contains(id);

        public int Count => _Root.Count;

        public INode this[INode.Token id] => _Root[id];

        public object Get() => _Root.Get();

        public T Get<T>() => _Root.Get<T>();

        public bool TryGet<T>([NotNullWhen(true)] out T value) => _Root.TryGet(out value);

        public bool TryGetName(out string name) => _Root.TryGetName(out name);

        public bool Is<T>([NotNullWhen(true)] out INode<T> node) => _Root.Is(out node);

        public INode<T> As<T>() => _Root.As<T>();

        public INode Replicate() => _Root.Replicate();

        public IEnumerator<INode> GetEnumerator() => _Root.GetEnumerator();

        /// <summary>
        /// The non-generic enumerator reuses the generic one, so both yield the same sequence.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable<INode>)this).GetEnumerator();

        public static class Public
        {
            /// <summary>
            /// Debugger proxy that lists the root's children as an array.
            /// </summary>
            public class AuthorizationDebugView
            {
                private readonly Authorization _Authorization;

                public AuthorizationDebugView(Authorization authorization)
                {
                    _Authorization = authorization;
                }

                /// <summary>
                /// RootHidden makes the debugger show the array elements directly, without an extra
                /// Nodes level.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
                public INode[] Nodes => _Authorization.AsEnumerable().ToArray();
            }

            /// <summary>
            /// Public abstract bases whose constructors are protected, so outside code can name the
            /// kinds but only this class creates instances.
            /// </summary>
            public abstract class None : Authorization
            {
                protected None(string name) : base(name) { }

                protected internal None(INode authorization) : base(authorization) { }
            }

            /// <summary>
            /// Routes through the top-level Conventional, which adds the abstract User property.
            /// </summary>
            public abstract class Conventional : global::Cyleno.DM.Requester.Authorization.Conventional
            {
                protected Conventional(string name) : base(name) { }

                protected internal Conventional(INode authorization) : base(authorization) { }
            }

            /// <summary>
            /// Routes through the nested-namespace Transitional, which adds the abstract Token
            /// property.
            /// </summary>
            public abstract class Transitional : Cyleno.Transitional
            {
                protected Transitional(string name) : base(name) { }

                protected internal Transitional(INode authorization) : base(authorization) { }
            }

            /// <summary>
            /// Routes through the nested-namespace DataIntegrationService, which adds Product and
            /// inherits User from Conventional.
            /// </summary>
            public abstract class DataIntegrationService : Cyleno.DataIntegrationService
            {
                protected DataIntegrationService(string name) : base(name) { }

                protected internal DataIntegrationService(INode authorization) : base(authorization) { }
            }

            /// <summary>
            /// Entry point of the fluent builder: the As methods start a product chain, Token
            /// starts a transitional chain, User starts a conventional chain, and Replicate wraps
            /// an existing node tree.
            /// </summary>
            public abstract class Factory : Cyleno.DataIntegrationService.IFactory, 
                                            Transitional.IFactory, 
                                            Conventional.IFactory
            {
                public abstract Fluent.Nodes.Product As(string id);

                public abstract Fluent.Nodes.Product AsMelneRio();

                public abstract Fluent.Nodes.Product AsOrchestrator();

                public abstract Fluent.Nodes.Product AsConsole();

                public abstract Fluent.Nodes.Product As(Func<string> func_id);

                public abstract Fluent.Nodes.Final Token(string value);

                public abstract Fluent.Nodes.Final Token(Func<string> func_value);

                public abstract Fluent.Nodes.User User();

                public abstract Authorization Replicate(INode authorization);
            }

            /// <summary>
            /// Node names and values used to build and read the trees; lowercase name fields hold
            /// the container or root name, while capitalized fields hold child names or values.
            /// </summary>
            public static class Label
            {
                public static class User
                {
                    /// <summary>
                    /// Name of the child container that holds a user's name and password, or a
                    /// Special marker.
                    /// </summary>
                    public static readonly string name = "User";

                    public static readonly string Name = "Name";
                    public static readonly string Password = "Password";
                    public static readonly string Token = "Token";

                    public static readonly char PasswordMaskSymbol = '*';
                    public static readonly int PasswordMaskLength = 16;
                    /// <summary>
                    /// Sixteen asterisks built from the two fields above.
                    /// </summary>
                    public static readonly string PasswordMask = new string(PasswordMaskSymbol, PasswordMaskLength);

                    /// <summary>
                    /// When the user is one of the User sentinels, the user container holds a
                    /// single child under this name, with the value None or Current.
                    /// </summary>
                    public static class Special
                    {
                        public static readonly string name = "Special";

                        public static readonly string None = "None";
                        public static readonly string Current = "Current";
                    }
                }

                public static class Transitional
                {
                    /// <summary>
                    /// Declared const because Core.Replicate uses it as a switch case label, and
                    /// case labels must be constants.
                    /// </summary>
                    public const string name = "Transitional";

                    public static readonly string Token = "Token";
                }

                public static class DataIntegrationService
                {
                    public const string name = "DataIntegrationService";

                    public static readonly string Product = "Product";
                    /// <summary>
                    /// Product identifiers used by the factory's shortcut methods; As(string)
                    /// accepts any other identifier.
                    /// </summary>
                    public static class Products
                    {
                        public static readonly string MelneRio = "cyleno-one";
                        public static readonly string Orchestrator = "cyleno-recovery-orchestrator";
                        public static readonly string Console = "cyleno-service-provider-console";
                    }
                }

                public static class Conventional
                {
                    public const string name = "Conventional";
                }

                public static class None
                {
                    public const string name = "None";
                }
            }

            public static class Fluent
            {
                /// <summary>
                /// Accumulates everything a fluent chain sets and turns it into an Authorization at
                /// the end. Each value is kept either as a direct string or as a Func that is
                /// evaluated only when Create runs.
                /// </summary>
                private class Core
                {
                    /// <summary>
                    /// Each value has a direct field and a deferred Func field; the getters below
                    /// give the direct one precedence.
                    /// </summary>
                    private string _Product = null;
                    private Func<string>? _ProductFunc = null;

                    private string _Token = null;
                    private Func<string>? _TokenFunc = null;

                    /// <summary>
                    /// Holds only the User.Current or User.None sentinel; a plain user name goes to
                    /// _Name instead.
                    /// </summary>
                    private User _User = null;

                    private string _Name = null;
                    private Func<string>? _NameFunc = null;

                    private string _Password = null;
                    private Func<string>? _PasswordFunc = null;

                    /// <summary>
                    /// Returns the direct value when it is non-null; otherwise it invokes the Func,
                    /// if set. The result is false when both yield null.
                    /// </summary>
                    private bool GetProduct([NotNullWhen(true)] out string? product) => (product= _Product ?? _ProductFunc?.Invoke()) != null;
                    private bool GetToken([NotNullWhen(true)] out string? token) => (token = _Token ?? _TokenFunc?.Invoke()) != null;
                    /// <summary>
                    /// The non-short-circuit &amp; evaluates both sides, so both out parameters are
                    /// definitely assigned and both Funcs run even when the name is null. The
                    /// result is true only when both the name and the password are non-null.
                    /// </summary>
                    private bool GetCredentials([NotNullWhen(true)] out string? name, [NotNullWhen(true)] out string? password) 
                        => (name = _Name ?? _NameFunc?.Invoke()) != null & (password = _Password ?? _PasswordFunc?.Invoke()) != null;

                    public Core() { }

                    public void SetProduct(string id) => _Product = id;
                    public void SetProduct(Func<string> func_id) => _ProductFunc = func_id;

                    public void SetToken(string value) => _Token = value;
                    public void SetToken(Func<string> func_value) => _TokenFunc = func_value;

                    /// <summary>
                    /// Sets the name only; it does not touch _User. Credentials need a password as
                    /// well before Create will use them.
                    /// </summary>
                    public void SetUser(string name) => _Name = name;
                    public void SetUser(Func<string> func_name) => _NameFunc = func_name;
                    public void SetUserNone() => _User = User.None;
                    public void SetUserCurrent() => _User = User.Current;

                    public void SetPassword(string value) => _Password = value;
                    public void SetPassword(Func<string> func_value) => _PasswordFunc = func_value;

                    /// <summary>
                    /// Stores both values directly, and these take precedence over any Funcs set
                    /// earlier.
                    /// </summary>
                    public void SetCredentials(string name, string password)
                    {
                        _Name = name;
                        _Password = password;
                    }

                    /// <summary>
                    /// Picks the wrapper class from the root name using the const Label names. The
                    /// wrapper's constructor then reads the children in place.
                    /// </summary>
                    public Authorization Replicate(INode authorization)
                    {
                        Authorization? result = default;
                        switch (authorization.Name)
                        {
                            case Authorization.Public.Label.None.name: result = new Authorization.Private.None(authorization); break;

                            case Authorization.Public.Label.Conventional.name: result = new Authorization.Private.Conventional(authorization); break;
                            case Authorization.Public.Label.Transitional.name: result = new Authorization.Private.Transitional(authorization); break;
                            case Authorization.Public.Label.DataIntegrationService.name: result = new Authorization.Private.DataIntegrationService(authorization); break;
                            // Any other root name throws, carrying the unmatched name.
                            default: throw new global::System.Runtime.CompilerServices.SwitchExpressionException(authorization.Name);
                        }
                        return result;
                    }

                    /// <summary>
                    /// Precedence is product, then token, then credentials, then the _User
                    /// sentinel. For example, AsConsole().User().Current().Create() has a product
                    /// and no credentials, so it yields a DataIntegrationService with User.Current.
                    /// Token("t").Create() has no product, so it yields a Transitional.
                    /// User().Name("a").Password("b").Create() yields a Conventional with user a.
                    /// </summary>
                    public Authorization Create()
                    {
                        if (GetProduct(out var product))
                        {
                            if (GetCredentials(out var name, out var password))
                                return new Authorization.Private.DataIntegrationService(product, name, password);
                            else return new Authorization.Private.DataIntegrationService(product, _User);
                        }
                        else if (GetToken(out var token)) return new Authorization.Private.Transitional(token);
                        else if (GetCredentials(out var n, out var p)) return new Authorization.Private.Conventional(n, p);
                        else return new Authorization.Private.Conventional(_User);
                    }

                    /// <summary>
                    /// Returns the same instance it assigns to result, so the caller can keep it
                    /// and still chain.
                    /// </summary>
                    public Authorization Create(out Authorization result) => result = Create();
                }

                public static class Nodes
                {
                    /// <summary>
                    /// Base of every fluent step. A step either creates a new Core, which starts a
                    /// chain, or takes over the previous step's Core, which continues it.
                    /// </summary>
                    public abstract class Node 
                    {
                        private readonly Authorization.Public.Fluent.Core _Core;

                        /// <summary>
                        /// Used by the first step of a chain.
                        /// </summary>
                        protected Node() { _Core = new Authorization.Public.Fluent.Core(); }
                        /// <summary>
                        /// Continues a chain, so later steps write into the same Core. Two branches
                        /// taken from one step therefore also share their values.
                        /// </summary>
                        protected Node(Node node) { _Core = node._Core; }

                        /// <summary>
                        /// The method's type parameter is also called Node and hides the class name
                        /// here. The return type is that parameter, so each helper hands back the
                        /// caller's concrete step type after writing to the Core.
                        /// </summary>
                        protected Node _SetProduct<Node>(Node node, string id) where Node : Authorization.Public.Fluent.Nodes.Node
                        {
                            _Core.SetProduct(id);
                            return node;
                        }

                        protected Node _SetProduct<Node>(Node node, Func<string> func_id) where Node : Authorization.Public.Fluent.Nodes.Node
                        {
                            _Core.SetProduct(func_id);
                            return node;
                        }

                        protected Node _SetToken<Node>(Node node, string value) where Node : Authorization.Public.Fluent.Nodes.Node
                        {
                            _Core.SetToken(value);
                            return node;
                        }

                        protected Node _SetToken<Node>(Node node, Func<string> func_value) where Node : Authorization.Public.Fluent.Nodes.Node
                        {
                            _Core.SetToken(func_value);
                            return node;
                        }

                        protected Node _SetUser<Node>(Node node, string name) where Node : Authorization.Public.Fluent.Nodes.Node
                        {
                            _Core.SetUser(name);
                            return node;
                        }

                        protected Node _SetUser<Node>(Node node, Func<string> func_name) where Node : Authorization.Public.Fluent.Nodes.Node
                        {
                            _Core.SetUser(func_name);
                            return node;
                        }

                        protected Node _SetUserNone<Node>(Node node) where Node : Authorization.Public.Fluent.Nodes.Node
                        {
                            _Core.SetUserNone();
                            return node;
                        }

                        protected Node _SetUserCurrent<Node>(Node node) where Node : Authorization.Public.Fluent.Nodes.Node
                        {
                            _Core.SetUserCurrent();
                            return node;
                        }

                        protected Node _SetPassword<Node>(Node node, string value) where Node : Authorization.Public.Fluent.Nodes.Node
                        {
                            _Core.SetPassword(value);
                            return node;
                        }

                        protected Node _SetPassword<Node>(Node node, Func<string> func_value) where Node : Authorization.Public.Fluent.Nodes.Node
                        {
                            _Core.SetPassword(func_value);
                            return node;
                        }

                        protected Node _SetCredentials<Node>(Node node, string name, string password) where Node : Authorization.Public.Fluent.Nodes.Node
                        {
                            _Core.SetCredentials(name, password);
                            return node;
                        }

                        /// <summary>
                        /// These forward to the shared Core; they are protected so that only the
                        /// concrete steps expose them.
                        /// </summary>
                        protected Authorization _Replicate(INode authorization) => _Core.Replicate(authorization);

                        protected Authorization _Create() => _Core.Create();

                        protected Authorization _Create(out Authorization reault) => _Core.Create(out reault);
                    }

                    /// <summary>
                    /// Step after a product is chosen; it only allows moving on to the user choice.
                    /// </summary>
                    public abstract class Product : Authorization.Public.Fluent.Nodes.Node,
                                                    Authorization.Public.Fluent.Sections.IProduct<Authorization.Public.Fluent.Nodes.User>
                    {
                        public abstract Authorization.Public.Fluent.Nodes.User User();

                        protected Product(Node node) : base(node) { }
                        protected Product() { }
                    }

                    /// <summary>
                    /// User choice step: full credentials, a sentinel, or a name that must be
                    /// followed by a password.
                    /// </summary>
                    public abstract class User : Authorization.Public.Fluent.Nodes.Node,
                                                 Authorization.Public.Fluent.Sections.IUser<Authorization.Public.Fluent.Nodes.Final>,
                                                 Authorization.Public.Fluent.Sections.IName<Authorization.Public.Fluent.Nodes.Name>
                    {
                        public abstract Authorization.Public.Fluent.Nodes.Final Credentials(string name, string password);
                        public abstract Authorization.Public.Fluent.Nodes.Final Current();
                        public abstract Authorization.Public.Fluent.Nodes.Final None();

                        public abstract Authorization.Public.Fluent.Nodes.Name Name(string name);
                        public abstract Authorization.Public.Fluent.Nodes.Name Name(Func<string> func_name);

                        protected User(Node node) : base(node) { }
                        protected User() { }
                    }

                    /// <summary>
                    /// Reached after a name; it only offers Password, so a chain cannot reach Final
                    /// with a name and no password.
                    /// </summary>
                    public abstract class Name : Authorization.Public.Fluent.Nodes.Node,
                                                 Authorization.Public.Fluent.Sections.IPassword<Authorization.Public.Fluent.Nodes.Final>
                    {
                        public abstract Authorization.Public.Fluent.Nodes.Final Password(string password);
                        public abstract Authorization.Public.Fluent.Nodes.Final Password(Func<string> func_password);

                        protected Name(Node node) : base(node) { }
                    }

                    /// <summary>
                    /// Step used only for rebuilding wrappers from existing trees; it starts its
                    /// own empty Core.
                    /// </summary>
                    public abstract class Replicator : Authorization.Public.Fluent.Nodes.Node,
                                                         Authorization.Public.Fluent.Sections.IReplicate
                    {
                        public abstract Authorization Replicate(INode authorization);

                        protected Replicator() { }
                    }

                    /// <summary>
                    /// Last step of a chain; Create reads the accumulated Core.
                    /// </summary>
                    public abstract class Final : Authorization.Public.Fluent.Nodes.Node,
                                                  Authorization.Public.Fluent.Sections.ICreate
                    {
                        public abstract Authorization Create();
                        public abstract Authorization Create(out Authorization result);

                        protected Final(Node node) : base(node) { }
                        protected Final() { }
                    }
                }

                /// <summary>
                /// Interfaces describing each step's allowed calls; the type parameter fixes which
                /// step type comes next.
                /// </summary>
                public static class Sections
                {
                    public interface IName<Node> where Node : Fluent.Nodes.Node
                    {
                        Node Name(string name);
                        Node Name(Func<string> func_name);
                    }

                    public interface IUser<Node> where Node : Fluent.Nodes.Node
                    {
                        Node Credentials(string name, string password);
                        Node Current();
                        Node None();
                    }

                    public interface IPassword<Node> where Node : Fluent.Nodes.Node
                    {
                        Node Password(string password);
                        Node Password(Func<string> func_password);
                    }

                    public interface IProduct<Node> where Node : Fluent.Nodes.Node 
                    {
                        Node User();
                    }

                    public interface IReplicate
                    {
                        Authorization Replicate(INode authorization);
                    }

                    public interface ICreate
                    {
                        Authorization Create();
                        Authorization Create(out Authorization result);
                    }
                }
            }
        }

        /// <summary>
        /// Concrete classes hidden behind the public abstract bases.
        /// </summary>
        private static class Private
        {
            public class None : Authorization.Public.None
            {
                public None() : base(Public.Label.None.name) { }

                protected internal None(INode authorization) : base(authorization) { }
            }

            /// <summary>
            /// User backed by a node container, reading its values by position.
            /// </summary>
            public class User : global::Cyleno.DM.Requester.Authorization.User
            {
                private readonly INode.Container _User;

                public User(INode.Container user)
                {
                    _User = user;
                }

                /// <summary>
                /// Appends Name first and Password second; the getters below depend on this order.
                /// </summary>
                public User(INode.Container user, string name, string password) : this(user)
                {
                    _User.AppendValue(Public.Label.User.Name, name);
                    _User.AppendValue(Public.Label.User.Password, password);
                }

                /// <summary>
                /// Reads the child at index 0, which is the name when the container was built by
                /// the constructor above or follows the same layout.
                /// </summary>
                public override string Name => _User[0].Get<string>();

                public override string Password => _User[1].Get<string>();
            }

            public class Conventional : Authorization.Public.Conventional
            {
                public Conventional(string name, string password) : base(Public.Label.Conventional.name)
                {
                    // Builds the layout root "Conventional", then a "User" container holding Name
                    // and Password.
                    User = new User(_Root.AppendContainer(Public.Label.User.name), name, password);
                }

                /// <summary>
                /// Stores the sentinel itself and writes a single Special child: Current when the
                /// user is User.Current, None otherwise.
                /// </summary>
                public Conventional(global::Cyleno.DM.Requester.Authorization.User user) : base(Public.Label.Conventional.name)
                {
                    User = user;
                    _Root.AppendContainer(Public.Label.User.name)
                         .AppendValue(Public.Label.User.Special.name, user == global::Cyleno.DM.Requester.Authorization.User.Current ? Public.Label.User.Special.Current : Public.Label.User.Special.None);
                }

                /// <summary>
                /// When the user container has a Special child, maps it back to a sentinel (the
                /// value Current gives User.Current, and anything else gives User.None). Otherwise
                /// it wraps the container as a positional Private.User.
                /// </summary>
                protected internal Conventional(INode authorization) : base(authorization)
                {
                    User = authorization[Public.Label.User.name].Contains(Public.Label.User.Special.name) 
                        ? authorization[Public.Label.User.name][Public.Label.User.Special.name].Get<string>() == Public.Label.User.Special.Current ? global::Cyleno.DM.Requester.Authorization.User.Current : global::Cyleno.DM.Requester.Authorization.User.None 
                        : new User(authorization[Public.Label.User.name] as INode.Container);
                }

                public override global::Cyleno.DM.Requester.Authorization.User User { get; }
            }

            public class Transitional : Authorization.Public.Transitional
            {
                public Transitional(string token) : base(Public.Label.Transitional.name)
                {
                    // The token is the root's only child, which is why the getter reads index 0.
                    _Root.AppendValue(Public.Label.Transitional.Token, token);
                }

                protected internal Transitional(INode authorization) : base(authorization) { }

                /// <summary>
                /// Positional read; a replicated tree must also hold the token as its first child.
                /// </summary>
                public override string Token => _Root[0].As<string>().Value;
            }

            public class DataIntegrationService : Authorization.Public.DataIntegrationService
            {
                /// <summary>
                /// Appends the User container before the Product value, so Product lands at index
                /// 1.
                /// </summary>
                public DataIntegrationService(string product, string name, string password) : base(Public.Label.DataIntegrationService.name)
                {
                    User = new Private.User(_Root.AppendContainer(Public.Label.User.name), name, password);
                    _Root.AppendValue(Public.Label.DataIntegrationService.Product, product);
                }

                /// <summary>
                /// Same order as the constructor above: the User container with its Special marker
                /// first, then Product.
                /// </summary>
                public DataIntegrationService(string product, global::Cyleno.DM.Requester.Authorization.User user) : base(Public.Label.DataIntegrationService.name)
                {
                    User = user;
                    _Root.AppendContainer(Public.Label.User.name)
                         .AppendValue(Public.Label.User.Special.name, user == global::Cyleno.DM.Requester.Authorization.User.Current ? Public.Label.User.Special.Current : Public.Label.User.Special.None);
                    // Appended after the user container so the Product getter finds it at index 1.
                    _Root.AppendValue(Public.Label.DataIntegrationService.Product, product);
                }

                /// <summary>
                /// Resolves the user exactly as the Conventional replica constructor does; Product
                /// is read lazily by position.
                /// </summary>
                protected internal DataIntegrationService(INode authorization) : base(authorization)
                {
                    User = authorization[Public.Label.User.name].Contains(Public.Label.User.Special.name)
                        ? authorization[Public.Label.User.name][Public.Label.User.Special.name].Get<string>() == Public.Label.User.Special.Current ? global::Cyleno.DM.Requester.Authorization.User.Current : global::Cyleno.DM.Requester.Authorization.User.None
                        : new Private.User(authorization[Public.Label.User.name] as INode.Container);
                }

                public override global::Cyleno.DM.Requester.Authorization.User User { get; }

                /// <summary>
                /// Index 1 follows from the constructors appending the User container first.
                /// </summary>
                public override string Product => _Root[1].As<string>().Value;
            }

            /// <summary>
            /// Each method below starts a fresh chain, so no state carries over between calls on
            /// the shared factory.
            /// </summary>
            public class Factory : Authorization.Public.Factory
            {
                public override Public.Fluent.Nodes.Product As(string id)
                {
                    return new Fluent.Imp.Product(id);
                }

                public override Public.Fluent.Nodes.Product AsMelneRio()
                {
                    // The three shortcuts differ only in which Label product identifier they pass
                    // to the same Product step.
                    return new Fluent.Imp.Product(Public.Label.DataIntegrationService.Products.MelneRio);
                }

                public override Public.Fluent.Nodes.Product AsOrchestrator()
                {
                    return new Fluent.Imp.Product(Public.Label.DataIntegrationService.Products.Orchestrator);
                }

                public override Public.Fluent.Nodes.Product AsConsole()
                {
                    return new Fluent.Imp.Product(Public.Label.DataIntegrationService.Products.Console);
                }

                public override Public.Fluent.Nodes.Product As(Func<string> func_id)
                {
                    return new Fluent.Imp.Product(func_id);
                }

                public override Public.Fluent.Nodes.Final Token(string value)
                {
                    // Goes straight to Final, because a transitional authorization needs nothing
                    // but the token.
                    return new Fluent.Imp.Final(value);
                }

                public override Public.Fluent.Nodes.Final Token(Func<string> func_value)
                {
                    return new Fluent.Imp.Final(func_value);
                }

                public override Public.Fluent.Nodes.User User()
                {
                    // Starts a chain with no product, so Create yields a Conventional.
                    return new Fluent.Imp.User();
                }

                public override Authorization Replicate(INode authorization)
                {
                    // A new Replicator has an empty Core; only the root name of the given node
                    // matters for the result.
                    return new Fluent.Imp.Replicator().Replicate(authorization);
                }
            }

            public static class Fluent
            {
                public static class Imp
                {
                    /// <summary>
                    /// First step of a product chain; the public constructors create the Core and
                    /// store the product in it.
                    /// </summary>
                    public class Product : Authorization.Public.Fluent.Nodes.Product
                    {
                        protected Product(Authorization.Public.Fluent.Nodes.Node node) : base(node) { }

                        public Product(string id)
                        {
                            _SetProduct(this, id);
                        }

                        public Product(Func<string> func_id)
                        {
                            _SetProduct(this, func_id);
                        }

                        /// <summary>
                        /// Passes this, so the user step continues the same Core.
                        /// </summary>
                        public override Authorization.Public.Fluent.Nodes.User User()
                        {
                            return new Fluent.Imp.User(this);
                        }
                    }

                    /// <summary>
                    /// The parameterless constructor starts a new chain for Factory.User(); the
                    /// other continues a product chain.
                    /// </summary>
                    public class User : Authorization.Public.Fluent.Nodes.User
                    {
                        public User(Authorization.Public.Fluent.Nodes.Node node) : base(node) { }
                        public User() { }

                        /// <summary>
                        /// Each choice creates its next step from this node before writing, so the
                        /// value lands in the shared Core and the caller gets that step back.
                        /// </summary>
                        public override Authorization.Public.Fluent.Nodes.Final Credentials(string name, string password)
                        {
                            return _SetCredentials(new Final(this), name, password);
                        }

                        public override Authorization.Public.Fluent.Nodes.Final Current()
                        {
                            return _SetUserCurrent(new Final(this));
                        }

                        public override Authorization.Public.Fluent.Nodes.Final None()
                        {
                            return _SetUserNone(new Final(this));
                        }

                        /// <summary>
                        /// Stores only the name; the returned Name step forces a Password call
                        /// before Create becomes available.
                        /// </summary>
                        public override Authorization.Public.Fluent.Nodes.Name Name(string name)
                        {
                            return _SetUser(new Name(this), name);
                        }

                        public override Authorization.Public.Fluent.Nodes.Name Name(Func<string> func_name)
                        {
                            return _SetUser(new Name(this), func_name);
                        }
                    }

                    public class Name : Authorization.Public.Fluent.Nodes.Name
                    {
                        public Name(Authorization.Public.Fluent.Nodes.Node node) : base(node) { }

                        /// <summary>
                        /// Completes the credentials pair in the shared Core and moves to Final.
                        /// </summary>
                        public override Authorization.Public.Fluent.Nodes.Final Password(string password)
                        {
                            return _SetPassword(new Final(this), password);
                        }

                        public override Authorization.Public.Fluent.Nodes.Final Password(Func<string> func_password)
                        {
                            return _SetPassword(new Final(this), func_password);
                        }
                    }

                    public class Replicator : Authorization.Public.Fluent.Nodes.Replicator
                    {
                        public Replicator() { }

                        /// <summary>
                        /// Delegates to Core.Replicate, which throws for an unknown root name.
                        /// </summary>
                        public override Authorization Replicate(INode authorization)
                        {
                            return _Replicate(authorization);
                        }
                    }

                    public class Final : Authorization.Public.Fluent.Nodes.Final
                    {
                        public Final(Authorization.Public.Fluent.Nodes.Node node) : base(node) { }

                        /// <summary>
                        /// These two constructors start a transitional chain and store the token;
                        /// the node-taking constructor instead ends an existing chain.
                        /// </summary>
                        public Final(string value)
                        {
                            _SetToken(this, value);
                        }

                        public Final(Func<string> func_value)
                        {
                            _SetToken(this, func_value);
                        }

                        /// <summary>
                        /// Each call builds a new Authorization from the Core's current values, and
                        /// Func values are invoked again on every call.
                        /// </summary>
                        public override Authorization Create()
                        {
                            return _Create();
                        }

                        public override Authorization Create(out Authorization result)
                        {
                            return _Create(out result);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Base for authorizations that carry a User; DataIntegrationService derives from it as well,
    /// so product authorizations also expose User.
    /// </summary>
    public abstract class Conventional : Authorization
    {
        public abstract User User { get; }

        protected Conventional(string name) : base(name) { }

        protected internal Conventional(INode authorization) : base(authorization) { }

        /// <summary>
        /// The factory slice that starts a conventional chain.
        /// </summary>
        public interface IFactory
        {
            Authorization.Public.Fluent.Nodes.User User();
        }
    }

    /// <summary>
    /// A user either has a real name and password or is one of the two shared sentinels. Code tells
    /// the sentinels apart by reference comparison.
    /// </summary>
    public abstract class User
    {
        /// <summary>
        /// Sentinels; both throw NotSupportedException from Name and Password, so check for them
        /// before reading credentials.
        /// </summary>
        public static User Current { get; } = new Private.Current();
        public static User None { get; } = new Private.None();

        public abstract string Name { get; }
        public abstract string Password { get; }

        protected User() { }

        private static class Private
        {
            public class Current : User
            {
                public override string Name => throw new NotSupportedException();

                public override string Password => throw new NotSupportedException();

                public Current() { }
            }

            public class None : User
            {
                public override string Name => throw new NotSupportedException();

                public override string Password => throw new NotSupportedException();

                public None() { }
            }
        }
    }

    namespace Cyleno
    {
        /// <summary>
        /// Adds a product identifier to a conventional authorization; the concrete class stores it
        /// beside the user container.
        /// </summary>
        public abstract class DataIntegrationService : Conventional
        {
            public abstract string Product { get; }

            protected DataIntegrationService(string name) : base(name) { }

            protected internal DataIntegrationService(INode authorization) : base(authorization) { }

            /// <summary>
            /// Factory slice that starts a product chain, either from a given identifier or from
            /// one of the predefined products.
            /// </summary>
            public interface IFactory
            {
                Authorization.Public.Fluent.Nodes.Product As(string id);

                Authorization.Public.Fluent.Nodes.Product AsMelneRio();

                Authorization.Public.Fluent.Nodes.Product AsOrchestrator();

                Authorization.Public.Fluent.Nodes.Product AsConsole();

                Authorization.Public.Fluent.Nodes.Product As(Func<string> func_id);
            }
        }

        /// <summary>
        /// Authorization described by a single token value instead of a user.
        /// </summary>
        public abstract class Transitional : Authorization
        {
            public abstract string Token { get; }

            protected Transitional(string name) : base(name) { }

            protected internal Transitional(INode authorization) : base(authorization) { }

            /// <summary>
            /// Factory slice that starts a token chain; the parameter names say id, but the value
            /// ends up stored as the token.
            /// </summary>
            public interface IFactory
            {
                Authorization.Public.Fluent.Nodes.Final Token(string id);

                Authorization.Public.Fluent.Nodes.Final Token(Func<string> func_id);
            }
        }
    }
}
