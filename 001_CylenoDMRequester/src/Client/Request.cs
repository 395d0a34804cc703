/*
 * Builds a request tree by appending labelled containers and values under a root node, whose
 * target and message children are fixed when the object is constructed. Callers first store
 * address, port and token in fields, then call SetSection or the management setters, which copy
 * them into target containers. Query, call and instance setters then write the message part. A
 * stack of path containers (_Path) holds the node that key and reference calls write into, so push
 * and pop calls must be balanced across the calls. All read members of the base class forward to
 * the root node.
 */
using System;

using System.Diagnostics.CodeAnalysis;

using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Channels;
using LP = Cyleno.DM.Requester.Request.Public;
using LF = Cyleno.DM.Requester.Request.label.Request;
using RI = Cyleno.DM.Requester.Interaction.INode;
using RM = Cyleno.DM.Requester.Interaction.Specific.Management;

namespace Cyleno.DM.Requester.Client
{
    /// <summary>
    /// Only adds building methods to the base request; reads on the result go straight to the
    /// wrapped root node.
    /// </summary>
    internal class Request : Cyleno.DM.Requester.Request
    {
        /// <summary>
        /// Root of the tree; the constructor casts it and the two lookups below to containers, so a
        /// node of another type fails at construction.
        /// </summary>
        readonly RI.Container _Request;
        readonly RI.Container _Target;
        readonly RI.Container _Message;

        /// <summary>
        /// Created lazily by the first credential or namespace call, and reused by later calls.
        /// </summary>
        Cyleno.DM.Requester.Interaction.INode.Container _Management;
        /// <summary>
        /// Created lazily by the first SetSection call, and reused by later calls.
        /// </summary>
        Cyleno.DM.Requester.Interaction.INode.Container _gRPC;

        string _Address = string.Empty;
        /// <summary>
        /// int.MinValue marks the port as unset; SetSection writes a port only when it is zero or
        /// more.
        /// </summary>
        int _Port = int.MinValue;
        string _Token = string.Empty;

        string _Class = string.Empty;

        /// <summary>
        /// Top of this stack is where SetKey and OpenReference write; SetPath pushes a fresh
        /// branch, and SetInstance, SetAssociators and SetCall pop it into the message.
        /// </summary>
        System.Collections.Generic.Stack<RI> _Path = new();

        /// <summary>
        /// Set by SetPath(string); when present, it replaces the class-plus-path layout in
        /// SetReferences, SetAssociators and SetInstance.
        /// </summary>
        Func<RI.Container, string, string, RI.Container>? _AppendPath;

        internal Request(Cyleno.DM.Requester.Request.Public.Parameters parameters, RI root) : base(parameters)
        {
            _Request = (RI.Container)root;
            _Target = (RI.Container)root[LF.Target._Name];
            _Message = (RI.Container)root[LF.Message._Name];
        }

        /// <summary>
        /// Only stores the address; it reaches the tree when SetSection, SetCredentials or
        /// SetManagementNamespace runs next.
        /// </summary>
        internal void SetAddress(string address){
            _Address = address;
        }

        /// <summary>
        /// Reads the address, port and token fields at call time, so SetAddress, SetPort and
        /// SetToken must come first. For example, SetPort(0) then SetSection("s") writes section
        /// and port 0, but SetSection("s") alone skips the port because it is still int.MinValue.
        /// </summary>
        internal void SetSection(string name){
             if (_gRPC is null)
                _gRPC = _Target.AppendContainer(LF.Target.gRPC._Name);

            // Unlike the management setters, this leaves _Address in place, so a later call can
            // write it again.
            if (false == string.IsNullOrWhiteSpace(_Address))
                _gRPC.AppendValue(LF.Target.gRPC.Address, _Address);

            _gRPC.AppendValue(LF.Target.gRPC.Section, name);

            if (0 <= _Port)
                _gRPC.AppendValue(LF.Target.gRPC.Port, _Port);

            if (false == string.IsNullOrEmpty(_Token))
                _gRPC.AppendValue(LF.Target.gRPC.Token, _Token);
        }

        internal void SetPort(int port){
            _Port = port;
        }

        internal void SetToken(string token){
            _Token = token;
        }

        /// <summary>
        /// Writes the pending address, user and password under the management container.
        /// </summary>
        internal void SetCredentials(string user, string password){
            string _User() => LF.Target.Management.User;
            string _Password() => LF.Target.Management.Password;

            if (_Management is null)
                _Management = _Target.AppendContainer(LF.Target.Management._Name);

            // The address is moved into the management container and cleared, so a later
            // SetSection or second management call no longer writes it.
            if (false == string.IsNullOrWhiteSpace(_Address)) {
                _Management.AppendValue(LF.Target.Management.Address, _Address);
                _Address = string.Empty;
            } else
                _Address = string.Empty;

            _Management.AppendValue(_User(), user);
            _Management.AppendValue(_Password(), password);
        }

