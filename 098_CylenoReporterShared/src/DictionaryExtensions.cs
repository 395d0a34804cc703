using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared;

public static partial class DictionaryExtensions
{
    public static TValue? TryGetValue<TValue>(this IDictionary<string, TValue> dict, string key)
    {
        // A null dictionary or a missing key gives default, so a stored default value looks the
        // same as an absent key.
        return dict != null && dict.TryGetValue(key, out var value) ? value : default;
    }

    public static string? TryGetString<TSrcValue>(this IDictionary<string, TSrcValue?> dict, string key)
    {
        // Only values that already are strings come back; any other value type yields null instead
        // of being converted.
        return dict != null && dict.TryGetValue(key, out var val) && val != null && val is string valStr
            ? valStr
            : default;
    }

    public static TEnum? TryGetEnum<TEnum>(this IDictionary<string, string> dict, string key)
        where TEnum : struct
    {
        // Spells out the value type so the two-type-parameter overload is chosen; the object
        // overload below does the same.
        return dict.TryGetEnum<string, TEnum>(key);
    }

    public static TEnum? TryGetEnum<TEnum>(this IDictionary<string, object> dict, string key)
        where TEnum : struct
    {
        return dict.TryGetEnum<object, TEnum>(key);
    }

    public static Dictionary<string, TValue> SetIfNotNull<TValue>(
        this Dictionary<string, TValue> dict,
        string key, TValue? value)
    {
        // A null value leaves any existing entry untouched rather than removing it; the same
        // dictionary is returned for chaining.
        if (value != null)
        {
            dict[key] = value;
        }

        return dict;
    }

    public static Dictionary<string, string> SetIfNotEmpty(
        this Dictionary<string, string> dict,
        string key, string? value)
    {
        // Empty strings are skipped as well as null.
        if (!string.IsNullOrEmpty(value))
        {
            dict[key] = value;
        }

        return dict;
    }

    /// <summary>
    ///     Creates a <see cref="T:System.Collections.Generic.Dictionary`2" /> from an
    ///     <see cref="T:System.Collections.Generic.IEnumerable`1" /> according to a specified key
    ///     selector function.
    ///     If key is duplicated - the last element will be taken as value.
    /// </summary>
    /// <param name="source">The <see cref="T:System.Collections.Generic.IEnumerable`1" /> to create a <see cref="T:System.Collections.Generic.Dictionary`2" /> from.</param>
    /// <param name="keySelector">A function to extract a key from each element.</param>
    /// <typeparam name="TSource">The type of the elements of <paramref name="source" />.</typeparam>
    /// <typeparam name="TKey">The type of the key of each element.</typeparam>
    /// <returns>A <see cref="T:System.Collections.Generic.Dictionary`2" /> that contains the elements from the input sequence.</returns>
    public static Dictionary<TKey, TSource> ToDictionarySafe<TSource, TKey>(
        this IEnumerable<TSource> source,
        Func<TSource, TKey> keySelector)
    {
        // A default comparer argument means the key type's default equality is used.
        return source.ToDictionarySafe(keySelector, default);
    }

    /// <summary>
    ///     Creates a <see cref="T:System.Collections.Generic.Dictionary`2" /> from an
    ///     <see cref="T:System.Collections.Generic.IEnumerable`1" /> according to a specified key
    ///     selector function and a comparer.
    ///     If key is duplicated - the last element will be taken as value.
    /// </summary>
    /// <param name="source">The <see cref="T:System.Collections.Generic.IEnumerable`1" /> to create a <see cref="T:System.Collections.Generic.Dictionary`2" /> from.</param>
    /// <param name="keySelector">A function to extract a key from each element.</param>
    /// <param name="comparer">An <see cref="T:System.Collections.Generic.IEqualityComparer`1" /> to compare keys.</param>
    /// <typeparam name="TSource">The type of the elements of <paramref name="source" />.</typeparam>
    /// <typeparam name="TKey">The type of the key of each element.</typeparam>
    /// <returns>A <see cref="T:System.Collections.Generic.Dictionary`2" /> that contains the elements from the input sequence.</returns>
    public static Dictionary<TKey, TSource> ToDictionarySafe<TSource, TKey>(
        this IEnumerable<TSource> source,
        Func<TSource, TKey> keySelector,
        IEqualityComparer<TKey>? comparer)
    {
        // Pre-sizes only when the count is known without enumerating; e.g. a 10-item list gets
        // capacity 10 even if duplicates leave 3 entries.
        var collection = source as ICollection<TSource>;
        var initialCapacity = 0;
        if (collection != null)
            initialCapacity = collection.Count;
        // Created before the null check, so a null source yields an empty dictionary instead of
        // throwing.
        var dictionary = new Dictionary<TKey, TSource>(initialCapacity, comparer);
        if (source != null)
        {
            // Indexer assignment overwrites, so a repeated key keeps the last element rather than
            // throwing; a null key still throws.
            foreach (var source1 in source)
                dictionary[keySelector(source1)] = source1;
        }
        return dictionary;
    }
}
