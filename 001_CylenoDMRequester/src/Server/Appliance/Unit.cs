/*
 * Wraps a node tree as a unit, built either around a given node or around a new root, optionally
 * captioned, that holds one string, bool or ulong value, named or unnamed. Every node member
 * forwards to the root except TryGetType. A single factory instance is exposed through the public
 * abstract type.
 */
using System.Diagnostics.CodeAnalysis;
using Cyleno.DM.Requester.Interaction;

namespace Cyleno.DM.Requester.Server.Appliance;

class Unit : Cyleno.DM.Requester.Unit
{
    readonly INode _Root;

    /// <summary>
    /// A null name picks the unnamed AppendValue overload.
    /// </summary>
    static INode<T> Append<T>(INode.Container root, T value, string? name = null) => name is null ?
        root.AppendValue<T>(value) : root.AppendValue<T>(name, value);

    /// <summary>
    /// The cast throws if _Root is not a container; the value constructors use it only on roots
    /// from CreateRoot.
    /// </summary>
    INode.Container Root => (INode.Container)_Root;

    public static class Public
    {
        public abstract class Factory
        {
            protected Factory() { }
        }
    }
    
    static class Private
    {
        public class Factory : Unit.Public.Factory { }
    }
    
    /// <summary>
    /// Public.Factory has only a protected constructor, so the nested private subclass supplies the
    /// one instance.
    /// </summary>
    public static Public.Factory Factory { get; } = new Private.Factory();

    static INode.Container CreateRoot(string? caption = null) => caption is null ?
        INode.CreateRoot() : INode.CreateRoot(caption);

    public Unit(INode node) => _Root = node;
    
    public Unit(string value) : this(CreateRoot()) =>
        Append(Root, value);

    public Unit(string name, string value) : this(CreateRoot()) =>
        Append(Root, value, name);
    
    /// <summary>
    /// The chained constructor sets _Root before the body reads Root; for example Unit("Item",
    /// "flag", "on") gives a root captioned Item with one string node named flag holding on.
    /// </summary>
    public Unit(string caption, string name, string value) : this(CreateRoot(caption)) =>
        Append(Root, value, name);

    public Unit(bool value) : this(CreateRoot()) =>
        Append(Root, value);

    public Unit(string name, bool value) : this(CreateRoot()) =>
        Append(Root, value, name);
    
    public Unit(string caption, string name, bool value) : this(CreateRoot(caption)) =>
        Append(Root, value, name);

    public Unit(ulong value) : this(CreateRoot()) =>
        Append(Root, value);
    
    public Unit(string name, ulong value) : this(CreateRoot()) =>
        Append(Root, value, name);
    
    public Unit(string caption, string name, ulong value) : this(CreateRoot(caption)) =>
        Append(Root, value, name);

    public override int Id => _Root.Id;
    public override string Name => _Root.Name;

    public override bool Contains(INode.Token id) => _Root.Contains(id);
    public override int Count => _Root.Count;
    public override INode this[INode.Token id] => _Root[id];

    public override object? Get() => _Root.Get();
    public override T Get<T>() => _Root.Get<T>();
    public override bool TryGet<T>([NotNullWhen(true)] out T? value) where T : default =>
        _Root.TryGet(out value);

    public override bool TryGetName(out string? name) => _Root.TryGetName(out name);
    public override bool Is<T>([NotNullWhen(true)] out INode<T>? node) => _Root.Is(out node);
    public override INode<T> As<T>() => _Root.As<T>();
    /// <summary>
    /// Always returns false with a null type, whatever the root holds.
    /// </summary>
    public override bool TryGetType([NotNullWhen(true)] out Type? type) => (type = (Type)null) is not null;
    public override IEnumerator<INode> GetEnumerator() => _Root.GetEnumerator();
}
