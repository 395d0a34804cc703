namespace MelneRio.Collector.Flesh;

/// <summary>
/// A reference field value: the referenced record's class and key.
/// </summary>
public class Reference : IReference
{
    public Reference(Guid @class, IKey key)
    {
        Class = @class;
        Key = key;
    }

    public Guid Class { get; }

    public IKey Key { get; }
}
