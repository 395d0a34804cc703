/*
 * Small LINQ helpers: iterating an enumerator from its start, dropping nulls, wrapping one value
 * as a sequence, and turning an empty list into null.
 */
using System.Collections.Generic;
using System.Linq;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Extensions;
public static class EnumerableExtensions
{
    public static IEnumerable<T> AsEnumerable<T>(this IEnumerator<T> enumerator)
    {
        // This is an iterator, so Reset runs on the first MoveNext rather than at the call, and
        // each new enumeration restarts from the beginning.
        enumerator.Reset();

        while (enumerator.MoveNext())
            yield return enumerator.Current;
    }

    public static IEnumerable<T> AsNotNull<T>(this IEnumerable<T> enumerable)
        => enumerable.Where(e => e is not null).Select(e => e);

    public static IEnumerable<T> AsNotNull<T>(this IEnumerable<T?> enumerable)
        where T : struct
        => enumerable.Where(e => e is not null).Select(e => e.Value);

    public static IEnumerable<T> Yield<T>(this T obj)
    {
        if (obj is null)
            yield break;

        yield return obj;
    }

    public static List<T> NullIfEmpty<T>(this List<T> list)
        => list.Any() ? list : null;
}
