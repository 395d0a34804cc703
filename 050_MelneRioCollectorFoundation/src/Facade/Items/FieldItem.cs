using System.Collections;

namespace MelneRio.Collector.Foundation.Facade.Items;

/// <summary>
/// A named value of a record or key.
/// </summary>
public class FieldItem : IField
{
    public string Name { get; init; } = null!;

    public object? Value { get; init; }

    public virtual object Serialize(ESerializationMethod method)
        => throw new NotSupportedException();

    public virtual ESerializationMethod Deserialize(object data)
        => throw new NotSupportedException();
}

/// <summary>
/// A field whose value is an array (a member declared IsArray).
/// </summary>
public class ArrayFieldItem : FieldItem, IArrayField
{
}

/// <summary>
/// The key of a record: the key fields of its class.
/// </summary>
public class KeyItem : IKey
{
    public Guid Class { get; init; }

    public ICollection<IField> Fields { get; set; } = new List<IField>();

    public IEnumerator GetEnumerator() => Fields.GetEnumerator();
}
