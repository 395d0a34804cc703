/*
 * Implements the fluent request grammar declared by the public node types. Each concrete node
 * overrides an abstract step by forwarding to a protected helper of Node, which records the step
 * in the Core shared by the whole chain, and then returns the next node the grammar allows. A
 * chain starts at Factory.Class, whose node creates the Core. Every later node is constructed with
 * the previous node as its argument and so shares that Core. Key overloads on Class, Path and Part
 * fill the key path, and Call, Select, References and Associators choose the request shape. Create
 * on a terminal node turns the Core's state into a new Private.Message.
 */
using System;
using System.Collections.Generic;
using Cyleno.DM.Requester.Interaction;

namespace Cyleno.DM.Requester.Message;
public abstract partial class Message
{
    /// <summary>
    /// Holds the concrete types behind the public abstract message, factory and fluent node
    /// classes. Because this class is private, code outside Message reaches them only through the
    /// public shapes they are returned as.
    /// </summary>
    private static class Private
    {
        /// <summary>
        /// Concrete message type, needed because Message is abstract. Core.Create constructs it
        /// from the core's parameter list and the root container built by the chosen builder.
        /// </summary>
        public class Message : Cyleno.DM.Requester.Message.Message
        {
            public Message(Protected.Parameters parameters, INode.Container root)
                : base(parameters, root) { }
        }
        /// <summary>
        /// Implementation exposed through Message.Factory. Its only job is to open a new fluent
        /// chain for a class name.
        /// </summary>
        public class Factory : Public.Factory
        {
            /// <summary>
            /// Each call makes a new Imp.Class, and with it a new Core, so chains started
            /// separately here never share state.
            /// </summary>
            public override Public.Fluent.Nodes.Class Class(string name)
                => new Fluent.Imp.Class(name);
        }

        public static class Fluent
        {
            public static class Imp
            {
                /// <summary>
                /// Start node of a chain. The target can be narrowed by a path string, by keys or
                /// as a singleton, or the chain can go straight to a method call or a select query.
                /// Each step returns the next node type the grammar allows.
                /// </summary>
                public class Class : Public.Fluent.Nodes.Class
                {
                    /// <summary>
                    /// The parameterless base constructor runs first and creates a fresh Core.
                    /// _SetClass then stores the class name in it; its return value is this same
                    /// node and is discarded.
                    /// </summary>
                    public Class(string name)
                    {
                        _ = _SetClass(this, name);
                    }
                    /// <summary>
                    /// Stores the raw path text and returns an Instance that shares the core. The
                    /// text is parsed only when a builder calls GetPath at Create time, so a string
                    /// that does not parse raises ArgumentException then, not here.
                    /// </summary>
                    public override Public.Fluent.Nodes.Instance Path(string path)
                        => _SetPath(new Instance(this), path);
                    /// <summary>
                    /// Adds a key whose value refers to another object. The lambda receives a
                    /// Reference whose Next is a new Path. Its Class call opens a nested key
                    /// container, so keys chained inside the lambda land there. The lambda must
                    /// return that Part, or one chained from it, since Part.Key returns the same
                    /// Part, because the cast to Part&lt;Path&gt; reads Next from it.
                    /// _CloseReference then pops the nested container, and the chain continues on
                    /// the new Path.
                    /// </summary>
                    public override Public.Fluent.Nodes.Path Key(string name, Func<Public.Fluent.Nodes.Reference, Public.Fluent.Nodes.Part> reference)
                        => _CloseReference((reference(new Reference<Public.Fluent.Nodes.Path>(this, name, new Path(this))) as Part<Public.Fluent.Nodes.Path>).Next);