        /// <summary>
        /// Same address handling as SetCredentials, then writes the namespace value.
        /// </summary>
        internal void SetManagementNamespace(string name){
            string _Namespace() => LF.Target.Management.Namespace;

            if (_Management is null)
                _Management = _Target.AppendContainer(LF.Target.Management._Name);

            if (false == string.IsNullOrWhiteSpace(_Address)) {
                _Management.AppendValue(LF.Target.Management.Address, _Address);
                _Address = string.Empty;
            } else
                _Address = string.Empty;

            _Management.AppendValue(_Namespace(), name);
        }

        internal void SetClass(string name){
            _Class = name;
        }

        /// <summary>
        /// Starts an empty branch on the path stack; following SetKey and OpenReference calls fill
        /// it until a consumer pops it.
        /// </summary>
        internal void SetPath() {
            _Path.Push(RI.CreateBranch());
        }

        /// <summary>
        /// These static helpers expose label names to other code; StaticName and MethodName return
        /// the same call-name label as CallName.
        /// </summary>
        static internal string GrpcAddress() { string _Addres() => LF.Target.gRPC.Address; ;return _Addres();}
        static internal string GrpcSection() { string _Section() => LF.Target.gRPC.Section; ;return _Section();}
        static internal string GrpcPort() { string _Port() => LF.Target.gRPC.Port; ;return _Port();}
        static internal string GrpcToken() { string _Token() => LF.Target.gRPC.Token; ;return _Token();}
        static internal string CallName() { string _Name() => LF.Message.Call.Name; ;return _Name();}
        static internal string StaticName() { string _Method() => LF.Message.Call.Name; ;return _Method();}
        static internal string MethodName() { string _Method() => LF.Message.Call.Name; ;return _Method();}
        /// <summary>
        /// Only stores a closure; the path string is parsed when a query or instance setter invokes
        /// it, so a malformed path raises ArgumentException at that later call, not here.
        /// </summary>
        internal void SetPath(string path) {
            _AppendPath = (RI.Container node, string _class, string _path) => {
                // On success the root part is written under the class label; when the path has a
                // branch, its key pairs are folded into a new branch named by the path label and
                // pushed for a later pop.
                if (RM.StringExtenstion.TryParseManagementPath(path, out var root, out var branch, out var pairs)) {
                    node.AppendValue(_class, root);
                    if (branch) {
                        _Path.Push(pairs.Aggregate<KeyValuePair<string, string>, RI.Container, RI.Container>(RI.CreateBranch(_path),
                            (by, pair) => {
                                by.AppendValue(pair.Key, pair.Value);
                                return by;
                            },
                            (@do) => @do
                        ));
                    }
                    return node;
                } else throw new System.ArgumentException(nameof(path));
            };
        }

        /// <summary>
        /// Writes the query select container with the stored class name, so SetClass must run
        /// first.
        /// </summary>
        internal void SetSelect() {
            string _Query() => LF.Message.Query._Name;
            string _Select() => LF.Message.Query.Select._Name;
            string _SelectClass() => LF.Message.Query.Select.Class;
            _Message.AppendContainer(_Query()).AppendContainer(_Select()).AppendValue(_SelectClass(), _Class);
        }

        /// <summary>
        /// Like SetSelect(), then adds the given property names as a nested list container.
        /// </summary>
        internal void SetSelect(params string[] select) {
            string _Query() => LF.Message.Query._Name;
            string _Select() => LF.Message.Query.Select._Name;
            string _SelectClass() => LF.Message.Query.Select.Class;
            string _List() => LF.Message.Query.Select.List;
            var container = _Message.AppendContainer(_Query()).AppendContainer(_Select());
            container.AppendValue(_SelectClass(), _Class);
            container.AppendContainer(_List()).AppendContainer(select);
        }

        /// <summary>
        /// Without a stored path, the references path container is pushed so later SetKey calls
        /// fill it directly.
        /// </summary>
        public void SetReferences() {
            string _Query() => LF.Message.Query._Name;
            string _References() => LF.Message.Query.References._Name;
            string _ReferencesClass() => LF.Message.Query.References.Class;
            string _ReferencesPath() => LF.Message.Query.References.Path;
            if (_AppendPath is not null)
                _AppendPath(_Message.AppendContainer(_References()), _ReferencesClass(), _ReferencesPath());
            else {
            var container = _Message.AppendContainer(_Query()).AppendContainer(_References());
            container.AppendValue(_ReferencesClass(), _Class);
            _Path.Push(container.AppendContainer(_ReferencesPath()));
            }
        }

