namespace MelneRio.Collector.EF.Full;

/// <summary>
/// Represents a relative entity of a collection
/// </summary>
/// <typeparam name="TCollection">A collection owner entity</typeparam>
public interface IRelativeEntity<TCollection>
{
    /// <summary>
    /// Entity identifier
    /// </summary>
    public int Id { get; }

    /// <summary>
    /// Global key of the entity
    /// </summary>
    public string Key { get; set; }

    /// <summary>
    /// Owning collection
    /// </summary>
    public TCollection Collection { get; set; }
}
