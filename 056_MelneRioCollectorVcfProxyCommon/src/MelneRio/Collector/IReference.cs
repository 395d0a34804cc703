namespace MelneRio.Collector;

/// <summary>
/// A field value that points at a record of another class by that record's key.
/// </summary>
public interface IReference
{
    Guid Class { get; }

    IKey Key { get; }
}
