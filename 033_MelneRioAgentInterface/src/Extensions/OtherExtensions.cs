/*
 * Adds two LINQ-style helpers. One finds a maximum and returns default on an empty sequence
 * instead of throwing. The other builds a dictionary in which a later duplicate key overwrites the
 * earlier entry instead of throwing.
 */
#nullable enable

namespace MelneRio.Agent.Interface.Extensions;

using System;
using System.Collections.Generic;

public static class OtherExtensions
{
    public static T? MaxOrDefault<T>(this IEnumerable<T> source, IComparer<T>? comparer = null)
    {
        if (source == null)
            throw new ArgumentNullException(nameof(source));

        if (comparer == null)
            comparer = Comparer<T>.Default;

        var hasAny = false;
        T? maxValue = default;

        foreach (var value in source)
        {
            // The first element seeds the maximum, so it is never compared against default: ints
            // {-3, -5} give -3, not 0.
            if (!hasAny)
            {
                maxValue = value;
                hasAny = true;
                continue;
            }

            // Only a strictly greater value replaces the current maximum, so among equal maxima
            // the first one seen is kept.
            if (comparer.Compare(value, maxValue) > 0)
                maxValue = value;
        }

        if (!hasAny)
            return default;

        return maxValue;
    }
    
    public static Dictionary<TKey, TSource> ToDictionarySafe<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        where TKey : notnull =>
        ToDictionarySafe<TSource, TKey>(source, keySelector, null);

    public static Dictionary<TKey, TSource> ToDictionarySafe<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, IEqualityComparer<TKey>? comparer) where TKey : notnull
    {
        if (keySelector == null)
            throw new ArgumentNullException(nameof(keySelector));
        
        // Capacity is preset only when the count is cheaply known. A null source gives 0 here,
        // skips the loop and yields an empty dictionary.
        var keyValuePairs = source is ICollection<TSource> collection ? collection.Count : 0;
        Dictionary<TKey, TSource> dictionary = new Dictionary<TKey, TSource>(keyValuePairs, comparer);

        if (source != null)
        {
            foreach (TSource ts in source)
            {
                TSource tsource = ts;
                TKey key = keySelector(tsource);
                // The last value wins: keys a, b, a keep the second a.
                dictionary[key] = tsource; // do not throw error on already existed in dictionary items
            }
        }

        return dictionary;
    }

}
