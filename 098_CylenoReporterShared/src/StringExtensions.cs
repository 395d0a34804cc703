/*
 * Null-tolerant string helpers: ordinal comparison, emptiness checks that inform the compiler's
 * null analysis, joining and splitting lines with Environment.NewLine, tab indentation, readable
 * generic type names, and removal of a prefix. MultistringToString and SplitToMultistring are
 * inverses when the text uses the same newline sequence.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Cyleno.Reporter.Shared
{
    public static class StringExtensions
    {
        public static bool EqualsInv(this string? str1, string? str2, bool ignoreCase = true)
        {
            // Ordinal comparison, so culture never affects the result; two nulls are equal, while
            // null and "" are not.
            return string.Equals(str1, str2, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
        }

        public static bool NotEmpty([NotNullWhen(true)] this string? str)
        {
            return !string.IsNullOrEmpty(str);
        }

        public static bool IsEmpty([NotNullWhen(false)] this string? str)
        {
            return string.IsNullOrEmpty(str);
        }

        /// <summary>
        /// With whiteSpaceToNull false, "  " is returned unchanged; with true it becomes null.
        /// </summary>
        public static string? EmptyToNull(this string? str, bool whiteSpaceToNull = false)
        {
            return whiteSpaceToNull
                ? string.IsNullOrWhiteSpace(str) ? null : str
                : string.IsNullOrEmpty(str) ? null : str;
        }

        public static string MultistringToString(this string[]? strLines)
        {
            return strLines != null ? string.Join(Environment.NewLine, strLines) : string.Empty;
        }

        /// <summary>Returns empty string in case of empty string.</summary>
        public static string MultistringToString(this string? str)
        {
            return str ?? string.Empty;
        }

        /// <summary>Returns an array with one empty string in case of empty string.</summary>
        public static string[] SplitToMultistring(this string? str)
        {
            // string.Split always returns an array of at least one element
            return str != null ? str.Split(new[] { Environment.NewLine }, StringSplitOptions.None) : new[] { string.Empty };
        }

        /// <summary>
        /// A tab run is added after every "\n", so both "\n" and "\r\n" line ends work: "a\nb"
        /// becomes "\ta\n\tb", and "a\n" first becomes "\ta\n\t" before TrimEnd drops the trailing
        /// tabs. A negative tabs value makes the string constructor throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string Indend(this string? str, int tabs = 1)
        {
            var indentation = new string('\t', tabs);

            // Replace each newline at the beginning of a line with a tabbed newline
            return (indentation + (str ?? "").Replace("\n", "\n" + indentation)).TrimEnd('\t');
        }

        /// <summary>
        /// Recursive, so a Dictionary&lt;string, List&lt;int&gt;&gt; type, whose Name is
        /// "Dictionary`2", is shown as "Dictionary&lt;String, List&lt;Int32&gt;&gt;".
        /// </summary>
        public static string GetFormattedName(this Type type)
        {
            if (!type.IsGenericType)
            {
                return type.Name;
            }

            var arguments = type.GetGenericArguments();
            var genericArgumentsStart = type.Name.IndexOf("`", StringComparison.Ordinal);
            var baseName = genericArgumentsStart >= 0 ? type.Name.Substring(0, genericArgumentsStart) : type.Name;

            if (arguments.Length != 0)
            {
                baseName += "<" + string.Join(", ", arguments.Select(GetFormattedName)) + ">";
            }

            return baseName;
        }

        /// <summary>
        /// Removes the prefix at most once: ("ApiKey", "api") gives "Key". An empty remove matches
        /// and leaves str unchanged, and a null remove makes StartsWith throw.
        /// </summary>
        public static string? RemoveFromLeft(this string? str, string remove, bool ignoreCase = true)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }

            if (str.StartsWith(remove, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal))
            {
                str = str.Substring(remove.Length);
            }

            return str;
        }
    }
}
