/*
 * Extension helpers for string-keyed dictionaries: null-tolerant lookups, conditional sets, and
 * merging from another dictionary or a JSON object. The mutating helpers return the same
 * dictionary so calls can be chained.
 */
using System.Collections.Generic;
using System.Text.Json;

namespace MelneRio.TokenProvider;

internal static class DictionaryExtensions
{
    /// <summary>
    /// Returns default for a null dictionary or a missing key, so a stored default value cannot be
    /// told apart from a missing one.
    /// </summary>
    public static TValue? TryGetValue<TValue>(this IDictionary<string, TValue> dict, string key)
    {
        if (dict == null || !dict.TryGetValue(key, out var val)) return default;
        return val;
    }

    public static string? TryGetString<TSrcValue>(this IDictionary<string, TSrcValue> dict, string key)
    {
        // Only values that are actually strings are returned; a present value of any other type
        // yields null.
        if (dict == null || !dict.TryGetValue(key, out var val) || val == null) return default;
        switch (val)
        {
            case string str:
                return str;

            default:
                return null;
        }
    }

    /// <summary>
    /// A null value leaves an existing entry for the key untouched rather than removing it.
    /// </summary>
    public static Dictionary<string, TValue> SetIfNotNull<TValue>(this Dictionary<string, TValue> dict, string key, TValue? value)
    {
        if (value != null)
        {
            dict[key] = value;
        }
        return dict;
    }

    public static Dictionary<string, string> SetIfNotEmpty(this Dictionary<string, string> dict, string key, string? value)
    {
        if (!string.IsNullOrEmpty(value))
        {
            dict[key] = value;
        }
        return dict;
    }

    /// <summary>
    /// Keys from src overwrite matching keys in dict; a null or empty src returns dict unchanged.
    /// </summary>
    public static Dictionary<string, TValue> FillFromDict<TValue>(this Dictionary<string, TValue> dict, Dictionary<string, TValue>? src)
    {
        if (src == null || src.Count == 0)
        {
            return dict;
        }
        foreach (var kvp in src)
        {
            dict[kvp.Key] = kvp.Value;
        }
        return dict;
    }

    public static Dictionary<string, TValue> FillFromJson<TValue>(this Dictionary<string, TValue> dict, string json)
    {
        if (string.IsNullOrEmpty(json))
            return dict;

        // Malformed JSON throws from the deserializer; a JSON null or empty object leaves dict
        // unchanged. For example, {"a":1} merged into {a:0,b:2} gives {a:1,b:2}.
        var dictTemp = JsonSerializer.Deserialize<Dictionary<string, TValue>>(json);
        if (dictTemp == null || dictTemp.Count == 0)
            return dict;

        foreach (var kvp in dictTemp)
        {
            dict[kvp.Key] = kvp.Value;
        }
        return dict;
    }

    public static string ToJson<TValue>(this Dictionary<string, TValue>? dict)
    {
        // A null dictionary serializes as "{}" rather than "null".
        return JsonSerializer.Serialize(dict ?? new Dictionary<string, TValue>());
    }
}
