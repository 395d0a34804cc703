namespace Cyleno.Reporter.CachingService.Service;

internal static class CollectionExtensions
{
    /// <summary>
    /// True for a null collection or one without items.
    /// </summary>
    public static bool IsNullOrEmpty<T>(this IEnumerable<T>? source) => source is null || !source.Any();
}