        /// <summary>
        /// Without a stored path, pops the current branch and attaches it as the associators path,
        /// so a SetPath() and its keys must come first.
        /// </summary>
        public void SetAssociators() {
            string _Query() => LF.Message.Query._Name;
            string _Associators() => LF.Message.Query.Associators._Name;
            string _AssociatorsClass() => LF.Message.Query.Associators.Class;
            string _AssociatorsPath() => LF.Message.Query.Associators.Path;
            if (_AppendPath is not null)
                _AppendPath(_Message.AppendContainer(_Associators()), _AssociatorsClass(), _AssociatorsPath());
            else {
            var container = _Message.AppendContainer(_Query()).AppendContainer(_Associators());
            container.AppendValue(_AssociatorsClass(), _Class);
            container.Append(_AssociatorsPath(), _Path.Pop() as RI.Container);
            }
        }

        /// <summary>
        /// Writes the result name into the associators container when the query holds one,
        /// otherwise into references.
        /// </summary>
        public void SetResult(string name) {
            string _Query() => LF.Message.Query._Name;
            string _Associators() => LF.Message.Query.Associators._Name;
            string _AssociatorsResult() => LF.Message.Query.Associators.Result;
            string _References() => LF.Message.Query.References._Name;
            string _ReferencesResult() => LF.Message.Query.References.Result;
            var target = _Message[_Query()];
            if (target.Contains(_Associators()))
                (target[_Associators()] as RI.Container).AppendValue(_AssociatorsResult(), name);
            else
                (target[_References()] as RI.Container).AppendValue(_ReferencesResult(), name);
        }

        /// <summary>
        /// Expects a query container already present under the message.
        /// </summary>
        internal void SetWhere(string expression) {
            string _Query() => LF.Message.Query._Name;
            string _Where() => LF.Message.Query.Where;
            (_Message[_Query()] as RI.Container).AppendValue(_Where(), expression);
        }

        /// <summary>
        /// Relies on the closure from SetPath(string); the popped branch is attached to the call
        /// node, then the name and an empty arguments container are added.
        /// </summary>
        internal void SetCall(string name) {
            string _Call() => LF.Message.Call._Name;
            string _CallClass() => LF.Message.Call.Class;
            string _CallPath() => LF.Message.Call.Path;
            string _Arguments() => LF.Message.Call.Arguments;
            var node = _AppendPath(_Message.AppendContainer(_Call()), _CallClass(), _CallPath());
            node.Append(_Path.Pop() as RI.Container);
            node.AppendValue(CallName(), name);
            node.AppendContainer(_Arguments());
        }

        /// <summary>
        /// Static call: class and name only, with no instance path.
        /// </summary>
        internal void SetStatic(string name) {
            string _Call() => LF.Message.Call._Name;
            string _CallClass() => LF.Message.Call.Class;
            string _Arguments() => LF.Message.Call.Arguments;
            var container = _Message.AppendContainer(_Call());
            container.AppendValue(_CallClass(), _Class);
            container.AppendValue(StaticName(), name);
            container.AppendContainer(_Arguments());
        }

        /// <summary>
        /// Pushes the call path container so following SetKey calls identify the target instance,
        /// then adds an empty arguments container for SetArgument.
        /// </summary>
        internal void SetMethod(string name) {
            string _Call() => LF.Message.Call._Name;
            string _CallClass() => LF.Message.Call.Class;
            string _MethodPath() => LF.Message.Call.Path;
            string _Arguments() => LF.Message.Call.Arguments;
            var container = _Message.AppendContainer(_Call());
            container.AppendValue(_CallClass(), _Class);
            container.AppendValue(MethodName(), name);
            _Path.Push(container.AppendContainer(_MethodPath()));
            container.AppendContainer(_Arguments());
        }

        /// <summary>
        /// Needs a call container with arguments from SetCall, SetStatic or SetMethod; the string
        /// check selects the string overload of AppendValue rather than the generic one.
        /// </summary>
        internal void SetArgument<T>(string name, T value) {
            string _Call() => LF.Message.Call._Name;
            string _Arguments() => LF.Message.Call.Arguments;
            var args = _Message[_Call()][_Arguments()] as RI.Container;
            if (value is string _value)
                args.AppendValue(name, _value);
            else
                args.AppendValue(name, value) ;
        }

