namespace Cyleno.Framework.Linq;

internal static class EnumerableExtensions
{
    /// <summary>
    /// Runs the action on each item in order.
    /// </summary>
    public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
    {
        foreach (var item in source)
        {
            action(item);
        }
    }

    /// <summary>
    /// True for a null or empty sequence (a string included).
    /// </summary>
    public static bool IsNullOrEmpty<T>(this IEnumerable<T> source) => source == null || !source.Any();
}
