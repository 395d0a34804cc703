using System.Collections.Generic;

namespace MelneRio.Collector.EF.Full;

/// <summary>
/// Represents a relative event type on sanity
/// </summary>
public enum ERelativeEvent
{
    /// <summary>
    /// Undefined is -1, so default(ERelativeEvent) is Added, not Undefined.
    /// </summary>
    Undefined = -1,
    Added = 0,
    Updated = 1,
    Removed = 2
}

/// <summary>
/// Represents a delegate to get the relative entities of a collection
/// </summary>
/// <typeparam name="TRelativeEntity">Relative entity type</typeparam>
/// <param name="ctx">Database context</param>
/// <param name="collectionId">Identifier of the collection entity</param>
/// <returns>Relative entities of the collection</returns>
public delegate List<TRelativeEntity> GetRelativeEntitiesDelegate<TRelativeEntity>(Context ctx, int collectionId);

public delegate int AddRelativeEntityDelegate(Context ctx, int collectionId, string entityKey);

/// <summary>
/// Deletes by entity id, while adding goes by collection id and key.
/// </summary>
public delegate void DeleteRelativeEntityDelegate(Context ctx, int entityId);
