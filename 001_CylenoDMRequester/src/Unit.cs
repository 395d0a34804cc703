/*
 * Abstract node that exposes an id, a name, typed access to its value, and lookup of nodes keyed
 * by INode.Token, and that enumerates as a sequence of INode. In the debugger, the nested view
 * replaces the default display with an array of the enumerated nodes.
 */
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

using Cyleno.DM.Requester.Interaction;

namespace Cyleno.DM.Requester;

[DebuggerTypeProxy(typeof(Public.UnitDebugView))]
public abstract class Unit : INode, IEnumerable<INode>
{
    public abstract int Id { get; }

    public abstract string Name { get; }

    public abstract bool Contains(INode.Token id);
    public abstract int Count { get; }
    public abstract INode this[INode.Token id] { get; }

    public abstract object Get();


    public abstract T Get<T>();
    public abstract bool TryGet<T>([NotNullWhen(true)] out T value);

    public abstract bool TryGetName(out string name);

    public abstract bool Is<T>([NotNullWhen(true)] out INode<T> node);
    public abstract INode<T> As<T>();

    public abstract bool TryGetType([NotNullWhen(true)] out Type type);

    public abstract IEnumerator<INode> GetEnumerator();
    /// <summary>
    /// The non-generic enumerator forwards to the abstract generic one, so subclasses implement
    /// enumeration once.
    /// </summary>
    IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable<INode>)this).GetEnumerator();

    public static class Public
    {

        public class UnitDebugView(Unit unit)
        {
            private readonly Unit _Unit = unit;

            /// <summary>
            /// RootHidden shows the array's items directly under the unit, and the array is rebuilt
            /// by enumerating the unit each time the debugger evaluates it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
            public INode[] Nodes => [.. _Unit.AsEnumerable()];
        }
    }
}