        /// <summary>
        /// A named array becomes a child container holding one unnamed value per element, in array
        /// order.
        /// </summary>
        internal void SetArgument<T>(string name, T[] array) {
            string _Call() => LF.Message.Call._Name;
            string _Arguments() => LF.Message.Call.Arguments;
            var container = (_Message[_Call()][_Arguments()] as RI.Container).AppendContainer(name);
            if (array is string[] strings)
                foreach (var value in strings)
                    container.AppendValue(value);
            else
                foreach (var value in array)
                    container.AppendValue(value);
        }

        /// <summary>
        /// Unnamed positional argument, appended to the arguments container.
        /// </summary>
        internal void SetArgument<T>(T value) {
            string _Call() => LF.Message.Call._Name;
            string _Arguments() => LF.Message.Call.Arguments;
            (_Message[_Call()][_Arguments()] as RI.Container).AppendValue(value);
        }

        /// <summary>
        /// Unnamed array argument, stored as an unnamed child container with one value per element.
        /// </summary>
        internal void SetArgument<T>(T[] array) {
            string _Call() => LF.Message.Call._Name;
            string _Arguments() => LF.Message.Call.Arguments;
            var container = (_Message[_Call()][_Arguments()] as RI.Container).AppendContainer();
            if (array is string[] strings)
                foreach (var value in strings)
                    container.AppendValue(value);
            else
                foreach (var value in array)
                    container.AppendValue(value);
        }

        /// <summary>
        /// Both branches pop the current path branch, so a SetPath() call or a branch pushed by the
        /// stored closure must precede this.
        /// </summary>
        internal void SetInstance() {
            string _Instance() => LF.Message.Instance._Name;
            string _InstanceClass() => LF.Message.Instance.Class;
            string _InstancePath() => LF.Message.Instance.Path;
            if (_AppendPath is not null)
                _AppendPath(_Message.AppendContainer(_Instance()), _InstanceClass(), _InstancePath()).Append(_Path.Pop() as RI.Container);
            else {
            var container = _Message.AppendContainer(_Instance());
            container.AppendValue(_InstanceClass(), _Class);
            container.Append(_InstancePath(), _Path.Pop() as RI.Container);
            }
        }

        internal void SetKey() {
        }

        /// <summary>
        /// Writes into whatever container is on top of the path stack without popping it.
        /// </summary>
        internal void SetKey<T>(string name, T value) {
            (_Path.Peek() as RI.Container).AppendValue(name, value);
        }

        /// <summary>
        /// Adds a named reference holding its class type, then pushes its path container so nested
        /// keys go inside it until CloseReference.
        /// </summary>
        internal void OpenReference(string name, string type) {
            string _ReferenceClass() => LF.Message.Reference.Class;
            string _ReferencePath() => LF.Message.Reference.Path;
            var reference = (_Path.Peek() as RI.Container).AppendContainer(name);
            reference.AppendValue(_ReferenceClass(), type);
            _Path.Push(reference.AppendContainer(_ReferencePath()));
        }

        /// <summary>
        /// Pops the path pushed by OpenReference, returning key writes to the enclosing container.
        /// </summary>
        internal void CloseReference() {
            _Path.Pop();
        }

        /// <summary>
        /// Returns the given request as is.
        /// </summary>
        internal Cyleno.DM.Requester.Request Check(Cyleno.DM.Requester.Request request) {
            return request;
        }

        /// <summary>
        /// These members forward to the root node, so reading this request reads the tree built
        /// above.
        /// </summary>
        public override int Id => _Request.Id;
        public override string Name => _Request.Name;
        public override bool Contains(RI.Token id) => _Request.Contains(id);
        public override int Count => _Request.Count;
        public override RI this[RI.Token id] => _Request[id];
        public override object Get() => _Request.Get();
        public override T Get<T>() => _Request.Get<T>();
        public override bool TryGet<T>([NotNullWhen(true)] out T value) => _Request.TryGet<T>(out value);
        public override bool TryGetName(out string name) => _Request.TryGetName(out name);
        public override bool Is<T>([NotNullWhen(true)] out Cyleno.DM.Requester.Interaction.INode<T> node) => _Request.Is(out node);
        public override Cyleno.DM.Requester.Interaction.INode<T> As<T>() => _Request.As<T>();
        /// <summary>
        /// Sets type to default and returns the result of a null check on a local that is assigned
        /// default.
        /// </summary>
        public override bool TryGetType([NotNullWhen(true)] out Type type) {
            System.Type type_ = default!;
            type = default!;
            return (type_ is not null);
        }
        /// <summary>
        /// Enumerates the root node's children.
        /// </summary>
        public override IEnumerator<RI> GetEnumerator() => _Request.GetEnumerator();
    }
}