                    /// <summary>
                    /// Each scalar Key overload forwards to the generic _SetKey. On first use the
                    /// core creates the key-path stack; it then appends the name and value to the
                    /// container on top, and the chain continues on a new Path sharing the core.
                    /// Example: Class("Disk").Key("Id", 3) leaves one branch holding Id = 3.
                    /// </summary>
                    public override Public.Fluent.Nodes.Path Key(string name, short value)
                        => _SetKey(new Path(this), name, value);
                    /// <summary>
                    /// Nullable overloads pass the nullable type as T. A null value is therefore
                    /// still handed to AppendValue under the key name; nothing on this route skips
                    /// it.
                    /// </summary>
                    public override Public.Fluent.Nodes.Path Key(string name, short? value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, int value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, int? value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, float value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, float? value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, double value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, double? value)
                        => _SetKey(new Path(this), name, value);
                    /// <summary>
                    /// A string value also goes through the generic route with T as string. This
                    /// differs from SetArgument, which switches to the string overload of
                    /// AppendValue.
                    /// </summary>
                    public override Public.Fluent.Nodes.Path Key(string name, string value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, bool value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, bool? value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, sbyte value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, sbyte? value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, byte value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, byte? value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, ushort value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, ushort? value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, uint value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, uint? value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, long value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, long? value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, ulong value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, ulong? value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, TimeSpan value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, TimeSpan? value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, DateTime value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, DateTime? value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, char value)
                        => _SetKey(new Path(this), name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, char? value)
                        => _SetKey(new Path(this), name, value);

