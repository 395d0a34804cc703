/*
 * Provides string helpers for ordinal comparison, length capping and a hash that, unlike
 * string.GetHashCode, stays the same across processes.
 */
using System;

namespace MelneRio.Collector.Vbm.Util;

internal static class StringExtensions
{
    public static bool EqualsOrdinal(
        this string str1,
        string? str2,
        bool caseSensitive = false)
    {
        // Comparison is case-insensitive by default, and two nulls compare equal.
        return string.Equals(str1, str2, caseSensitive 
            ? StringComparison.Ordinal
            : StringComparison.OrdinalIgnoreCase);
    }
        
    public static string? Truncate(this string value, int maxLength)
    {
        if (string.IsNullOrEmpty(value))
        {
            return value;
        }

        if (value.Length > maxLength)
        {
            // For example, "abcdef" with maxLength 3 gives "abc".
            return value[..maxLength];
        }

        return value;
    }

    public static int GetStableHashCode(this string value)
    {
        if (value == null)
        {
            return 0;
        }

        unchecked
        {
            var hash1 = 5381;
            var hash2 = hash1;

            // Even-index characters feed hash1 and odd-index ones feed hash2, each as hash * 33 ^
            // char. A NUL character ends the input, so "ab\0c" hashes like "ab". For "a", hash2
            // stays 5381.
            for (var i = 0; i < value.Length && value[i] != 0; i += 2)
            {
                hash1 = ((hash1 << 5) + hash1) ^ value[i];

                if (i == value.Length - 1 || value[i + 1] == 0)
                {
                    break;
                }

                hash2 = ((hash2 << 5) + hash2) ^ value[i + 1];
            }

            return hash1 + (hash2 * 1566083941);
        }
    }
}
