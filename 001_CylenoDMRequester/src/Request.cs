/*
 * Declares the abstract request: the root of a node tree that can be enumerated and queried as an
 * INode, together with the parameters whose values feed its bound nodes. Building starts from the
 * static Factory, and the debugger shows a request as the array of its child nodes.
 */
namespace Cyleno.DM.Requester {
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics;
    using System.Linq;
    using System;

    using Cyleno.DM.Requester.Interaction;
    using Cyleno.DM.Requester.Message;
    using Cyleno.DM.Requester.Option;
    using Cyleno.DM.Requester.Target;
    using Cyleno.DM.Requester.Client;
    using Cyleno.DM.Requester;

    using static Request.label;

    using _RequestParameters = Request.Public.Parameters;
    using _RequestTarget = Target.Target;

    [DebuggerTypeProxy(typeof(Request.RequestDebugView))]
    public abstract partial class Request: INode, IEnumerable<INode> {
        public abstract int Id { get; }
        public abstract string Name { get; }

        public abstract bool Contains(INode.Token id);
        public abstract int Count { get; }
        public abstract INode this[INode.Token id] { get; }

        public abstract object Get();
        public abstract T Get<T>();
        public abstract bool TryGet<T>([NotNullWhen(true)] out T? value);
        
        public abstract bool TryGetName(out string? name);

        public abstract bool Is<T>([NotNullWhen(true)] out INode<T>? node);
        public abstract INode<T> As<T>();
        public abstract bool TryGetType([NotNullWhen(true)] out Type? type);

        public abstract IEnumerator<INode> GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();

        /// <summary>
        /// Without given parameters a request gets its own empty store.
        /// </summary>
        protected Request() => this.Parameters = new Request.Protected.Parameters();

        protected Request(
            _RequestParameters parameters
        ) => this.Parameters = parameters;

        /// <summary>
        /// Assigned once in a constructor; the fluent builder passes its own store here.
        /// </summary>
        public _RequestParameters Parameters { get; }

        /// <summary>
        /// One factory instance serves every caller, and each chain it starts still gets its own
        /// builder core.
        /// </summary>
        public static Public.Factory Factory { get; } = new Private.Factory();

        private class RequestDebugView {
            private readonly Request _Request;

            public RequestDebugView(
                Request request
            ) => this._Request = request;

            /// <summary>
            /// RootHidden shows the child nodes directly instead of under a Nodes entry; the array
            /// is rebuilt on each evaluation.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
            public INode[] Nodes => this._Request.AsEnumerable().ToArray();
        }
    }
}
