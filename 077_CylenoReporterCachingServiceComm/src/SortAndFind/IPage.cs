using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.Models.SortAndFind;

/// <summary>
///     Represents a subset of a collection of objects.
/// </summary>
/// <typeparam name="T">Objects type.</typeparam>
public interface IPage<out T>
{
    /// <summary>
    ///     The collection of objects that is a subset of the collection.
    /// </summary>
    IEnumerable<T> Items { get; }

    /// <summary>
    ///     Total number of items in the collection.
    /// </summary>
    int TotalCount { get; }
}
