using System.Runtime.CompilerServices;

namespace Cyleno.Reporter.CachingService.Common;

internal static class AsyncEnumerableExtensions
{
    /// <summary>
    /// Groups a stream into pages of pageSize items; the last page holds the rest and an empty stream
    /// gives no page.
    /// </summary>
    public static async IAsyncEnumerable<IReadOnlyCollection<T>> SplitToPages<T>(this IAsyncEnumerable<T> source, int pageSize,
        [EnumeratorCancellation] CancellationToken cancellationToken)
    {
        var page = new List<T>(pageSize);
        await foreach (var item in source.WithCancellation(cancellationToken))
        {
            page.Add(item);
            if (page.Count >= pageSize)
            {
                yield return page;
                page = new List<T>(pageSize);
            }
        }

        if (page.Count > 0)
        {
            yield return page;
        }
    }
}
