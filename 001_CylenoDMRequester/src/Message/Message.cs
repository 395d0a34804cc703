/*
 * Defines Message, a read-only INode view over one built request tree together with the parameters
 * collected while building it, and the public fluent grammar that builds such messages. The
 * abstract classes under Fluent.Nodes fix which step may follow which, the Sections interfaces
 * name the steps, and Label supplies the node names used in the tree. All nodes of a chain share a
 * private Core that accumulates the class name, key path, query options, method name and
 * arguments. Choosing Call, Select, References, Associators or an instance stores a builder
 * delegate. Create runs that builder to produce the tree root and wraps it, with the parameter
 * list, in a message.
 */
using System.Linq;
using Cyleno.DM.Requester.Interaction;
using Cyleno.DM.Requester.Interaction.Specific.Management;
namespace Cyleno.DM.Requester.Message;
[System.Diagnostics.DebuggerTypeProxy(typeof(Cyleno.DM.Requester.Message.Message.Public.MessageDebugView))]
public abstract partial class Message : INode, System.Collections.Generic.IEnumerable<INode>
{
    /// <summary>
    /// Root container produced by the builder. Every INode member below reads from it, so a Message
    /// holds no tree state of its own.
    /// </summary>
    private readonly INode.Container _Root;
    /// <summary>
    /// Protected, so only derived types construct messages. Both arguments are stored as given.
    /// </summary>
    protected Message(Protected.Parameters parameters, INode.Container root)
    {
        Parameters = parameters;
        _Root = root;
    }
    /// <summary>
    /// Id, Name, Contains, Count, the indexer and the Get, TryGet, Is and As members all forward to
    /// _Root, so the message answers exactly as its root would.
    /// </summary>
    public int Id => _Root.Id;
    public string Name => _Root.Name;
    public bool Contains(INode.Token id)
        => _Root.Contains(id);
    public int Count => _Root.Count;
    public INode this[INode.Token id] => _Root[id];
    public object Get()
        => _Root.Get();
    public T Get<T>()
        => _Root.Get<T>();
    public bool TryGet<T>([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out T value)
        => _Root.TryGet<T>(out value);
    public bool TryGetName(out string name)
        => _Root.TryGetName(out name);
    public bool Is<T>([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out INode<T> node)
        => _Root.Is<T>(out node);
    public INode<T> As<T>()
        => _Root.As<T>();
    /// <summary>
    /// The replica comes from the root alone, so the result is a plain INode without this message's
    /// Parameters.
    /// </summary>
    public INode Replicate()
        => _Root.Replicate();
    /// <summary>
    /// Enumerates the root's children. The debugger view and LINQ calls on a Message see the same
    /// sequence.
    /// </summary>
    public System.Collections.Generic.IEnumerator<INode> GetEnumerator()
        => _Root.GetEnumerator();
    /// <summary>
    /// Non-generic enumeration casts to the generic interface, so both routes end at the root's
    /// enumerator.
    /// </summary>
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        => ((System.Collections.Generic.IEnumerable<INode>)this).GetEnumerator();
    /// <summary>
    /// Parameters collected while building, such as where placeholders from Where().Parameter. The
    /// constructor sets this once.
    /// </summary>
    public Public.Parameters Parameters { get; }

    public static partial class Public
    {
        /// <summary>
        /// Debugger proxy named by the DebuggerTypeProxy attribute on Message. It shows the root's
        /// children instead of the message's own fields.
        /// </summary>
        public class MessageDebugView
        {
            private readonly Message _Message;

            public MessageDebugView(Message message)
            {
                _Message = message;
            }
            /// <summary>
            /// ToArray enumerates the message, which means the root's children. RootHidden makes
            /// the debugger list those nodes directly instead of under a Nodes entry.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
            public INode[] Nodes => _Message.ToArray();
        }
        /// <summary>
        /// Names given to nodes in the built tree. Each nested class holds its request kind's own
        /// node name in name and otherwise aliases the shared labels. For example, Label.Call.Class
        /// and Label.Instance.Path hold the same strings as Label.Class and Label.Path.
        /// </summary>
        public static class Label
        {
            /// <summary>
            /// Label of the class name value that each of the five builders writes.
            /// </summary>
            public static readonly string Class = "Class";
            /// <summary>
            /// Label under which a key branch is attached. It is also the name of the branch built
            /// from a path string and of a reference's nested key container.
            /// </summary>
            public static readonly string Path = "Path";
            /// <summary>
            /// Label of the result class value in references and associators queries.
            /// </summary>
            public static readonly string Result = "Result";
            /// <summary>
            /// Labels inside a reference key container built by OpenReference: the referenced class
            /// goes under Class and its own keys under Path.
            /// </summary>
            public static class Reference
            {
                public static readonly string name = "Reference";
                public static readonly string Class = Label.Class;
                public static readonly string Path = Label.Path;
            }
            /// <summary>
            /// Labels for query requests. All three query builders create a root named by
            /// Query.name and put the Where value on that root.
            /// </summary>
            public static class Query
            {
                public static readonly string name = "Query";
                /// <summary>
                /// Shared label for the where value; each query kind aliases it.
                /// </summary>
                public static readonly string Where = "Where";
                /// <summary>
                /// Layout written by CreateQuerySelect: a Select container with Class and an
                /// optional List.
                /// </summary>
                public static class Select
                {
                    public static readonly string name = "Select";
                    public static readonly string Class = Label.Class;
                    /// <summary>
                    /// Container holding the selected names. It is written only when at least one
                    /// name was given.
                    /// </summary>
                    public static readonly string List = "List";
                    public static readonly string Where = Label.Query.Where;
                }
                /// <summary>
                /// Layout written by CreateQueryReferences: a References container holding Class,
                /// an optional Path and an optional Result.
                /// </summary>
                public static class References
                {
                    public static readonly string name = "References";
                    public static readonly string Class = Label.Class;
                    public static readonly string Path = Label.Path;
                    public static readonly string Result = Label.Result;
                    public static readonly string Where = Label.Query.Where;
                }
                /// <summary>
                /// Same layout as References, written by CreateQueryAssociators under an
                /// Associators container.
                /// </summary>
                public static class Associators
                {
                    public static readonly string name = "Associators";
                    public static readonly string Class = Label.Class;
                    public static readonly string Path = Label.Path;
                    public static readonly string Result = Label.Result;
                    public static readonly string Where = Label.Query.Where;
                }
            }
            /// <summary>
            /// Layout written by CreateCall. The root itself is named Call and holds Class, Name,
            /// an optional Path and the Arguments branch.
            /// </summary>
            public static class Call
            {
                public static readonly string name = "Call";
                public static readonly string Class = Label.Class;
                /// <summary>
                /// Label for the method name stored by SetCall(string).
                /// </summary>
                public static readonly string Name = "Name";
                public static readonly string Path = Label.Path;
                /// <summary>
                /// Name given to the arguments branch when SetArgument first creates it. CreateCall
                /// appends that branch as it is, so this label is what appears in the tree.
                /// </summary>
                public static readonly string Arguments = "Arguments";
            }
            /// <summary>
            /// Layout written by CreateInstance: a root named Instance with Class and an optional
            /// Path.
            /// </summary>
            public static class Instance
            {
                public static readonly string name = "Instance";
                public static readonly string Class = Label.Class;
                public static readonly string Path = Label.Path;
            }
        }
        /// <summary>
        /// Placeholder parameter recorded in a message. It is identified by Id, by Name, or both,
        /// and carries the Path given at construction.
        /// </summary>
        public abstract class Parameter
        {
            /// <summary>
            /// Abstract shape for declaring parameters. Its String and Bool members either report
            /// an id through an out argument or take only a name.
            /// </summary>
            public abstract class Factory
            {
                public abstract void Remote();
                public abstract void String(string name, out uint id);
                public abstract void String(out uint id);
                public abstract void String(string name);
                public abstract void Bool(string name, out uint id);
            }
            /// <summary>
            /// path is a params array, so callers can pass index values inline; SetWhereParameter
            /// passes the single value 1.
            /// </summary>
            public Parameter(uint? id, string name, params int[] path)
            {
                Id = id;
                Name = name;
                Path = path;
            }
            /// <summary>
            /// Nullable, because a parameter declared only by name has no id, as
            /// SetWhereParameter(string) shows by passing null.
            /// </summary>
            public uint? Id { get; }
            /// <summary>
            /// Null when the parameter is declared by id alone.
            /// </summary>
            public string Name { get; }
            /// <summary>
            /// The array given at construction, kept as it is.
            /// </summary>
            public int[] Path { get; }
            /// <summary>
            /// Marks a string-typed parameter. The protected constructor leaves instantiation to
            /// subclasses such as Protected.ParameterTypes.String.
            /// </summary>
            public abstract class String : Parameter
            {
                protected String(uint? id, string name, params int[] path) : base(id, name, path) { }

            }
            /// <summary>
            /// Bool-typed counterpart of String, also constructible only through a subclass.
            /// </summary>
            public abstract class Bool : Parameter
            {
                protected Bool(uint? id, string name, params int[] path) : base(id, name, path) { }
            }
        }
        /// <summary>
        /// Read-only sequence of parameters exposed on Message. Adding to it is left to
        /// Protected.Parameters.
        /// </summary>
        public abstract class Parameters : System.Collections.Generic.IEnumerable<Parameter>
        {
            public abstract System.Collections.Generic.IEnumerator<Parameter> GetEnumerator();

            /// <summary>
            /// Non-generic enumeration routes through the generic GetEnumerator, so a subclass
            /// overrides only that one.
            /// </summary>
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
                => ((System.Collections.Generic.IEnumerable<Parameter>)this).GetEnumerator();
        }
        /// <summary>
        /// Public face of Message.Factory. Its only step starts a fluent chain for a class name.
        /// </summary>
        public abstract class Factory
        {
            /// <summary>
            /// Returns the start node, whose constructor creates the Core that the rest of the
            /// chain shares.
            /// </summary>
            public abstract Fluent.Nodes.Class Class(string name);
        }

        public static partial class Fluent
        {
            /// <summary>
            /// Mutable state behind one fluent chain. Every node of a chain holds the same Core,
            /// and each step writes one or two fields. The builder stored in _Factory reads the
            /// fields when Create runs, and any field left null is left out of the tree.
            /// </summary>
            private class Core
            {
                /// <summary>
                /// Builder chosen by the most recent of SetCall, SetInstance, SetSelect,
                /// SetReferences or SetAssociators. A later choice replaces an earlier one, and
                /// Create invokes whichever is current.
                /// </summary>
                private System.Func<INode.Container> _Factory = null;
                /// <summary>
                /// Target class name, written under Class by each builder.
                /// </summary>
                private string _Class = null;
                /// <summary>
                /// Column names for a select. When this is null or empty, CreateQuerySelect writes
                /// no List.
                /// </summary>
                private System.Collections.Generic.List<string> _List = null;
                /// <summary>
                /// Raw path text from Class.Path. It is parsed only in GetPath, and only when no
                /// key stack exists.
                /// </summary>
                private string _PathString = null;
                /// <summary>
                /// Key-path stack. The bottom entry is the key branch for the target, and each open
                /// reference pushes its nested Path container, so SetKey writes into the innermost
                /// open reference.
                /// </summary>
                private System.Collections.Generic.Stack<INode.Container> _Path = null;
                /// <summary>
                /// Result class for references and associators queries.
                /// </summary>
                private string _Result = null;
                /// <summary>
                /// Where value. Null means no Where entry, while an empty string, as set by
                /// SetWhereParameter, still produces one.
                /// </summary>
                private string _Where = null;
                /// <summary>
                /// Method name for call requests.
                /// </summary>
                private string _Call = null;
                /// <summary>
                /// Arguments branch. It is created by the first SetArgument of any form and
                /// appended whole by CreateCall.
                /// </summary>
                private INode.Container _Arguments = null;
                /// <summary>
                /// Supplies the key branch for a builder. A key stack takes precedence over a path
                /// string, and a path string is parsed into a fresh branch named Path. With
                /// neither, it returns false and the request gets no Path entry.
                /// </summary>
                private bool GetPath([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out INode.Container path)
                {
                    if (_Path != null)
                    {
                        // Once every reference has been closed, Pop returns the bottom branch. It
                        // also removes it, so this build consumes the stack.
                        path = _Path.Pop();
                        return true;
                    }
                    if (_PathString != null)
                    {
                        // Only the key pairs from the parsed text go into the branch.
                        if (_PathString.TryParseManagementPath(out var name, out var kind, out var keys))
                        {
                            // Aggregate folds each key pair into one branch, seeded with a new
                            // branch named Path. The lambda mutates the node and returns it, so
                            // the fold carries a single node, and the final selector returns it
                            // unchanged. Example: keys Id = 3 and Name = x give Path{Id = 3, Name
                            // = x}.
                            path = keys.Aggregate(
                                    INode.CreateBranch(Label.Reference.Path),
                                    (node, pair) =>
                                    {
                                        node.AppendValue(pair.Key, pair.Value);
                                        return node;
                                    },
                                    node => node
                                );
                        }
                        else
                        {
                            // Text that does not parse raises this during Create, since builders
                            // call GetPath then.
                            throw new System.ArgumentException();
                        }
                        return true;
                    }
                    // Neither keys nor a path string, as in Class(...).Call(...) or a plain
                    // Select.
                    path = null;
                    return false;
                }
                /// <summary>
                /// Builds a select query. Example: Class("Disk").Select("Size").Where("Size &gt;
                /// 0") yields a Query root holding Select{Class = Disk, List} and, beside Select
                /// rather than inside it, Where = Size &gt; 0.
                /// </summary>
                private INode.Container CreateQuerySelect()
                {
                    var request = INode.CreateRoot(Label.Query.name);
                    var select = request.AppendContainer(Label.Query.Select.name);
                    select.AppendValue(Label.Query.Select.Class, _Class);
                    // Select() installs an empty list, and Select(names) may install one too.
                    // Either way, no names means no List container.
                    if (_List != null && _List.Count > 0)
                    {
                        // The names are passed as one array to AppendContainer on the List
                        // container.
                        select.AppendContainer(Label.Query.Select.List).AppendContainer(_List.ToArray());
                    }
                    // Written on the root, after the Select container.
                    if (_Where != null)
                    {
                       request.AppendValue(Label.Query.Select.Where, _Where);
                    }
                    return request;
                }
                /// <summary>
                /// Builds a references query from a keyed path or an instance: References{Class,
                /// Path, Result}, with the where value on the root. Unlike a select, no column list
                /// is written.
                /// </summary>
                private INode.Container CreateQueryReferences()
                {
                    var request = INode.CreateRoot(Label.Query.name);
                    var references = request.AppendContainer(Label.Query.References.name);
                    references.AppendValue(Label.Query.References.Class, _Class);
                    // The path comes from the chain's keys or its path string; a singleton
                    // supplies an empty branch.
                    if (GetPath(out var path))
                    {
                        references.Append(Label.Query.References.Path, path);
                    }
                    // Set by References().Result(name). It is absent when the chain went straight
                    // to Where(text).
                    if (_Result != null)
                    {
                        references.AppendValue(Label.Query.References.Result, _Result);
                    }
                    // Placed on the request root, outside the References container.
                    if (_Where != null)
                    {
                        request.AppendValue(Label.Query.References.Where, _Where);
                    }
                    return request;
                }
                /// <summary>
                /// Same layout as the references query, under an Associators container, fed by the
                /// same Class, path, Result and Where fields.
                /// </summary>
                private INode.Container CreateQueryAssociators()
                {
                    var request = INode.CreateRoot(Label.Query.name);
                    var associators = request.AppendContainer(Label.Query.Associators.name);
                    associators.AppendValue(Label.Query.Associators.Class, _Class);
                    // Path source and precedence are as in CreateQueryReferences.
                    if (GetPath(out var path))
                    {
                        associators.Append(Label.Query.Associators.Path, path);
                    }
                    if (_Result != null)
                    {
                        associators.AppendValue(Label.Query.Associators.Result, _Result);
                    }
                    if (_Where != null)
                    {
                        request.AppendValue(Label.Query.Associators.Where, _Where);
                    }
                    return request;
                }

                /// <summary>
                /// Builds a call request. The root is named Call and carries Class, the method
                /// name, the optional key branch under Path, and the Arguments branch. Example:
                /// Class("Svc").Key("Name", "x").Call("Stop").Argument("force", true) gives
                /// Call{Class = Svc, Name = Stop, Path{Name = x}, Arguments{force = true}}.
                /// </summary>
                private INode.Container CreateCall()
                {
                    var root = INode.CreateRoot(Label.Call.name);
                    root.AppendValue(Label.Call.Class, _Class);
                    root.AppendValue(Label.Call.Name, _Call);
                    if (GetPath(out var path))
                    {
                        root.Append(Label.Call.Path, path);
                    }
                    // Arguments go in as the branch SetArgument created, which is already labelled
                    // Arguments. A call with no arguments has no such entry.
                    if (_Arguments != null)
                    {
                        root.Append(_Arguments);
                    }
                    return root;
                }
                /// <summary>
                /// Builds an instance request, Instance{Class, Path}. It is used when a keyed path,
                /// a path string or a singleton ends in Create.
                /// </summary>
                private INode.Container CreateInstance()
                {
                    var root = INode.CreateRoot(Label.Instance.name);
                    root.AppendValue(Label.Instance.Class, _Class);
                    if (GetPath(out var path))
                    {
                        root.Append(Label.Instance.Path, path);
                    }
                    return root;
                }
                /// <summary>
                /// Created together with the core and handed to the message by reference in Create.
                /// SetWhereParameter adds to it.
                /// </summary>
                private Protected.Parameters _Parameters = new Protected.Parameters();
                /// <summary>
                /// All state starts null; Imp.Class sets the class name right after construction.
                /// </summary>
                public Core() { }
                public void SetQuery()
                {
                }
                /// <summary>
                /// Chooses CreateCall. The Call steps call this just before the method name is
                /// stored.
                /// </summary>
                public void SetCall()
                {
                    _Factory = CreateCall;
                }
                /// <summary>
                /// Chooses CreateInstance; Create on Path and Instance nodes calls this.
                /// </summary>
                public void SetInstance()
                {
                    _Factory = CreateInstance;
                }
                /// <summary>
                /// Overwrites any earlier name; in the shown chains only the start node sets it.
                /// </summary>
                public void SetClass(string name)
                {
                    _Class = name;
                }
                /// <summary>
                /// Chooses CreateQuerySelect.
                /// </summary>
                public void SetSelect()
                {
                    _Factory = CreateQuerySelect;
                }
                /// <summary>
                /// Empty list from Select(), which CreateQuerySelect treats like no list.
                /// </summary>
                public void SetList()
                {
                    _List = new System.Collections.Generic.List<string>();
                }
                /// <summary>
                /// Copies the names into a new list, so later changes to the caller's array do not
                /// affect the request.
                /// </summary>
                public void SetList(params string[] list)
                {
                    _List = new System.Collections.Generic.List<string>(list);
                }
                /// <summary>
                /// Chooses CreateQueryReferences.
                /// </summary>
                public void SetReferences()
                {
                    _Factory = CreateQueryReferences;
                }
                /// <summary>
                /// Chooses CreateQueryAssociators.
                /// </summary>
                public void SetAssociators()
                {
                    _Factory = CreateQueryAssociators;
                }
                /// <summary>
                /// Stores the text only; GetPath parses it later.
                /// </summary>
                public void SetPath(string path)
                {
                    _PathString = path;
                }
                /// <summary>
                /// Makes sure the key stack exists with one unnamed root branch, without adding a
                /// key. Singleton relies on this so that the built request carries an empty Path.
                /// </summary>
                public void SetKey()
                {
                    if (_Path == null)
                    {
                        _Path = new System.Collections.Generic.Stack<INode.Container>(
                            new INode.Container[] {
                                INode.CreateBranch()
                            }
                        );
                    }
                }
                /// <summary>
                /// Appends a key to the top of the stack, creating the stack with one unnamed
                /// branch on first use. Example: Key("A", 1).Key("B", 2) gives one branch {A = 1, B
                /// = 2}.
                /// </summary>
                public void SetKey<T>(string name, T value)
                {
                    if (_Path == null)
                    {
                        _Path = new System.Collections.Generic.Stack<INode.Container>(
                            new INode.Container[] {
                                INode.CreateBranch()
                            }
                        );
                    }
                    // Peek, not Pop, so the top stays in place for further keys. Only
                    // CloseReference and GetPath remove entries.
                    _Path.Peek().AppendValue(name, value);
                }
                /// <summary>
                /// Opens a reference key. Given name Owner and type User, with only the root branch
                /// on the stack, the root gains Owner{Class = User, Path{}} and the stack becomes
                /// root then Owner.Path. Keys up to the matching CloseReference then go into
                /// Owner.Path.
                /// </summary>
                public void OpenReference(string name, string type)
                {
                    if (_Path == null)
                    {
                        _Path = new System.Collections.Generic.Stack<INode.Container>(
                            new INode.Container[] {
                                INode.CreateBranch()
                            }
                        );
                    }
                    var reference = _Path.Peek().AppendContainer(name);
                    reference.AppendValue(Label.Reference.Class, type);
                    // Pushing the nested Path makes it the target of SetKey and of any inner
                    // OpenReference.
                    _Path.Push(reference.AppendContainer(Label.Reference.Path));
                }
                /// <summary>
                /// Pops the innermost open reference, so keys return to the enclosing container. A
                /// Key with a reference lambda calls this once after the lambda returns, matching
                /// the single push made by the Reference's Class call.
                /// </summary>
                public void CloseReference()
                {
                    _ = _Path.Pop();
                }
                /// <summary>
                /// Stored for references and associators queries.
                /// </summary>
                public void SetResult(string result)
                {
                    _Result = result;
                }
                /// <summary>
                /// Method name that CreateCall writes under Name.
                /// </summary>
                public void SetCall(string name)
                {
                    _Call = name;
                }
                /// <summary>
                /// Appends one named argument, creating the Arguments branch on first use. A
                /// non-null string is routed to the string overload of AppendValue. Every other
                /// value, including a null string or a null nullable, goes to the generic overload
                /// with T as declared.
                /// </summary>
                public void SetArgument<T>(string name, T value)
                {
                    if (_Arguments == null)
                    {
                        _Arguments = INode.CreateBranch(Label.Call.Arguments);
                    }
                    // The as-expression yields non-null only when the value is a non-null string,
                    // so this picks out text without a separate check on T.
                    if (value as string is { } text)
                    {
                        _Arguments.AppendValue(name, text);
                    }
                    else
                    {
                        _Arguments.AppendValue(name, value);
                    }
                }
                /// <summary>
                /// Appends a named array argument as a child container named after the argument and
                /// tagged with typeof(T), then one unnamed value per element in array order.
                /// Example: Argument("ids", new[] { 1, 2 }) adds a container ids tagged Int32 that
                /// holds 1 and 2.
                /// </summary>
                public void SetArgument<T>(string name, T[] array)
                {
                    if (_Arguments == null)
                    {
                        _Arguments = INode.CreateBranch(Label.Call.Arguments);
                    }
                    var branch = _Arguments.AppendContainer(name, typeof(T));
                    // For string arrays, each element goes through the string overload of
                    // AppendValue.
                    if (array as string[] is { } text)
                    {
                        foreach (var value in text)
                        {
                            branch.AppendValue(value);
                        }
                    }
                    else
                    {
                        foreach (var value in array)
                        {
                            branch.AppendValue(value);
                        }
                    }
                }
                /// <summary>
                /// Appends a positional argument. A non-null string becomes a container named by
                /// its text rather than a value; any other value is appended unnamed with T as
                /// declared.
                /// </summary>
                public void SetArgument<T>(T value)
                {
                    if (_Arguments == null)
                    {
                        _Arguments = INode.CreateBranch(Label.Call.Arguments);
                    }
                    if (value as string is { } text)
                    {
                        _Arguments.AppendContainer(text);
                    }
                    else
                    {
                        _Arguments.AppendValue(value);
                    }
                }
                /// <summary>
                /// Appends a positional array as an unnamed container typed by T, filled with the
                /// elements in order. String elements use the string overload.
                /// </summary>
                public void SetArgument<T>(T[] array)
                {
                    if (_Arguments == null)
                    {
                        _Arguments = INode.CreateBranch(Label.Call.Arguments);
                    }
                    var branch = _Arguments.AppendContainer<T>();
                    if (array as string[] is { } text)
                    {
                        foreach (var value in text)
                        {
                            branch.AppendValue(value);
                        }
                    }
                    else
                    {
                        foreach (var value in array)
                        {
                            branch.AppendValue(value);
                        }
                    }
                }
                /// <summary>
                /// Null and empty both clear the where value, so Where("") produces no Where entry.
                /// </summary>
                public void SetWhere(string expression)
                {
                    _Where = string.IsNullOrEmpty(expression) == false ? expression : null;
                }
                /// <summary>
                /// Records a where placeholder by number: a String parameter with that id, no name
                /// and path 1, added to the list the message will carry. The where value becomes
                /// empty rather than null, so the query builder still writes a Where entry.
                /// </summary>
                public void SetWhereParameter(uint id)
                {
                    _Parameters.Add(new Protected.ParameterTypes.String(id, null, 1));
                    _Where = string.Empty;
                }
                /// <summary>
                /// Same as the numbered form, with a name and a null id.
                /// </summary>
                public void SetWhereParameter(string name)
                {
                    _Parameters.Add(new Protected.ParameterTypes.String(null, name, 1));
                    _Where = string.Empty;
                }
                /// <summary>
                /// Invokes the chosen builder now, so the tree reflects the core's fields at this
                /// moment, and wraps the tree with this core's parameter list in a Private.Message.
                /// </summary>
                public Message Create()
                    => new Private.Message(_Parameters, _Factory());
                /// <summary>
                /// Assigns the out argument and returns the same message.
                /// </summary>
                public Message Create(out Message result)
                    => result = Create();
            }
            /// <summary>
            /// Abstract node types of the fluent grammar. Each lists only the steps allowed at its
            /// point in the chain, and the Imp classes implement them.
            /// </summary>
            public static class Nodes
            {
                /// <summary>
                /// Base of every fluent node. It holds nothing but a reference to the chain's Core.
                /// Each protected helper forwards one step to that core and returns the node it was
                /// given, which lets an override call a helper and return the next node in one
                /// expression.
                /// </summary>
                public abstract class Node
                {
                    /// <summary>
                    /// Shared by all nodes of one chain. It is readonly, so a node never switches
                    /// chains.
                    /// </summary>
                    private readonly Core _Core;
                    /// <summary>
                    /// A node built this way starts with an empty Core. Among the Imp classes, only
                    /// Class is created this way.
                    /// </summary>
                    protected Node()
                    {
                        _Core = new Core();
                    }
                    /// <summary>
                    /// Shares the given node's Core, so steps taken on the new node add to the same
                    /// request.
                    /// </summary>
                    protected Node(Node node)
                    {
                        _Core = node._Core;
                    }
                    /// <summary>
                    /// The type parameter is named Node and shadows the class name, hence the
                    /// Nodes.Node constraint. Returning the argument lets Imp overrides nest helper
                    /// calls.
                    /// </summary>
                    protected Node _SetQuery<Node>(Node node)
                        where Node : Nodes.Node
                    {
                        _Core.SetQuery();
                        return node;
                    }
                    /// <summary>
                    /// Chooses the call builder; the overload that takes a name stores the method
                    /// name instead.
                    /// </summary>
                    protected Node _SetCall<Node>(Node node)
                        where Node : Nodes.Node
                    {
                        _Core.SetCall();
                        return node;
                    }
                    /// <summary>
                    /// Chooses the instance builder; Create on Path and Instance uses it.
                    /// </summary>
                    protected Node _SetInstance<Node>(Node node)
                        where Node : Nodes.Node
                    {
                        _Core.SetInstance();
                        return node;
                    }
                    /// <summary>
                    /// Stores the target class; Imp.Class's constructor calls it.
                    /// </summary>
                    protected Node _SetClass<Node>(Node node, string name)
                        where Node : Nodes.Node
                    {
                        _Core.SetClass(name);
                        return node;
                    }
                    /// <summary>
                    /// Chooses the select builder.
                    /// </summary>
                    protected Node _SetSelect<Node>(Node node)
                        where Node : Nodes.Node
                    {
                        _Core.SetSelect();
                        return node;
                    }
                    /// <summary>
                    /// Installs an empty column list.
                    /// </summary>
                    protected Node _SetList<Node>(Node node)
                        where Node : Nodes.Node
                    {
                        _Core.SetList();
                        return node;
                    }
                    /// <summary>
                    /// Installs a copy of the given column names.
                    /// </summary>
                    protected Node _SetList<Node>(Node node, params string[] list)
                        where Node : Nodes.Node
                    {
                        _Core.SetList(list);
                        return node;
                    }
                    /// <summary>
                    /// Chooses the references builder.
                    /// </summary>
                    protected Node _SetReferences<Node>(Node node)
                        where Node : Nodes.Node
                    {
                        _Core.SetReferences();
                        return node;
                    }
                    /// <summary>
                    /// Chooses the associators builder.
                    /// </summary>
                    protected Node _SetAssociators<Node>(Node node)
                        where Node : Nodes.Node
                    {
                        _Core.SetAssociators();
                        return node;
                    }
                    /// <summary>
                    /// Stores path text to be parsed later in GetPath.
                    /// </summary>
                    protected Node _SetPath<Node>(Node node, string path)
                        where Node : Nodes.Node
                    {
                        _Core.SetPath(path);
                        return node;
                    }
                    /// <summary>
                    /// Ensures an empty key branch exists; Singleton uses it.
                    /// </summary>
                    protected Node _SetKey<Node>(Node node)
                        where Node : Nodes.Node
                    {
                        _Core.SetKey();
                        return node;
                    }
                    /// <summary>
                    /// Appends one key to the innermost open container. T keeps the caller's static
                    /// type, nullable types included.
                    /// </summary>
                    protected Node _SetKey<Node, T>(Node node, string name, T value)
                        where Node : Nodes.Node
                    {
                        _Core.SetKey(name, value);
                        return node;
                    }
                    /// <summary>
                    /// Opens a reference key named name for class type. It must be balanced by
                    /// _CloseReference.
                    /// </summary>
                    protected Node _OpenReference<Node>(Node node, string name, string type)
                    where Node : Nodes.Node
                    {
                        _Core.OpenReference(name, type);
                        return node;
                    }
                    /// <summary>
                    /// Closes the innermost reference opened by _OpenReference.
                    /// </summary>
                    protected Node _CloseReference<Node>(Node node)
                        where Node : Nodes.Node
                    {
                        _Core.CloseReference();
                        return node;
                    }
                    /// <summary>
                    /// Stores the result class name.
                    /// </summary>
                    protected Node _SetResult<Node>(Node node, string result)
                        where Node : Nodes.Node
                    {
                        _Core.SetResult(result);
                        return node;
                    }
                    /// <summary>
                    /// Stores the method name.
                    /// </summary>
                    protected Node _SetCall<Node>(Node node, string name)
                        where Node : Nodes.Node
                    {
                        _Core.SetCall(name);
                        return node;
                    }
                    /// <summary>
                    /// Adds a named scalar argument.
                    /// </summary>
                    protected Node _SetArgument<Node, T>(Node node, string name, T value)
                        where Node : Nodes.Node
                    {
                        _Core.SetArgument(name, value);
                        return node;
                    }
                    /// <summary>
                    /// Adds a named array argument. For array arguments it is chosen over the
                    /// scalar form because T[] is the more specific match.
                    /// </summary>
                    protected Node _SetArgument<Node, T>(Node node, string name, T[] value)
                        where Node : Nodes.Node
                    {
                        _Core.SetArgument(name, value);
                        return node;
                    }
                    /// <summary>
                    /// Adds named arguments from a dictionary, in its enumeration order. Each
                    /// value's runtime type selects the typed SetArgument, so the core sees the
                    /// same T the typed Argument overloads would pass. A value of any other type
                    /// throws NotSupportedException, after the entries enumerated before it have
                    /// already been added.
                    /// </summary>
                    protected Node _SetArgument<Node>(Node node, System.Collections.Generic.Dictionary<string, object> dictionary)
                        where Node : Nodes.Node
                    {
                        foreach (var pair in dictionary)
                        {
                            // Type patterns never match null, so a null value, including a boxed
                            // null nullable, falls through to default and throws.
                            switch (pair.Value)
                            {
                                // A short? with a value boxes as short and lands here, so nullable
                                // scalars need no cases of their own. Nullable arrays do, since
                                // short?[] is a distinct runtime type.
                                case short value:                   _Core.SetArgument(pair.Key, value); break;
                                case short[] value:                 _Core.SetArgument(pair.Key, value); break;
                                case short?[] value:                _Core.SetArgument(pair.Key, value); break;

                                case int value:                     _Core.SetArgument(pair.Key, value); break;
                                case int[] value:                   _Core.SetArgument(pair.Key, value); break;
                                case int?[] value:                  _Core.SetArgument(pair.Key, value); break;

                                case float value:                   _Core.SetArgument(pair.Key, value); break;
                                case float[] value:                 _Core.SetArgument(pair.Key, value); break;
                                case float?[] value:                _Core.SetArgument(pair.Key, value); break;

                                case double value:                  _Core.SetArgument(pair.Key, value); break;
                                case double[] value:                _Core.SetArgument(pair.Key, value); break;
                                case double?[] value:               _Core.SetArgument(pair.Key, value); break;

                                // Strings bind the generic SetArgument with T as string, where the
                                // core's string check applies.
                                case string value:                  _Core.SetArgument(pair.Key, value); break;
                                // string[] takes the array form. No separate nullable case is
                                // needed, since string?[] is the same runtime type as string[].
                                case string[] value:                _Core.SetArgument(pair.Key, value); break;

                                case bool value:                    _Core.SetArgument(pair.Key, value); break;
                                case bool[] value:                  _Core.SetArgument(pair.Key, value); break;
                                case bool?[] value:                 _Core.SetArgument(pair.Key, value); break;

                                case sbyte value:                   _Core.SetArgument(pair.Key, value); break;
                                case sbyte[] value:                 _Core.SetArgument(pair.Key, value); break;
                                case sbyte?[] value:                _Core.SetArgument(pair.Key, value); break;

                                case byte value:                    _Core.SetArgument(pair.Key, value); break;
                                case byte[] value:                  _Core.SetArgument(pair.Key, value); break;
                                case byte?[] value:                 _Core.SetArgument(pair.Key, value); break;

                                case ushort value:                  _Core.SetArgument(pair.Key, value); break;
                                case ushort[] value:                _Core.SetArgument(pair.Key, value); break;
                                case ushort?[] value:               _Core.SetArgument(pair.Key, value); break;

                                case uint value:                    _Core.SetArgument(pair.Key, value); break;
                                case uint[] value:                  _Core.SetArgument(pair.Key, value); break;
                                case uint?[] value:                 _Core.SetArgument(pair.Key, value); break;

                                case long value:                    _Core.SetArgument(pair.Key, value); break;
                                case long[] value:                  _Core.SetArgument(pair.Key, value); break;
                                case long?[] value:                 _Core.SetArgument(pair.Key, value); break;

                                case ulong value:                   _Core.SetArgument(pair.Key, value); break;
                                case ulong[] value:                 _Core.SetArgument(pair.Key, value); break;
                                case ulong?[] value:                _Core.SetArgument(pair.Key, value); break;

                                case System.TimeSpan value:         _Core.SetArgument(pair.Key, value); break;
                                case System.TimeSpan[] value:       _Core.SetArgument(pair.Key, value); break;
                                case System.TimeSpan?[] value:      _Core.SetArgument(pair.Key, value); break;

                                case System.DateTime value:         _Core.SetArgument(pair.Key, value); break;
                                case System.DateTime[] value:       _Core.SetArgument(pair.Key, value); break;
                                case System.DateTime?[] value:      _Core.SetArgument(pair.Key, value); break;

                                case char value:                    _Core.SetArgument(pair.Key, value); break;
                                case char[] value:                  _Core.SetArgument(pair.Key, value); break;
                                case char?[] value:                 _Core.SetArgument(pair.Key, value); break;

                                // Reached for decimal, object, any other unlisted type, and null.
                                default:                            throw new System.NotSupportedException();
                            }
                        }
                        return node;
                    }
                    /// <summary>
                    /// Adds positional arguments in array order. Items are matched by runtime type
                    /// as in the dictionary form, but through the unnamed SetArgument overloads. An
                    /// unlisted type or a null item throws NotSupportedException.
                    /// </summary>
                    protected Node _SetArgument<Node>(Node node, object[] array)
                        where Node : Nodes.Node
                    {
                        foreach (var item in array)
                        {
                            switch (item)
                            {
                                case short value:                   _Core.SetArgument(value); break;
                                case short[] value:                 _Core.SetArgument(value); break;
                                case short?[] value:                _Core.SetArgument(value); break;

                                case int value:                     _Core.SetArgument(value); break;
                                case int[] value:                   _Core.SetArgument(value); break;
                                case int?[] value:                  _Core.SetArgument(value); break;

                                case float value:                   _Core.SetArgument(value); break;
                                case float[] value:                 _Core.SetArgument(value); break;
                                case float?[] value:                _Core.SetArgument(value); break;

                                case double value:                  _Core.SetArgument(value); break;
                                case double[] value:                _Core.SetArgument(value); break;
                                case double?[] value:               _Core.SetArgument(value); break;

                                // Positional strings reach SetArgument<T>(T), which appends them
                                // as a container named by the text, not as a value.
                                case string value:                  _Core.SetArgument(value); break;
                                case string[] value:                _Core.SetArgument(value); break;

                                case bool value:                    _Core.SetArgument(value); break;
                                case bool[] value:                  _Core.SetArgument(value); break;
                                case bool?[] value:                 _Core.SetArgument(value); break;

                                case sbyte value:                   _Core.SetArgument(value); break;
                                case sbyte[] value:                 _Core.SetArgument(value); break;
                                case sbyte?[] value:                _Core.SetArgument(value); break;

                                case byte value:                    _Core.SetArgument(value); break;
                                case byte[] value:                  _Core.SetArgument(value); break;
                                case byte?[] value:                 _Core.SetArgument(value); break;

                                case ushort value:                  _Core.SetArgument(value); break;
                                case ushort[] value:                _Core.SetArgument(value); break;
                                case ushort?[] value:               _Core.SetArgument(value); break;

                                case uint value:                    _Core.SetArgument(value); break;
                                case uint[] value:                  _Core.SetArgument(value); break;
                                case uint?[] value:                 _Core.SetArgument(value); break;

                                case long value:                    _Core.SetArgument(value); break;
                                case long[] value:                  _Core.SetArgument(value); break;
                                case long?[] value:                 _Core.SetArgument(value); break;

                                case ulong value:                   _Core.SetArgument(value); break;
                                case ulong[] value:                 _Core.SetArgument(value); break;
                                case ulong?[] value:                _Core.SetArgument(value); break;

                                case System.TimeSpan value:         _Core.SetArgument(value); break;
                                case System.TimeSpan[] value:       _Core.SetArgument(value); break;
                                case System.TimeSpan?[] value:      _Core.SetArgument(value); break;

                                case System.DateTime value:         _Core.SetArgument(value); break;
                                case System.DateTime[] value:       _Core.SetArgument(value); break;
                                case System.DateTime?[] value:      _Core.SetArgument(value); break;

                                case char value:                    _Core.SetArgument(value); break;
                                case char[] value:                  _Core.SetArgument(value); break;
                                case char?[] value:                 _Core.SetArgument(value); break;

                                // As in the dictionary form, items before the failing one stay
                                // added when this throws.
                                default:                            throw new System.NotSupportedException();
                            }
                        }
                        return node;
                    }
                    /// <summary>
                    /// Leaves the core untouched and returns the node, so Query.Where() records
                    /// nothing until a parameter is chosen.
                    /// </summary>
                    protected Node _SetWhere<Node>(Node node)
                        where Node : Nodes.Node
                    {
                        return node;
                    }
                    /// <summary>
                    /// Forwards the where text; null or empty clears it.
                    /// </summary>
                    protected Node _SetWhere<Node>(Node node, string expression)
                        where Node : Nodes.Node
                    {
                        _Core.SetWhere(expression);
                        return node;
                    }
                    /// <summary>
                    /// Records a numbered where parameter and sets the where value to empty.
                    /// </summary>
                    protected Node _SetWhereParameter<Node>(Node node, uint id)
                    {
                        _Core.SetWhereParameter(id);
                        return node;
                    }
                    /// <summary>
                    /// Records a named where parameter and sets the where value to empty.
                    /// </summary>
                    protected Node _SetWhereParameter<Node>(Node node, string name)
                    {
                        _Core.SetWhereParameter(name);
                        return node;
                    }

                    /// <summary>
                    /// Builds the message from the shared core; the out overload also assigns it.
                    /// </summary>
                    protected Message _Create()
                        => _Core.Create();
                    protected Message _Create(out Message reault)
                        => _Core.Create(out reault);
                }
                /// <summary>
                /// Entry node of a chain. Through the Sections interfaces it offers a path string
                /// (leading to Instance), keys (to Path), a singleton (to Instance), a call (to
                /// Call), a select (to Query), and Create.
                /// </summary>
                public abstract class Class : Nodes.Node,
                    Sections.IPath<Instance>,
                    Sections.IKey<Path, Reference, Part>,
                    Sections.IKey<Path, short>,
                    Sections.IKey<Path, short?>,
                    Sections.IKey<Path, int>,
                    Sections.IKey<Path, int?>,
                    Sections.IKey<Path, float>,
                    Sections.IKey<Path, float?>,
                    Sections.IKey<Path, double>,
                    Sections.IKey<Path, double?>,
                    Sections.IKey<Path, string>,
                    Sections.IKey<Path, bool>,
                    Sections.IKey<Path, bool?>,
                    Sections.IKey<Path, sbyte>,
                    Sections.IKey<Path, sbyte?>,
                    Sections.IKey<Path, byte>,
                    Sections.IKey<Path, byte?>,
                    Sections.IKey<Path, ushort>,
                    Sections.IKey<Path, ushort?>,
                    Sections.IKey<Path, uint>,
                    Sections.IKey<Path, uint?>,
                    Sections.IKey<Path, long>,
                    Sections.IKey<Path, long?>,
                    Sections.IKey<Path, ulong>,
                    Sections.IKey<Path, ulong?>,
                    Sections.IKey<Path, System.TimeSpan>,
                    Sections.IKey<Path, System.TimeSpan?>,
                    Sections.IKey<Path, System.DateTime>,
                    Sections.IKey<Path, System.DateTime?>,
                    Sections.IKey<Path, char>,
                    Sections.IKey<Path, char?>,
                    Sections.ISingleton<Instance>,
                    Sections.ICall<Call>,
                    Sections.ISelect<Query>,
                    Sections.ICreate
                {
                    // Narrows the target by path text; see Core.GetPath for parsing.
                    public abstract Instance Path(string path);
                    // Reference key. The lambda receives a Reference and must return the Part its
                    // Class call produced.
                    public abstract Path Key(string name, System.Func<Reference, Part> reference);
                    // The scalar and nullable Key overloads below differ only in value type. Each
                    // returns the Path node that further keys continue on.
                    public abstract Path Key(string name, short value);
                    public abstract Path Key(string name, short? value);
                    public abstract Path Key(string name, int value);
                    public abstract Path Key(string name, int? value);
                    public abstract Path Key(string name, float value);
                    public abstract Path Key(string name, float? value);
                    public abstract Path Key(string name, double value);
                    public abstract Path Key(string name, double? value);
                    public abstract Path Key(string name, string value);
                    public abstract Path Key(string name, bool value);
                    public abstract Path Key(string name, bool? value);
                    public abstract Path Key(string name, sbyte value);
                    public abstract Path Key(string name, sbyte? value);
                    public abstract Path Key(string name, byte value);
                    public abstract Path Key(string name, byte? value);
                    public abstract Path Key(string name, ushort value);
                    public abstract Path Key(string name, ushort? value);
                    public abstract Path Key(string name, uint value);
                    public abstract Path Key(string name, uint? value);
                    public abstract Path Key(string name, long value);
                    public abstract Path Key(string name, long? value);
                    public abstract Path Key(string name, ulong value);
                    public abstract Path Key(string name, ulong? value);
                    public abstract Path Key(string name, System.TimeSpan value);
                    public abstract Path Key(string name, System.TimeSpan? value);
                    public abstract Path Key(string name, System.DateTime value);
                    public abstract Path Key(string name, System.DateTime? value);
                    public abstract Path Key(string name, char value);
                    public abstract Path Key(string name, char? value);
                    // Empty key branch; the result behaves like a path-string instance.
                    public abstract Instance Singleton();
                    public abstract Call Call(string name);
                    // Select with no names writes no List entry.
                    public abstract Query Select();
                    public abstract Query Select(params string[] select);
                    public abstract Message Create();
                    public abstract Message Create(out Message request);
                    // The node-taking constructor shares an existing Core. The parameterless one
                    // starts a new Core, and Imp.Class uses it.
                    protected Class(Node node) : base(node) { }
                    protected Class() { }
                }
                /// <summary>
                /// Node after at least one key. Keys continue here, and the chain may end as an
                /// instance request, turn into a call, or start a references or associators query
                /// on the keyed object.
                /// </summary>
                public abstract class Path : Node,
                    Sections.IKey<Path, Reference, Part>,
                    Sections.IKey<Path, short>,
                    Sections.IKey<Path, short?>,
                    Sections.IKey<Path, int>,
                    Sections.IKey<Path, int?>,
                    Sections.IKey<Path, float>,
                    Sections.IKey<Path, float?>,
                    Sections.IKey<Path, double>,
                    Sections.IKey<Path, double?>,
                    Sections.IKey<Path, string>,
                    Sections.IKey<Path, bool>,
                    Sections.IKey<Path, bool?>,
                    Sections.IKey<Path, sbyte>,
                    Sections.IKey<Path, sbyte?>,
                    Sections.IKey<Path, byte>,
                    Sections.IKey<Path, byte?>,
                    Sections.IKey<Path, ushort>,
                    Sections.IKey<Path, ushort?>,
                    Sections.IKey<Path, uint>,
                    Sections.IKey<Path, uint?>,
                    Sections.IKey<Path, long>,
                    Sections.IKey<Path, long?>,
                    Sections.IKey<Path, ulong>,
                    Sections.IKey<Path, ulong?>,
                    Sections.IKey<Path, System.TimeSpan>,
                    Sections.IKey<Path, System.TimeSpan?>,
                    Sections.IKey<Path, System.DateTime>,
                    Sections.IKey<Path, System.DateTime?>,
                    Sections.IKey<Path, char>,
                    Sections.IKey<Path, char?>,
                    Sections.ICall<Call>,
                    Sections.IReferences<References>,
                    Sections.IAssociators<Associators>,
                    Sections.ICreate
                {
                    // Reference key whose nested keys go one level in, after which the chain
                    // continues on a Path again.
                    public abstract Path Key(string name, System.Func<Reference, Part> reference);
                    public abstract Path Key(string name, short value);
                    public abstract Path Key(string name, short? value);
                    public abstract Path Key(string name, int value);
                    public abstract Path Key(string name, int? value);
                    public abstract Path Key(string name, float value);
                    public abstract Path Key(string name, float? value);
                    public abstract Path Key(string name, double value);
                    public abstract Path Key(string name, double? value);
                    public abstract Path Key(string name, string value);
                    public abstract Path Key(string name, bool value);
                    public abstract Path Key(string name, bool? value);
                    public abstract Path Key(string name, sbyte value);
                    public abstract Path Key(string name, sbyte? value);
                    public abstract Path Key(string name, byte value);
                    public abstract Path Key(string name, byte? value);
                    public abstract Path Key(string name, ushort value);
                    public abstract Path Key(string name, ushort? value);
                    public abstract Path Key(string name, uint value);
                    public abstract Path Key(string name, uint? value);
                    public abstract Path Key(string name, long value);
                    public abstract Path Key(string name, long? value);
                    public abstract Path Key(string name, ulong value);
                    public abstract Path Key(string name, ulong? value);
                    public abstract Path Key(string name, System.TimeSpan value);
                    public abstract Path Key(string name, System.TimeSpan? value);
                    public abstract Path Key(string name, System.DateTime value);
                    public abstract Path Key(string name, System.DateTime? value);
                    public abstract Path Key(string name, char value);
                    public abstract Path Key(string name, char? value);
                    public abstract Call Call(string name);
                    // References and Associators lead to nodes without Create, which need Result
                    // or Where before the chain can be built.
                    public abstract References References();
                    public abstract Associators Associators();
                    public abstract Message Create();
                    public abstract Message Create(out Message request);
                    protected Path(Node node) : base(node) { }
                    protected Path() { }
                }
                /// <summary>
                /// Identified object that takes no further keys: a call, references, associators or
                /// Create.
                /// </summary>
                public abstract class Instance : Node,
                    Sections.ICall<Call>,
                    Sections.IReferences<References>,
                    Sections.IAssociators<Associators>,
                    Sections.ICreate
                {
                    /// <summary>
                    /// The call's Path comes from this instance's path string or singleton branch.
                    /// </summary>
                    public abstract Call Call(string name);
                    public abstract References References();
                    public abstract Associators Associators();
                    public abstract Message Create();
                    public abstract Message Create(out Message request);
                    protected Instance(Node node) : base(node) { }
                    protected Instance() { }
                }
                /// <summary>
                /// Key node used only inside a reference lambda. It offers keys and nested
                /// references but no Create, so building can happen only after the lambda returns
                /// to the outer chain.
                /// </summary>
                public abstract class Part : Node,
                    Sections.IKey<Part, Reference, Part>,
                    Sections.IKey<Part, short>,
                    Sections.IKey<Part, short?>,
                    Sections.IKey<Part, int>,
                    Sections.IKey<Part, int?>,
                    Sections.IKey<Part, float>,
                    Sections.IKey<Part, float?>,
                    Sections.IKey<Part, double>,
                    Sections.IKey<Part, double?>,
                    Sections.IKey<Part, string>,
                    Sections.IKey<Part, bool>,
                    Sections.IKey<Part, bool?>,
                    Sections.IKey<Part, sbyte>,
                    Sections.IKey<Part, sbyte?>,
                    Sections.IKey<Part, byte>,
                    Sections.IKey<Part, byte?>,
                    Sections.IKey<Part, ushort>,
                    Sections.IKey<Part, ushort?>,
                    Sections.IKey<Part, uint>,
                    Sections.IKey<Part, uint?>,
                    Sections.IKey<Part, long>,
                    Sections.IKey<Part, long?>,
                    Sections.IKey<Part, ulong>,
                    Sections.IKey<Part, ulong?>,
                    Sections.IKey<Part, System.TimeSpan>,
                    Sections.IKey<Part, System.TimeSpan?>,
                    Sections.IKey<Part, System.DateTime>,
                    Sections.IKey<Part, System.DateTime?>,
                    Sections.IKey<Part, char>,
                    Sections.IKey<Part, char?>
                {
                    // Nested reference. Its lambda also returns a Part, so the result type stays
                    // fixed at every depth.
                    public abstract Part Key(string name, System.Func<Reference, Part> reference);
                    public abstract Part Key(string name, short value);
                    public abstract Part Key(string name, short? value);
                    public abstract Part Key(string name, int value);
                    public abstract Part Key(string name, int? value);
                    public abstract Part Key(string name, float value);
                    public abstract Part Key(string name, float? value);
                    public abstract Part Key(string name, double value);
                    public abstract Part Key(string name, double? value);
                    public abstract Part Key(string name, string value);
                    public abstract Part Key(string name, bool value);
                    public abstract Part Key(string name, bool? value);
                    public abstract Part Key(string name, sbyte value);
                    public abstract Part Key(string name, sbyte? value);
                    public abstract Part Key(string name, byte value);
                    public abstract Part Key(string name, byte? value);
                    public abstract Part Key(string name, ushort value);
                    public abstract Part Key(string name, ushort? value);
                    public abstract Part Key(string name, uint value);
                    public abstract Part Key(string name, uint? value);
                    public abstract Part Key(string name, long value);
                    public abstract Part Key(string name, long? value);
                    public abstract Part Key(string name, ulong value);
                    public abstract Part Key(string name, ulong? value);
                    public abstract Part Key(string name, System.TimeSpan value);
                    public abstract Part Key(string name, System.TimeSpan? value);
                    public abstract Part Key(string name, System.DateTime value);
                    public abstract Part Key(string name, System.DateTime? value);
                    public abstract Part Key(string name, char value);
                    public abstract Part Key(string name, char? value);
                    // There is only a node-taking constructor, so a Part joins an existing chain.
                    protected Part(Node node) : base(node) { }
                }
                /// <summary>
                /// What a reference lambda receives. Naming the referenced class is the only step,
                /// and it yields the Part where that object's keys go.
                /// </summary>
                public abstract class Reference : Node,
                    Sections.IReference<Part>
                {
                    /// <summary>
                    /// Returns the Part that holds the referenced object's keys.
                    /// </summary>
                    public abstract Part Class(string name);
                    protected Reference(Node node) : base(node) { }
                }
                /// <summary>
                /// Argument-entry node. Named Argument overloads return Call so more arguments can
                /// follow. The typed selectors such as Short(name) return Argument nodes, the
                /// dictionary and array forms return Final, and Create builds the call.
                /// </summary>
                public abstract class Call : Node,
                    Sections.IArgument<Call>,
                    Sections.IArgument<Call, short>,
                    Sections.IArgument<Call, short[]>,
                    Sections.IArgument<Call, short?>,
                    Sections.IArgument<Call, short?[]>,
                    Sections.IArgument<Call, int>,
                    Sections.IArgument<Call, int[]>,
                    Sections.IArgument<Call, int?>,
                    Sections.IArgument<Call, int?[]>,
                    Sections.IArgument<Call, float>,
                    Sections.IArgument<Call, float[]>,
                    Sections.IArgument<Call, float?>,
                    Sections.IArgument<Call, float?[]>,
                    Sections.IArgument<Call, double>,
                    Sections.IArgument<Call, double[]>,
                    Sections.IArgument<Call, double?>,
                    Sections.IArgument<Call, double?[]>,
                    Sections.IArgument<Call, string>,
                    Sections.IArgument<Call, string[]>,
                    Sections.IArgument<Call, bool>,
                    Sections.IArgument<Call, bool[]>,
                    Sections.IArgument<Call, bool?>,
                    Sections.IArgument<Call, bool?[]>,
                    Sections.IArgument<Call, sbyte>,
                    Sections.IArgument<Call, sbyte[]>,
                    Sections.IArgument<Call, sbyte?>,
                    Sections.IArgument<Call, sbyte?[]>,
                    Sections.IArgument<Call, byte>,
                    Sections.IArgument<Call, byte[]>,
                    Sections.IArgument<Call, byte?>,
                    Sections.IArgument<Call, byte?[]>,
                    Sections.IArgument<Call, ushort>,
                    Sections.IArgument<Call, ushort[]>,
                    Sections.IArgument<Call, ushort?>,
                    Sections.IArgument<Call, ushort?[]>,
                    Sections.IArgument<Call, uint>,
                    Sections.IArgument<Call, uint[]>,
                    Sections.IArgument<Call, uint?>,
                    Sections.IArgument<Call, uint?[]>,
                    Sections.IArgument<Call, long>,
                    Sections.IArgument<Call, long[]>,
                    Sections.IArgument<Call, long?>,
                    Sections.IArgument<Call, long?[]>,
                    Sections.IArgument<Call, ulong>,
                    Sections.IArgument<Call, ulong[]>,
                    Sections.IArgument<Call, ulong?>,
                    Sections.IArgument<Call, ulong?[]>,
                    Sections.IArgument<Call, System.TimeSpan>,
                    Sections.IArgument<Call, System.TimeSpan[]>,
                    Sections.IArgument<Call, System.TimeSpan?>,
                    Sections.IArgument<Call, System.TimeSpan?[]>,
                    Sections.IArgument<Call, System.DateTime>,
                    Sections.IArgument<Call, System.DateTime[]>,
                    Sections.IArgument<Call, System.DateTime?>,
                    Sections.IArgument<Call, System.DateTime?[]>,
                    Sections.IArgument<Call, char>,
                    Sections.IArgument<Call, char[]>,
                    Sections.IArgument<Call, char?>,
                    Sections.IArgument<Call, char?[]>,
                    Sections.IArgumentShort<ArgumentShort>,
                    Sections.IArgumentInt<ArgumentInt>,
                    Sections.IArgumentFloat<ArgumentFloat>,
                    Sections.IArgumentDouble<ArgumentDouble>,
                    Sections.IArgumentString<ArgumentString>,
                    Sections.IArgumentBool<ArgumentBool>,
                    Sections.IArgumentSByte<ArgumentSByte>,
                    Sections.IArgumentByte<ArgumentByte>,
                    Sections.IArgumentUShort<ArgumentUShort>,
                    Sections.IArgumentUInt<ArgumentUInt>,
                    Sections.IArgumentLong<ArgumentLong>,
                    Sections.IArgumentULong<ArgumentULong>,
                    Sections.IArgumentTimeSpan<ArgumentTimeSpan>,
                    Sections.IArgumentDateTime<ArgumentDateTime>,
                    Sections.IArgumentChar<ArgumentChar>,
                    Sections.IArguments<Final>,
                    Sections.ICreate
                {
                    // Scalar, array, nullable and nullable-array forms exist for each supported
                    // type, matching the cases in the dictionary and array helpers.
                    public abstract Call Argument(string name, short value);
                    public abstract Call Argument(string name, short[] value);
                    public abstract Call Argument(string name, short? value);
                    public abstract Call Argument(string name, short?[] value);
                    public abstract Call Argument(string name, int value);
                    public abstract Call Argument(string name, int[] value);
                    public abstract Call Argument(string name, int? value);
                    public abstract Call Argument(string name, int?[] value);
                    public abstract Call Argument(string name, float value);
                    public abstract Call Argument(string name, float[] value);
                    public abstract Call Argument(string name, float? value);
                    public abstract Call Argument(string name, float?[] value);
                    public abstract Call Argument(string name, double value);
                    public abstract Call Argument(string name, double[] value);
                    public abstract Call Argument(string name, double? value);
                    public abstract Call Argument(string name, double?[] value);
                    public abstract Call Argument(string name, string value);
                    public abstract Call Argument(string name, string[] value);
                    public abstract Call Argument(string name, bool value);
                    public abstract Call Argument(string name, bool[] value);
                    public abstract Call Argument(string name, bool? value);
                    public abstract Call Argument(string name, bool?[] value);
                    public abstract Call Argument(string name, sbyte value);
                    public abstract Call Argument(string name, sbyte[] value);
                    public abstract Call Argument(string name, sbyte? value);
                    public abstract Call Argument(string name, sbyte?[] value);
                    public abstract Call Argument(string name, byte value);
                    public abstract Call Argument(string name, byte[] value);
                    public abstract Call Argument(string name, byte? value);
                    public abstract Call Argument(string name, byte?[] value);
                    public abstract Call Argument(string name, ushort value);
                    public abstract Call Argument(string name, ushort[] value);
                    public abstract Call Argument(string name, ushort? value);
                    public abstract Call Argument(string name, ushort?[] value);
                    public abstract Call Argument(string name, uint value);
                    public abstract Call Argument(string name, uint[] value);
                    public abstract Call Argument(string name, uint? value);
                    public abstract Call Argument(string name, uint?[] value);
                    public abstract Call Argument(string name, long value);
                    public abstract Call Argument(string name, long[] value);
                    public abstract Call Argument(string name, long? value);
                    public abstract Call Argument(string name, long?[] value);
                    public abstract Call Argument(string name, ulong value);
                    public abstract Call Argument(string name, ulong[] value);
                    public abstract Call Argument(string name, ulong? value);
                    public abstract Call Argument(string name, ulong?[] value);
                    public abstract Call Argument(string name, System.TimeSpan value);
                    public abstract Call Argument(string name, System.TimeSpan[] value);
                    public abstract Call Argument(string name, System.TimeSpan? value);
                    public abstract Call Argument(string name, System.TimeSpan?[] value);
                    public abstract Call Argument(string name, System.DateTime value);
                    public abstract Call Argument(string name, System.DateTime[] value);
                    public abstract Call Argument(string name, System.DateTime? value);
                    public abstract Call Argument(string name, System.DateTime?[] value);
                    public abstract Call Argument(string name, char value);
                    public abstract Call Argument(string name, char[] value);
                    public abstract Call Argument(string name, char? value);
                    public abstract Call Argument(string name, char?[] value);

                    // Typed selectors that name an argument and return a node where its value,
                    // array or null is then given.
                    public abstract ArgumentShort Short(string name);
                    public abstract ArgumentInt Int(string name);
                    public abstract ArgumentFloat Float(string name);
                    public abstract ArgumentDouble Double(string name);
                    public abstract ArgumentString String(string name);
                    public abstract ArgumentBool Bool(string name);
                    public abstract ArgumentSByte SByte(string name);
                    public abstract ArgumentByte Byte(string name);
                    public abstract ArgumentUShort UShort(string name);
                    public abstract ArgumentUInt UInt(string name);
                    public abstract ArgumentLong Long(string name);
                    public abstract ArgumentULong ULong(string name);
                    public abstract ArgumentTimeSpan TimeSpan(string name);
                    public abstract ArgumentDateTime DateTime(string name);
                    public abstract ArgumentChar Char(string name);
                    // Bulk forms; after them only Create is possible.
                    public abstract Final Argument(System.Collections.Generic.Dictionary<string, object> dictionary);
                    public abstract Final Argument(object[] array);
                    public abstract Message Create();
                    public abstract Message Create(out Message request);
                    protected Call(Node node) : base(node) { }
                    protected Call() { }
                }
                /// <summary>
                /// Node for giving a short argument's value after Short(name). _Call is the Call
                /// node that its Value, Array or Null overloads return to.
                /// </summary>
                public abstract class ArgumentShort : Nodes.Node,
                    Sections.IArgumentShortValue<Call>,
                    Sections.IArgumentValue<Call, short>,
                    Sections.IArgumentValue<Call, short?>,
                    Sections.IArgumentArray<Call, short>,
                    Sections.IArgumentArray<Call, short?>
                {
                    /// <summary>
                    /// Call node to continue on once the value is given.
                    /// </summary>
                    protected readonly Call _Call;
                    public abstract Call Value(short value);
                    /// <summary>
                    /// Function forms come from IArgumentValue and IArgumentArray, which
                    /// ArgumentShort implements.
                    /// </summary>
                    public abstract Call Value(System.Func<short> function);
                    public abstract Call Value(short? value);
                    public abstract Call Value(System.Func<short?> function);
                    public abstract Call Array(params short[] array);
                    public abstract Call Array(System.Func<short[]> function);
                    public abstract Call Array(params short?[] array);
                    public abstract Call Array(System.Func<short?[]> function);
                    public abstract Call Null();
                    /// <summary>
                    /// node supplies the shared Core; call is the node to return to.
                    /// </summary>
                    protected ArgumentShort(Node node, Call call) : base(node)
                    {
                        _Call = call;
                    }
                }
                /// <summary>
                /// Same role as ArgumentShort, for int. It has only the plain value and array forms
                /// and, unlike ArgumentShort, implements no Sections interface.
                /// </summary>
                public abstract class ArgumentInt : Nodes.Node
                {
                    protected readonly Call _Call;
                    public abstract Call Value(int value);
                    public abstract Call Value(int? value);
                    public abstract Call Array(params int[] array);
                    public abstract Call Array(params int?[] array);
                    public abstract Call Null();
                    protected ArgumentInt(Node node, Call call) : base(node)
                    {
                        _Call = call;
                    }
                }
                /// <summary>
                /// Float counterpart of ArgumentInt.
                /// </summary>
                public abstract class ArgumentFloat : Nodes.Node
                {
                    protected readonly Call _Call;
                    public abstract Call Value(float value);
                    public abstract Call Value(float? value);
                    public abstract Call Array(params float[] array);
                    public abstract Call Array(params float?[] array);
                    public abstract Call Null();
                    protected ArgumentFloat(Node node, Call call) : base(node)
                    {
                        _Call = call;
                    }
                }
                /// <summary>
                /// Double counterpart of ArgumentInt.
                /// </summary>
                public abstract class ArgumentDouble : Nodes.Node
                {
                    protected readonly Call _Call;
                    public abstract Call Value(double value);
                    public abstract Call Value(double? value);
                    public abstract Call Array(params double[] array);
                    public abstract Call Array(params double?[] array);
                    public abstract Call Null();
                    protected ArgumentDouble(Node node, Call call) : base(node)
                    {
                        _Call = call;
                    }
                }
                /// <summary>
                /// String counterpart. It has no nullable forms, because string already admits
                /// null.
                /// </summary>
                public abstract class ArgumentString : Nodes.Node
                {
                    protected readonly Call _Call;
                    public abstract Call Value(string value);
                    public abstract Call Array(params string[] array);
                    public abstract Call Null();
                    protected ArgumentString(Node node, Call call) : base(node)
                    {
                        _Call = call;
                    }
                }
                /// <summary>
                /// Bool counterpart of ArgumentInt.
                /// </summary>
                public abstract class ArgumentBool : Node
                {
                    protected readonly Call _Call;
                    public abstract Call Value(bool value);
                    public abstract Call Value(bool? value);
                    public abstract Call Array(params bool[] array);
                    public abstract Call Array(params bool?[] array);
                    public abstract Call Null();
                    protected ArgumentBool(Node node, Call call) : base(node)
                    {
                        _Call = call;
                    }
                }
                public abstract class ArgumentSByte : Nodes.Node
                {
                    protected readonly Call _Call;
                    public abstract Call Value(sbyte value);
                    public abstract Call Value(sbyte? value);
                    public abstract Call Array(params sbyte[] array);
                    public abstract Call Array(params sbyte?[] array);
                    public abstract Call Null();
                    protected ArgumentSByte(Node node, Call call) : base(node)
                    {
                        _Call = call;
                    }
                }
                public abstract class ArgumentByte : Nodes.Node
                {
                    protected readonly Call _Call;
                    public abstract Call Value(byte value);
                    public abstract Call Value(byte? value);
                    public abstract Call Array(params byte[] array);
                    public abstract Call Array(params byte?[] array);
                    public abstract Call Null();
                    protected ArgumentByte(Node node, Call call) : base(node)
                    {
                        _Call = call;
                    }
                }
                public abstract class ArgumentUShort : Nodes.Node
                {
                    protected readonly Call _Call;
                    public abstract Call Value(ushort value);
                    public abstract Call Value(ushort? value);
                    public abstract Call Array(params ushort[] array);
                    public abstract Call Array(params ushort?[] array);
                    public abstract Call Null();
                    protected ArgumentUShort(Node node, Call call) : base(node)
                    {
                        _Call = call;
                    }
                }
                public abstract class ArgumentUInt : Node
                {
                    protected readonly Call _Call;
                    public abstract Call Value(uint value);
                    public abstract Call Value(uint? value);
                    public abstract Call Array(params uint[] array);
                    public abstract Call Array(params uint?[] array);
                    public abstract Call Null();
                    protected ArgumentUInt(Node node, Call call) : base(node)
                    {
                        _Call = call;
                    }
                }
                public abstract class ArgumentLong : Node
                {
                    protected readonly Call _Call;
                    public abstract Call Value(long value);
                    public abstract Call Value(long? value);
                    public abstract Call Array(params long[] array);
                    public abstract Call Array(params long?[] array);
                    public abstract Call Null();
                    protected ArgumentLong(Node node, Call call) : base(node)
                    {
                        _Call = call;
                    }
                }
                public abstract class ArgumentULong : Nodes.Node
                {
                    protected readonly Call _Call;
                    public abstract Call Value(ulong value);
                    public abstract Call Value(ulong? value);
                    public abstract Call Array(params ulong[] array);
                    public abstract Call Array(params ulong?[] array);
                    public abstract Call Null();
                    protected ArgumentULong(Node node, Call call) : base(node)
                    {
                        _Call = call;
                    }
                }
                /// <summary>
                /// TimeSpan counterpart of ArgumentInt.
                /// </summary>
                public abstract class ArgumentTimeSpan : Nodes.Node
                {
                    protected readonly Call _Call;
                    public abstract Call Value(System.TimeSpan value);
                    public abstract Call Value(System.TimeSpan? value);
                    public abstract Call Array(params System.TimeSpan[] array);
                    public abstract Call Array(params System.TimeSpan?[] array);
                    public abstract Call Null();
                    protected ArgumentTimeSpan(Node node, Call call) : base(node)
                    {
                        _Call = call;
                    }
                }
                /// <summary>
                /// DateTime counterpart of ArgumentInt.
                /// </summary>
                public abstract class ArgumentDateTime : Node
                {
                    protected readonly Call _Call;
                    public abstract Call Value(System.DateTime value);
                    public abstract Call Value(System.DateTime? value);
                    public abstract Call Array(params System.DateTime[] array);
                    public abstract Call Array(params System.DateTime?[] array);
                    public abstract Call Null();
                    protected ArgumentDateTime(Node node, Call call) : base(node)
                    {
                        _Call = call;
                    }
                }
                public abstract class ArgumentChar : Node
                {
                    protected readonly Call _Call;
                    public abstract Call Value(char value);
                    public abstract Call Value(char? value);
                    public abstract Call Array(params char[] array);
                    public abstract Call Array(params char?[] array);
                    public abstract Call Null();
                    protected ArgumentChar(Node node, Call call) : base(node)
                    {
                        _Call = call;
                    }
                }
                /// <summary>
                /// Query node: a where clause given as a parameter through Where() or as text
                /// through Where(string), or Create.
                /// </summary>
                public abstract class Query : Node,
                    Sections.IWhere<Where>,
                    Sections.IWhereString<Final>,
                    Sections.ICreate
                {
                    /// <summary>
                    /// Leads to a parameter choice.
                    /// </summary>
                    public abstract Where Where();
                    /// <summary>
                    /// Leads straight to Final with literal text.
                    /// </summary>
                    public abstract Final Where(string expression);

                    public abstract Message Create();
                    public abstract Message Create(out Message request);

                    protected Query(Node node) : base(node) { }
                    protected Query() { }
                }
                /// <summary>
                /// Must be narrowed by Result or Where before building. Result returns to Query,
                /// where a where clause may still be added.
                /// </summary>
                public abstract class References : Node,
                    Sections.IResultClass<Query>,
                    Sections.IWhereString<Final>
                {
                    public abstract Query Result(string name);
                    public abstract Final Where(string expression);
                    protected References(Node node) : base(node) { }
                    protected References() { }
                }
                /// <summary>
                /// Same steps as References.
                /// </summary>
                public abstract class Associators : Node,
                    Sections.IResultClass<Query>,
                    Sections.IWhereString<Final>
                {
                    public abstract Query Result(string name);
                    public abstract Final Where(string expression);
                    protected Associators(Node node) : base(node) { }
                    protected Associators() { }
                }
                /// <summary>
                /// Placeholder choice for a where clause, by number or by name.
                /// </summary>
                public abstract class Where : Node,
                    Sections.IParameter<Final>
                {
                    public abstract Final Parameter(uint id);
                    public abstract Final Parameter(string name);

                    protected Where(Node node) : base(node) { }
                }
                /// <summary>
                /// Terminal node, reached from bulk arguments, a where text or a where parameter.
                /// </summary>
                public abstract class Final : Node,
                    Sections.ICreate
                {
                    public abstract Message Create();
                    public abstract Message Create(out Message request);

                    /// <summary>
                    /// Public, unlike the other nodes' protected constructors, but it still needs a
                    /// node whose Core it joins.
                    /// </summary>
                    public Final(Node node) : base(node) { }
                }
            }
            public static partial class Sections
            {
                /// <summary>
                /// Array value step; the Func form takes a function that returns the array.
                /// </summary>
                public interface IArgumentArray<Node, T> where Node : Nodes.Node
                {
                    Node Array(params T[] array);
                    Node Array(System.Func<T[]> function);
                }
                /// <summary>
                /// Value step for a bool argument: a value, a nullable value, arrays of either, or
                /// Null.
                /// </summary>
                public interface IArgumentBoolValue<Node> :
                    IArgumentValue<Node, bool>,
                    IArgumentValue<Node, bool?>,
                    IArgumentArray<Node, bool>,
                    IArgumentArray<Node, bool?>
                    where Node : Nodes.Node
                {
                    Node Null();
                }
                /// <summary>
                /// Selector step that names a bool argument.
                /// </summary>
                public interface IArgumentBool<Node> where Node : Nodes.Node
                {
                    Node Bool(string name);
                }
                public interface IArgumentByteValue<Node> :
                    IArgumentValue<Node, byte>,
                    IArgumentValue<Node, byte?>,
                    IArgumentArray<Node, byte>,
                    IArgumentArray<Node, byte?>
                    where Node : Nodes.Node
                {
                    Node Null();
                }
                public interface IArgumentByte<Node> where Node : Nodes.Node
                {
                    Node Byte(string name);
                }
                public interface IArgumentCharValue<Node> :
                    IArgumentValue<Node, char>,
                    IArgumentValue<Node, char?>,
                    IArgumentArray<Node, char>,
                    IArgumentArray<Node, char?>
                    where Node : Nodes.Node
                {
                    Node Null();
                }
                public interface IArgumentChar<Node> where Node : Nodes.Node
                {
                    Node Char(string name);
                }
                public interface IArgumentDateTimeValue<Node> :
                    IArgumentValue<Node, System.DateTime>,
                    IArgumentValue<Node, System.DateTime?>,
                    IArgumentArray<Node, System.DateTime>,
                    IArgumentArray<Node, System.DateTime?>
                    where Node : Nodes.Node
                {
                    Node Null();
                }
                public interface IArgumentDateTime<Node> where Node : Nodes.Node
                {
                    Node DateTime(string name);
                }
                public interface IArgumentDoubleValue<Node> :
                    IArgumentValue<Node, double>,
                    IArgumentValue<Node, double?>,
                    IArgumentArray<Node, double>,
                    IArgumentArray<Node, double?>
                    where Node : Nodes.Node
                {
                    Node Null();
                }
                public interface IArgumentDouble<Node> where Node : Nodes.Node
                {
                    Node Double(string name);
                }
                public interface IArgumentFloatValue<Node> :
                    IArgumentValue<Node, float>,
                    IArgumentValue<Node, float?>,
                    IArgumentArray<Node, float>,
                    IArgumentArray<Node, float?>
                    where Node : Nodes.Node
                {
                    Node Null();
                }
                public interface IArgumentFloat<Node> where Node : Nodes.Node
                {
                    Node Float(string name);
                }
                public interface IArgumentIntValue<Node> :
                    IArgumentValue<Node, int>,
                    IArgumentValue<Node, int?>,
                    IArgumentArray<Node, int>,
                    IArgumentArray<Node, int?>
                    where Node : Nodes.Node
                {
                    Node Null();
                }
                public interface IArgumentInt<Node> where Node : Nodes.Node
                {
                    Node Int(string name);
                }
                public interface IArgumentLongValue<Node> :
                    IArgumentValue<Node, long>,
                    IArgumentValue<Node, long?>,
                    IArgumentArray<Node, long>,
                    IArgumentArray<Node, long?>
                    where Node : Nodes.Node
                {
                    Node Null();
                }
                public interface IArgumentLong<Node> where Node : Nodes.Node
                {
                    Node Long(string name);
                }
                public interface IArgumentSByteValue<Node> :
                    IArgumentValue<Node, sbyte>,
                    IArgumentValue<Node, sbyte?>,
                    IArgumentArray<Node, sbyte>,
                    IArgumentArray<Node, sbyte?>
                    where Node : Nodes.Node
                {
                    Node Null();
                }
                public interface IArgumentSByte<Node> where Node : Nodes.Node
                {
                    Node SByte(string name);
                }
                public interface IArgumentShortValue<Node> :
                    IArgumentValue<Node, short>,
                    IArgumentValue<Node, short?>,
                    IArgumentArray<Node, short>,
                    IArgumentArray<Node, short?>
                    where Node : Nodes.Node
                {
                    Node Null();
                }
                public interface IArgumentShort<Node> where Node : Nodes.Node
                {
                    Node Short(string name);
                }
                public interface IArgumentStringValue<Node> :
                    IArgumentValue<Node, string>,
                    IArgumentArray<Node, string>
                    where Node : Nodes.Node
                {
                    Node Null();
                }
                public interface IArgumentString<Node> where Node : Nodes.Node
                {
                    Node String(string name);
                }
                public interface IArgumentTimeSpanValue<Node> :
                    IArgumentValue<Node, System.TimeSpan>,
                    IArgumentValue<Node, System.TimeSpan?>,
                    IArgumentArray<Node, System.TimeSpan>,
                    IArgumentArray<Node, System.TimeSpan?>
                    where Node : Nodes.Node
                {
                    Node Null();
                }
                public interface IArgumentTimeSpan<Node> where Node : Nodes.Node
                {
                    Node TimeSpan(string name);
                }
                public interface IArgumentUIntValue<Node> :
                    IArgumentValue<Node, uint>,
                    IArgumentValue<Node, uint?>,
                    IArgumentArray<Node, uint>,
                    IArgumentArray<Node, uint?>
                    where Node : Nodes.Node
                {
                    Node Null();
                }
                public interface IArgumentUInt<Node> where Node : Nodes.Node
                {
                    Node UInt(string name);
                }
                public interface IArgumentULongValue<Node> :
                    IArgumentValue<Node, ulong>,
                    IArgumentValue<Node, ulong?>,
                    IArgumentArray<Node, ulong>,
                    IArgumentArray<Node, ulong?>
                    where Node : Nodes.Node
                {
                    Node Null();
                }
                public interface IArgumentULong<Node> where Node : Nodes.Node
                {
                    Node ULong(string name);
                }
                public interface IArgumentUShortValue<Node> :
                    IArgumentValue<Node, ushort>,
                    IArgumentValue<Node, ushort?>,
                    IArgumentArray<Node, ushort>,
                    IArgumentArray<Node, ushort?>
                    where Node : Nodes.Node
                {
                    Node Null();
                }
                public interface IArgumentUShort<Node> where Node : Nodes.Node
                {
                    Node UShort(string name);
                }
                /// <summary>
                /// Single value step, given directly or from a function.
                /// </summary>
                public interface IArgumentValue<Node, T> where Node : Nodes.Node
                {
                    Node Value(T value);
                    Node Value(System.Func<T> function);
                }
                /// <summary>
                /// Named argument step with value type T; the node classes list one per accepted
                /// type.
                /// </summary>
                public interface IArgument<Node, T> where Node : Nodes.Node
                {
                    Node Argument(string name, T value);
                }
                /// <summary>
                /// Bulk argument step, from a dictionary of named values or an array of positional
                /// ones.
                /// </summary>
                public interface IArguments<Node> where Node : Nodes.Node
                {
                    Node Argument(System.Collections.Generic.Dictionary<string, object> dictionary);
                    Node Argument(object[] array);
                }
                public interface IAssociators<Node> where Node : Nodes.Node
                {
                    Node Associators();
                }
                public interface ICall<Node> where Node : Nodes.Node
                {
                    Node Call(string name);
                }
                /// <summary>
                /// Terminal step shared by nodes that can build; the out form also hands the
                /// message back through the argument.
                /// </summary>
                public interface ICreate
                {
                    Message Create();
                    Message Create(out Message request);
                }
                /// <summary>
                /// One key step for value type T.
                /// </summary>
                public interface IKey<Node, T> where Node : Nodes.Node
                {
                    Node Key(string name, T value);
                }
                /// <summary>
                /// All scalar and nullable key steps plus the reference step. Reference must offer
                /// Class returning Part, which is what lets the lambda's result type be checked.
                /// </summary>
                public interface IKey<Node, Reference, Part> : IKey<Node, short>,
                    IKey<Node, short?>,
                    IKey<Node, int>,
                    IKey<Node, int?>,
                    IKey<Node, float>,
                    IKey<Node, float?>,
                    IKey<Node, double>,
                    IKey<Node, double?>,
                    IKey<Node, string>,
                    IKey<Node, bool>,
                    IKey<Node, bool?>,
                    IKey<Node, sbyte>,
                    IKey<Node, sbyte?>,
                    IKey<Node, byte>,
                    IKey<Node, byte?>,
                    IKey<Node, ushort>,
                    IKey<Node, ushort?>,
                    IKey<Node, uint>,
                    IKey<Node, uint?>,
                    IKey<Node, long>,
                    IKey<Node, long?>,
                    IKey<Node, ulong>,
                    IKey<Node, ulong?>,
                    IKey<Node, System.TimeSpan>,
                    IKey<Node, System.TimeSpan?>,
                    IKey<Node, System.DateTime>,
                    IKey<Node, System.DateTime?>,
                    IKey<Node, char>,
                    IKey<Node, char?>
                    where Node : Nodes.Node
                    where Reference : Nodes.Node, IReference<Part>
                    where Part : Nodes.Node
                {
                    /// <summary>
                    /// The lambda maps the Reference to the Part whose keys describe the referenced
                    /// object.
                    /// </summary>
                    Node Key(string name, System.Func<Reference, Part> reference);
                }
                /// <summary>
                /// Where placeholder, by id or by name.
                /// </summary>
                public interface IParameter<Node> where Node : Nodes.Node
                {
                    Node Parameter(uint id);
                    Node Parameter(string name);
                }
                /// <summary>
                /// Narrowing by path text.
                /// </summary>
                public interface IPath<Node> where Node : Nodes.Node
                {
                    Node Path(string path);
                }
                /// <summary>
                /// Naming the referenced class inside a reference lambda.
                /// </summary>
                public interface IReference<Node> where Node : Nodes.Node
                {
                    Node Class(string name);
                }
                public interface IReferences<Node> where Node : Nodes.Node
                {
                    Node References();
                }
                /// <summary>
                /// Result class for references or associators queries.
                /// </summary>
                public interface IResultClass<Node> where Node : Nodes.Node
                {
                    Node Result(string name);
                }
                /// <summary>
                /// Select with no names or with a column list.
                /// </summary>
                public interface ISelect<Node> where Node : Nodes.Node
                {
                    Node Select();
                    Node Select(params string[] select);
                }
                /// <summary>
                /// Narrowing to the class's single instance.
                /// </summary>
                public interface ISingleton<Node> where Node : Nodes.Node
                {
                    Node Singleton();
                }
                /// <summary>
                /// Where clause as literal text.
                /// </summary>
                public interface IWhereString<Node> where Node : Nodes.Node
                {
                    Node Where(string expression);
                }
                /// <summary>
                /// Where clause continued by a parameter choice.
                /// </summary>
                public interface IWhere<Node> where Node : Nodes.Node
                {
                    Node Where();
                }
                public interface _IWhere<Node> where Node : Nodes.Node 
                {
                    Node Where(string expression);
                    Node Where(System.Func<string> expression);
                    Node Where(bool available, string expression);
                    Node Where(bool available, System.Func<string> expression);
                    Node Where(System.Func<bool> available, string expression);
                    Node Where(System.Func<bool> available, System.Func<string> expression);
                    Node Where(System.Func<Parameters, Parameter> parameter);
                    Node Where(bool available, System.Func<Parameters, Parameter> parameter);
                    Node Where(System.Func<bool> available, System.Func<Parameters, Parameter> parameter);
                    Node Where(System.Func<Parameters, Parameter> available, System.Func<Parameters, Parameter> parameter);
                    Node Where(params System.Func<Parameter.Factory, Parameter>[] parameters);
                }
            }
        }
    }
    /// <summary>
    /// Types reachable only from Message and its subclasses: the mutable parameter list behind
    /// Parameters and the concrete parameter kinds.
    /// </summary>
    protected static class Protected
    {
        /// <summary>
        /// The concrete parameter list. Core adds to it, and the message exposes it read-only
        /// through the public base.
        /// </summary>
        public class Parameters : Public.Parameters
        {
            /// <summary>
            /// Kept in insertion order.
            /// </summary>
            private readonly System.Collections.Generic.List<Public.Parameter> _Parameters
                = new System.Collections.Generic.List<Public.Parameter>();
            public void Add(Public.Parameter parameter)
                => _Parameters.Add(parameter);
            /// <summary>
            /// Yields parameters in the order they were added. It iterates the live list, so adding
            /// during enumeration makes List's enumerator throw.
            /// </summary>
            public override System.Collections.Generic.IEnumerator<Public.Parameter> GetEnumerator()
            {
                foreach (var parameter in _Parameters)
                {
                    yield return parameter;
                }
            }
        }

        public static class ParameterTypes
        {
            /// <summary>
            /// Concrete string parameter used by SetWhereParameter; it adds nothing to its base.
            /// </summary>
            public class String : Message.Public.Parameter.String
            {
                public String(uint? id, string name, params int[] path)
                    : base(id, name, path) { }
            }
        }
    }
}