                    /// <summary>
                    /// Marks the target as the class's single instance. SetKey without a pair only
                    /// makes sure the key-path stack exists, so the built request carries an empty
                    /// Path branch rather than none.
                    /// </summary>
                    public override Public.Fluent.Nodes.Instance Singleton()
                        => _SetKey(new Instance(this));
                    /// <summary>
                    /// The inner _SetCall, which takes no name, chooses CreateCall as the core's
                    /// builder; the outer one stores the method name. Called on a bare class, no
                    /// key path has been stored, so the built call carries Class, Name and any
                    /// arguments, but no Path.
                    /// </summary>
                    public override Public.Fluent.Nodes.Call Call(string name)
                        => _SetCall(_SetCall(new Call(this)), name);
                    /// <summary>
                    /// Read from the inside out. _SetQuery leaves the core as it is, _SetSelect
                    /// chooses CreateQuerySelect as the builder, and _SetList installs an empty
                    /// column list. The builder treats an empty list like no list and leaves the
                    /// List entry out.
                    /// </summary>
                    public override Public.Fluent.Nodes.Query Select()
                        => _SetList(_SetSelect(_SetQuery(new Query(this))));
                    /// <summary>
                    /// Same steps, but the list is copied from the given names. An empty params
                    /// call behaves like Select(), since CreateQuerySelect writes List only when it
                    /// holds at least one name.
                    /// </summary>
                    public override Public.Fluent.Nodes.Query Select(params string[] list)
                        => _SetList(_SetSelect(_SetQuery(new Query(this))), list);
                    /// <summary>
                    /// Hands off to Core.Create, which invokes the builder chosen by an earlier
                    /// step and wraps its result with the core's parameter list.
                    /// </summary>
                    public override Cyleno.DM.Requester.Message.Message Create()
                        => _Create();
                    /// <summary>
                    /// Same as Create, and also assigns the new message to the out argument so a
                    /// caller can capture it inside an expression.
                    /// </summary>
                    public override Cyleno.DM.Requester.Message.Message Create(out Cyleno.DM.Requester.Message.Message message)
                        => _Create(out message);
                }
                /// <summary>
                /// Node reached after one or more keys. Further keys append to the same branch.
                /// From here the chain can go on to a call or to a references or associators query,
                /// or be created directly as an instance request.
                /// </summary>
                public class Path : Public.Fluent.Nodes.Path
                {
                    /// <summary>
                    /// Taking the previous node means sharing its Core. This is how keys added on
                    /// earlier nodes stay in the same request.
                    /// </summary>
                    public Path(Public.Fluent.Nodes.Node node) : base(node) { }
                    /// <summary>
                    /// Same reference handling as on Class, except that the Reference's Next is
                    /// this Path itself. Once the nested keys are closed, the chain continues on
                    /// the same node.
                    /// </summary>
                    public override Public.Fluent.Nodes.Path Key(string name, Func<Public.Fluent.Nodes.Reference, Public.Fluent.Nodes.Part> reference)
                        => _CloseReference((reference(new Reference<Public.Fluent.Nodes.Path>(this, name, this)) as Part<Public.Fluent.Nodes.Path>).Next);
                    /// <summary>
                    /// Keys here return this same Path instead of a new one. The value is appended
                    /// to whatever container is on top of the key-path stack, which is the root
                    /// branch once every reference lambda has returned.
                    /// </summary>
                    public override Public.Fluent.Nodes.Path Key(string name, short value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, short? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, int value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, int? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, float value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, float? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, double value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, double? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, string value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, bool value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, bool? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, sbyte value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, sbyte? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, byte value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, byte? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, ushort value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, ushort? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, uint value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, uint? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, long value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, long? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, ulong value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, ulong? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, TimeSpan value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, TimeSpan? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, DateTime value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, DateTime? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, char value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Path Key(string name, char? value)
                        => _SetKey(this, name, value);
                    /// <summary>
                    /// A call on a keyed path. At build time CreateCall pops the key branch and
                    /// attaches it under Path, so the call request carries these keys.
                    /// </summary>
                    public override Public.Fluent.Nodes.Call Call(string name)
                        => _SetCall(_SetCall(new Call(this)), name);
                    /// <summary>
                    /// _SetQuery leaves the core unchanged. _SetReferences chooses
                    /// CreateQueryReferences, which will place the key branch under
                    /// References.Path.
                    /// </summary>
                    public override Public.Fluent.Nodes.References References()
                        => _SetReferences(_SetQuery(new References(this)));
                    /// <summary>
                    /// Like References, but chooses CreateQueryAssociators. That builder produces
                    /// an Associators container with the same Class, Path and Result layout.
                    /// </summary>
                    public override Public.Fluent.Nodes.Associators Associators()
                        => _SetAssociators(_SetQuery(new Associators(this)));
                    /// <summary>
                    /// Chooses CreateInstance as the builder and then builds. Ending a keyed chain
                    /// with Create therefore produces an Instance request whose Path holds the
                    /// keys.
                    /// </summary>
                    public override Cyleno.DM.Requester.Message.Message Create()
                        => _SetInstance(this)._Create();
                    public override Cyleno.DM.Requester.Message.Message Create(out Cyleno.DM.Requester.Message.Message message)
                        => _SetInstance(this)._Create(out message);
                }
                /// <summary>
                /// Node for an object identified either by a path string (Class.Path) or as a
                /// singleton. It accepts no more keys; it offers only a call, a references or
                /// associators query, or Create.
                /// </summary>
                public class Instance : Public.Fluent.Nodes.Instance
                {
                    /// <summary>
                    /// Shares the previous node's Core.
                    /// </summary>
                    public Instance(Public.Fluent.Nodes.Node node) : base(node) { }
                    /// <summary>
                    /// Same call setup as on Class; the singleton's empty branch or the parsed
                    /// path-string branch becomes the call's Path.
                    /// </summary>
                    public override Public.Fluent.Nodes.Call Call(string name)
                        => _SetCall(_SetCall(new Call(this)), name);
                    public override Public.Fluent.Nodes.References References()
                        => _SetReferences(_SetQuery(new References(this)));
                    public override Public.Fluent.Nodes.Associators Associators()
                        => _SetAssociators(_SetQuery(new Associators(this)));
                    /// <summary>
                    /// Chooses CreateInstance and then builds. GetPath supplies either the
                    /// singleton's empty branch or the branch parsed from the path string.
                    /// </summary>
                    public override Cyleno.DM.Requester.Message.Message Create()
                        => _SetInstance(this)._Create();
                    public override Cyleno.DM.Requester.Message.Message Create(out Cyleno.DM.Requester.Message.Message message)
                        => _SetInstance(this)._Create(out message);
                }
                /// <summary>
                /// Key node used inside a reference lambda. N is the node type the outer chain
                /// resumes on. The enclosing Key casts the lambda's result to Part&lt;N&gt; and
                /// reads Next from it.
                /// </summary>
                public class Part<N> : Public.Fluent.Nodes.Part
                    where N : Public.Fluent.Nodes.Node
                {
                    /// <summary>
                    /// The outer chain's node, passed in by the Reference that created this Part.
                    /// It never changes, so every Key on this Part can return this Part and Next
                    /// still leads back out.
                    /// </summary>
                    private readonly N _Next;
                    /// <summary>
                    /// node is the Reference, whose Core this Part shares; next is passed through
                    /// from it unchanged.
                    /// </summary>
                    public Part(Public.Fluent.Nodes.Node node, N next) : base(node)
                    {
                        _Next = next;
                    }
                    /// <summary>
                    /// A reference nested inside a reference. Next is this Part, so once the inner
                    /// lambda returns and its container is popped, keys continue in this Part's
                    /// container, one level out. Example: r.Class("B").Key("Parent", q =&gt;
                    /// q.Class("C").Key("Id", 1)) places Parent{Class = C, Path{Id = 1}} inside B's
                    /// Path.
                    /// </summary>
                    public override Public.Fluent.Nodes.Part Key(string name, Func<Public.Fluent.Nodes.Reference, Public.Fluent.Nodes.Part> reference)
                        => _CloseReference((reference(new Reference<Public.Fluent.Nodes.Part>(this, name, this)) as Part<Public.Fluent.Nodes.Part>).Next);
                    
                    /// <summary>
                    /// Appends to the top of the key-path stack, which while this lambda runs is
                    /// the Path container opened by Class. It returns this Part so further keys
                    /// stay at the same level.
                    /// </summary>
                    public override Public.Fluent.Nodes.Part Key(string name, short value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, short? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, int value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, int? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, float value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, float? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, double value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, double? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, string value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, bool value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, bool? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, sbyte value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, sbyte? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, byte value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, byte? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, ushort value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, ushort? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, uint value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, uint? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, long value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, long? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, ulong value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, ulong? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, TimeSpan value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, TimeSpan? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, DateTime value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, DateTime? value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, char value)
                        => _SetKey(this, name, value);
                    public override Public.Fluent.Nodes.Part Key(string name, char? value)
                        => _SetKey(this, name, value);
                    /// <summary>
                    /// Read by the enclosing Key after the lambda returns, so the outer chain
                    /// resumes on the right node.
                    /// </summary>
                    public N Next => _Next;
                }
                /// <summary>
                /// Handed to a reference lambda, so the only thing the caller can do is name the
                /// referenced class. N passes through to the Part it creates.
                /// </summary>
                public class Reference<N> : Public.Fluent.Nodes.Reference
                    where N : Public.Fluent.Nodes.Node
                {
                    /// <summary>
                    /// Key name under which the reference container is appended to the current top
                    /// of the key-path stack.
                    /// </summary>
                    private readonly string _Name;
                    /// <summary>
                    /// Node the outer chain resumes on; it is copied into the Part.
                    /// </summary>
                    private readonly N _Next;
                    public Reference(Public.Fluent.Nodes.Node node, string name, N next) : base(node)
                    {
                        _Name = name;
                        _Next = next;
                    }
                    /// <summary>
                    /// Opens the reference. The core appends a container named by the key, records
                    /// name as its Class, and pushes that container's Path sub-container so later
                    /// keys go inside it. Example: Key("Owner", r =&gt; r.Class("User")) adds
                    /// Owner{Class = User, Path{}} to the current branch.
                    /// </summary>
                    public override Public.Fluent.Nodes.Part Class(string name)
                        => _OpenReference(new Part<N>(this, _Next), _Name, name);
                }
                /// <summary>
                /// Node that collects method arguments. Named Argument overloads append to a branch
                /// labelled Arguments and return a new Call, so arguments can be chained. The
                /// dictionary and array overloads end argument entry and return Final.
                /// </summary>
                public class Call : Public.Fluent.Nodes.Call
                {
                    /// <summary>
                    /// Shares the previous node's Core, so arguments from every Call node of the
                    /// chain go into one Arguments branch.
                    /// </summary>
                    public Call(Public.Fluent.Nodes.Node node) : base(node) { }
                    /// <summary>
                    /// Scalar arguments go through the generic _SetArgument with T as the declared
                    /// type. The core creates the Arguments branch on first use and appends the
                    /// name and value to it.
                    /// </summary>
                    public override Public.Fluent.Nodes.Call Argument(string name, short value)
                        => _SetArgument(new Call(this), name, value);
                    /// <summary>
                    /// Array arguments bind to the T[] helper, the more specific generic overload,
                    /// so T is the element type. The core makes a child container named after the
                    /// argument and typed by typeof(short), then appends each element in order. An
                    /// empty array still yields that empty container.
                    /// </summary>
                    public override Public.Fluent.Nodes.Call Argument(string name, short[] value)
                        => _SetArgument(new Call(this), name, value);

