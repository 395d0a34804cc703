/*
 * Option is an abstract wrapper around one INode container root. Every member forwards to that
 * root, so an option is read, probed, replicated and enumerated exactly like its node tree.
 * Subclasses either build a fresh named root or adopt an existing node, and the static Factory is
 * the public way to obtain concrete options.
 */
namespace Cyleno.DM.Requester.Option;

using INode = global::Cyleno.DM.Requester.Interaction.INode;

[System.Diagnostics.DebuggerTypeProxy(typeof(Option.Public.OptionDebugView))]
public abstract partial class Option : INode, System.Collections.Generic.IEnumerable<INode>, System.Collections.IEnumerable
{
    private readonly INode.Container _Root;
    protected Option(string name) { _Root = INode.CreateRoot(name); }
    /// <summary>
    /// The cast throws InvalidCastException unless root is an INode.Container.
    /// </summary>
    protected internal Option(INode root) { _Root = (INode.Container)root; }
    public int    Id               => _Root.Id;
    public string Name             => _Root.Name; 
    public bool Contains(INode.Token id) => _Root.Contains(id);
    public int Count => _Root.Count;
    public  INode    this[INode.Token id]               => _Root[id];

    public object    Get()                            => _Root.Get();
	
    public T Get<T>() => _Root.Get<T>();
    public bool TryGet<T>([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out T value) => _Root.TryGet<T>(out value);
    public bool TryGetName(out string name) => _Root.TryGetName(out name);
    public bool Is<T>([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Interaction.INode<T> node) => _Root.Is<T>(out node);
    public Interaction.INode<T> As<T>() =>  _Root.As<T>();
    public INode Replicate() => _Root.Replicate();
    public System.Collections.Generic.IEnumerator<INode> GetEnumerator() => ((System.Collections.Generic.IEnumerable<INode>)_Root).GetEnumerator();
    /// <summary>
    /// Routes through the generic enumerator, so both interfaces yield the same sequence.
    /// </summary>
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => ((System.Collections.Generic.IEnumerable<INode>)this).GetEnumerator();
}
public abstract partial class Option
{
    /// <summary>
    /// One Private.Factory instance is created with the class and shared by all callers.
    /// </summary>
    public static Public.Factory Factory { get; } = new Private.Factory();
}
