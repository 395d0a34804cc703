using System.Collections;

namespace MelneRio.Collector.Foundation.Facade.Items;

/// <summary>
/// A class of records: its identity and its members keyed by member name (ClassPool holds these).
/// </summary>
public class ClassItem : ItemPool<string, IMember>, IClass
{
    protected override string ItemToKey(IMember item) => item.Name;

    public Guid Id { get; init; } = Guid.NewGuid();
    public string Name { get; init; } = null!;
    public string Version { get; init; } = null!;
    public string Scope { get; init; } = null!;
    public bool isSingleton { get; init; }
    public IKeyFactory KeyFactory { get; init; } = null!;

    IEnumerator IClass.GetEnumerator() => GetEnumerator();
}

/// <summary>
/// One member of a class: a key or a value field of a record.
/// </summary>
public class ClassMemberItem : IMember
{
    public bool isKey { get; init; }
    public string Name { get; init; } = null!;
    public EMemberType Type { get; init; }
    public bool IsArray { get; init; }
    public EMeta Meta { get; init; } = EMeta.None;
    public ESource Source { get; init; } = ESource.Direct;
    public string Param { get; init; } = null!;
}
