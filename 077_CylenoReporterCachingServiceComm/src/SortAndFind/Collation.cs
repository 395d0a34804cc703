namespace Cyleno.Reporter.CachingService.Common.Models.SortAndFind;

/// <summary>
/// Lexicographic comparisons happen in application memory, so they cannot be pushed into the
/// database query.
/// </summary>
public enum Collation
{
    /// <summary>
    ///     String comparison is executed in database using ordinal string sort order.
    /// </summary>
    Ordinal,

    /// <summary>
    ///     String comparison is executed in database using string sort order that ignores case.
    /// </summary>
    IgnoreCase,

    /// <summary>
    ///     String comparison is executed in memory of application server.
    /// </summary>
    Lexicographic
}
