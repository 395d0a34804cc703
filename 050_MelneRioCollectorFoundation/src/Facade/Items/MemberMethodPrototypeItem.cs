using System.Collections;

namespace MelneRio.Collector.Foundation.Facade.Items;

/// <summary>
/// The prototype of a method member: its name, flags and argument prototypes keyed by argument name.
/// </summary>
public abstract class MemberMethodPrototypeItem :
    ItemPool<string, IMethodArgumentPrototype>,
    IMemberMethodPrototype
{
    protected override string ItemToKey(IMethodArgumentPrototype item)
        => item.Name;

    public string Name { get; protected set; } = null!;

    public bool IsStatic { get; init; }

    public bool IsCollectable { get; init; }

    IEnumerator IMemberMethodPrototype.GetEnumerator()
        => GetEnumerator();
}
