using System.Collections.Generic;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.EF.Full;

/// <summary>
/// Represents a collection entity with relative entities
/// </summary>
public interface ICollectionWithRelativesEntity<TRelativeEntity>
{
    /// <summary>
    /// Collection entity
    /// </summary>
    public int Id { get; }

    /// <summary>
    /// Id and Collection are read-only, and only Relatives can be replaced.
    /// </summary>
    public CollectionEntity Collection { get; }

    public List<TRelativeEntity> Relatives { get; set; }

    /// <summary>
    /// Gets a delegate to request the relative entities of the collection entity
    /// </summary>
    /// <returns>Delegate, which accepts a collection identifier and returns a set of relative entities</returns>
    public GetRelativeEntitiesDelegate<TRelativeEntity> GetRelativeEntities();
    /// <summary>
    /// Each call returns a delegate that takes a Context, so callers supply their own context.
    /// </summary>
    public AddRelativeEntityDelegate AddRelativeEntity();
    public DeleteRelativeEntityDelegate DeleteRelativeEntity();
}
