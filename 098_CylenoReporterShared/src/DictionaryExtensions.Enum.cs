using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared;

public static partial class DictionaryExtensions
{
    /// <summary>
    /// Rest of the TryGetEnum overloads: a value that already is TEnum is returned as it is; any
    /// other value is parsed from its text, ignoring case, like IIdentity.TryGetEnum. A null
    /// dictionary, a missing key or a value that does not parse gives null.
    /// </summary>
    public static TEnum? TryGetEnum<TValue, TEnum>(this IDictionary<string, TValue> dict, string key)
        where TEnum : struct
    {
        if (dict == null || !dict.TryGetValue(key, out var value) || value == null)
        {
            return null;
        }

        if (value is TEnum enumValue)
        {
            return enumValue;
        }

        return Enum.TryParse<TEnum>(value.ToString(), ignoreCase: true, out var parsed) ? parsed : null;
    }
}