                    /// <summary>
                    /// T is short? here, so a null value is passed on to AppendValue and still adds
                    /// an entry under the name.
                    /// </summary>
                    public override Public.Fluent.Nodes.Call Argument(string name, short? value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, short?[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, int value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, int[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, int? value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, int?[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, float value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, float[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, float? value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, float?[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, double value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, double[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, double? value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, double?[] value)
                        => _SetArgument(new Call(this), name, value);

                    /// <summary>
                    /// T is string. The core detects a non-null string and calls the string
                    /// overload of AppendValue instead of the generic one.
                    /// </summary>
                    public override Public.Fluent.Nodes.Call Argument(string name, string value)
                        => _SetArgument(new Call(this), name, value);
                    /// <summary>
                    /// String arrays take the same array route, with each element appended through
                    /// the string overload of AppendValue.
                    /// </summary>
                    public override Public.Fluent.Nodes.Call Argument(string name, string[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, bool value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, bool[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, bool? value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, bool?[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, sbyte value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, sbyte[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, sbyte? value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, sbyte?[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, byte value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, byte[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, byte? value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, byte?[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, ushort value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, ushort[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, ushort? value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, ushort?[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, uint value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, uint[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, uint? value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, uint?[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, long value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, long[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, long? value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, long?[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, ulong value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, ulong[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, ulong? value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, ulong?[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, TimeSpan value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, TimeSpan[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, TimeSpan? value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, TimeSpan?[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, DateTime value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, DateTime[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, DateTime? value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, DateTime?[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, char value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, char[] value)
                        => _SetArgument(new Call(this), name, value);

                    public override Public.Fluent.Nodes.Call Argument(string name, char? value)
                        => _SetArgument(new Call(this), name, value);
                    public override Public.Fluent.Nodes.Call Argument(string name, char?[] value)
                        => _SetArgument(new Call(this), name, value);


                    public override Public.Fluent.Nodes.ArgumentShort Short(string name)
                        => throw new NotSupportedException();
                    public override Public.Fluent.Nodes.ArgumentInt Int(string name)
                        => throw new NotSupportedException();
                    public override Public.Fluent.Nodes.ArgumentFloat Float(string name)
                        => throw new NotSupportedException();
                    public override Public.Fluent.Nodes.ArgumentDouble Double(string name)
                        => throw new NotSupportedException();
                    public override Public.Fluent.Nodes.ArgumentString String(string name)
                        => throw new NotSupportedException();
                    public override Public.Fluent.Nodes.ArgumentBool Bool(string name)
                        => throw new NotSupportedException();
                    public override Public.Fluent.Nodes.ArgumentSByte SByte(string name)
                        => throw new NotSupportedException();
                    public override Public.Fluent.Nodes.ArgumentByte Byte(string name)
                        => throw new NotSupportedException();
                    public override Public.Fluent.Nodes.ArgumentUShort UShort(string name)
                        => throw new NotSupportedException();
                    public override Public.Fluent.Nodes.ArgumentUInt UInt(string name)
                        => throw new NotSupportedException();
                    public override Public.Fluent.Nodes.ArgumentLong Long(string name)
                        => throw new NotSupportedException();
                    public override Public.Fluent.Nodes.ArgumentULong ULong(string name)
                        => throw new NotSupportedException();
                    public override Public.Fluent.Nodes.ArgumentTimeSpan TimeSpan(string name)
                        => throw new NotSupportedException();
                    public override Public.Fluent.Nodes.ArgumentDateTime DateTime(string name)
                        => throw new NotSupportedException();
                    public override Public.Fluent.Nodes.ArgumentChar Char(string name)
                        => throw new NotSupportedException();
                    /// <summary>
                    /// Adds one named argument per dictionary entry, choosing the overload by each
                    /// value's runtime type. It returns Final, so no further named arguments can
                    /// follow in the fluent chain.
                    /// </summary>
                    public override Public.Fluent.Nodes.Final Argument(Dictionary<string, object> dictionary)
                        => _SetArgument(new Final(this), dictionary);
                    /// <summary>
                    /// Adds positional arguments in array order, each by its runtime type.
                    /// Non-string scalars become unnamed values, strings become containers named by
                    /// their text, and arrays become unnamed typed containers.
                    /// </summary>
                    public override Public.Fluent.Nodes.Final Argument(object[] array)
                        => _SetArgument(new Final(this), array);
                    /// <summary>
                    /// Builds with the builder that Call selected, CreateCall, which includes any
                    /// Path and the Arguments branch.
                    /// </summary>
                    public override Cyleno.DM.Requester.Message.Message Create()
                        => _Create();
                    public override Cyleno.DM.Requester.Message.Message Create(out Cyleno.DM.Requester.Message.Message message)
                        => _Create(out message);
                }

                /// <summary>
                /// Node after Select or after Result on a references or associators query. It can
                /// add a where clause as literal text or as a parameter, or build the request.
                /// </summary>
                public class Query : Public.Fluent.Nodes.Query
                {
                    public Query(Public.Fluent.Nodes.Node node) : base(node) { }
                    /// <summary>
                    /// Returns a Where node without touching the core. Only the Parameter call that
                    /// follows records anything.
                    /// </summary>
                    public override Public.Fluent.Nodes.Where Where()
                        => _SetWhere(new Where(this));
                    /// <summary>
                    /// Stores the text through Core.SetWhere, where null or empty clears it. After
                    /// this only Create can follow.
                    /// </summary>
                    public override Public.Fluent.Nodes.Final Where(System.String expression)
                        => _SetWhere(new Final(this), expression);
                    /// <summary>
                    /// Uses whichever query builder was chosen earlier: select, references or
                    /// associators.
                    /// </summary>
                    public override Cyleno.DM.Requester.Message.Message Create()
                        => _Create();
                    public override Cyleno.DM.Requester.Message.Message Create(out Cyleno.DM.Requester.Message.Message message)
                        => _Create(out message);
                }
                /// <summary>
                /// Node after References on a path or instance. It has no Create, so the chain must
                /// name a result class or give a where clause first.
                /// </summary>
                public class References : Public.Fluent.Nodes.References
                {
                    public References(Public.Fluent.Nodes.Node node) : base(node) { }
                    /// <summary>
                    /// Stores the result class name, which CreateQueryReferences writes inside the
                    /// References container. It then moves to Query, so a where clause may still
                    /// follow.
                    /// </summary>
                    public override Public.Fluent.Nodes.Query Result(System.String name)
                        => _SetResult(new Query(this), name);
                    /// <summary>
                    /// Literal where clause. It is written on the request root next to the
                    /// References container, not inside it.
                    /// </summary>
                    public override Public.Fluent.Nodes.Final Where(System.String expression)
                        => _SetWhere(new Final(this), expression);
                }
                /// <summary>
                /// Same shape as References, feeding CreateQueryAssociators instead.
                /// </summary>
                public class Associators : Public.Fluent.Nodes.Associators
                {
                    public Associators(Public.Fluent.Nodes.Node node) : base(node) { }
                    public override Public.Fluent.Nodes.Query Result(System.String name)
                        => _SetResult(new Query(this), name);
                    public override Public.Fluent.Nodes.Final Where(System.String expression)
                        => _SetWhere(new Final(this), expression);
                }
                /// <summary>
                /// Node reached through Query.Where(). Its Parameter overloads record a placeholder
                /// parameter instead of literal text.
                /// </summary>
                public class Where : Public.Fluent.Nodes.Where
                {
                    public Where(Public.Fluent.Nodes.Node node) : base(node) { }
                    /// <summary>
                    /// Records a parameter identified by number, with no name, and leaves an empty
                    /// where entry in the request; see Core.SetWhereParameter.
                    /// </summary>
                    public override Final Parameter(uint id)
                        => _SetWhereParameter(new Final(this), id);
                    /// <summary>
                    /// Same as the numbered form, but identified by name with a null id.
                    /// </summary>
                    public override Final Parameter(System.String name)
                        => _SetWhereParameter(new Final(this), name);
                }
                /// <summary>
                /// Terminal node: only Create remains.
                /// </summary>
                public class Final : Public.Fluent.Nodes.Final
                {
                    public Final(Public.Fluent.Nodes.Node node) : base(node) { }
                    public override Cyleno.DM.Requester.Message.Message Create()
                        => _Create();
                    public override Cyleno.DM.Requester.Message.Message Create(out Cyleno.DM.Requester.Message.Message request)
                        => _Create(out request);
                }
            }
        }
    }
}
