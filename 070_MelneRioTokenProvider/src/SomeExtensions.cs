/*
 * String, nullable and type helpers used for building log text and messages, plus GetMaxMessage,
 * which flattens an exception chain into one line. Each method is a standalone static extension
 * with no shared state.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text;

namespace MelneRio.TokenProvider;

internal static class SomeExtensions
{
    public static string? IfNotEmpty(this string? text, Func<string, string> func, string? emptyValue = null)
    {
        // For null or empty text the result is emptyValue when given, else the text itself. So
        // "".IfNotEmpty(f) returns "" and null.IfNotEmpty(f) returns null, and func runs only on
        // non-empty text.
        return string.IsNullOrEmpty(text) ? emptyValue ?? text : func.Invoke(text);
    }

    public static TRet IfNotNull<T, TRet>(this T? value, Func<T?, TRet> func, TRet nullValue = default(TRet))
        where T : struct
    {
        // func still receives the nullable value, but it is called only when a value is present.
        return !value.HasValue ? nullValue : func.Invoke(value);
    }

    public static bool EqualsInv(this string str1, string? str2, bool ignoreCase = true)
    {
        return string.Equals(str1, str2, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
    }

    /// <summary>
    /// Returns true if the string is not empty
    /// </summary>
    public static bool NotEmpty([NotNullWhen(true)] this string? str)
    {
        return !string.IsNullOrEmpty(str);
    }

    /// <summary>
    /// Returns true if the string is empty
    /// </summary>
    public static bool IsEmpty([NotNullWhen(false)] this string? str)
    {
        return string.IsNullOrEmpty(str);
    }

    public static string? EmptyToNull(this string? str, bool whiteSpaceToNull = false)
    {
        // With whiteSpaceToNull, "  " becomes null; without it only null and "" do.
        var ret = whiteSpaceToNull ? string.IsNullOrWhiteSpace(str) : string.IsNullOrEmpty(str);
        return ret ? null : str;
    }

    public static TimeSpan? ZeroToNull(this TimeSpan timeSpan)
    {
        return TimeSpan.Zero != timeSpan ? timeSpan : null;
    }

    public static string MultistringToString(this string[]? strLines)
    {
        return strLines != null ? string.Join(Environment.NewLine, strLines) : string.Empty;
    }

    public static string MultistringToString(this string? str)
    {
        return str ?? string.Empty;
    }

    public static string[] SplitToMultistring(this string? str)
    {
        // A null string gives a one-element array holding "", the inverse of MultistringToString
        // turning null into "".
        return str != null ? str.Split([Environment.NewLine], StringSplitOptions.None) : [string.Empty];
    }

    public static string GetFormattedName(this Type type)
    {
        if (!type.IsGenericType)
            return type.Name;

        // The name is rebuilt recursively: Dictionary`2 of string and List`1 of int gives
        // "Dictionary<String, List<Int32>>".
        Type[] genericTypeArguments = type.GetGenericArguments();

        int indexOfBacktick = type.Name.IndexOf("`", StringComparison.Ordinal);
        string typeName = indexOfBacktick >= 0 ? type.Name.Substring(0, indexOfBacktick) : type.Name;
        if (genericTypeArguments.Length > 0) typeName += "<" + string.Join(", ", genericTypeArguments.Select(GetFormattedName)) + ">";
        return typeName;
    }

    /// <summary>
    /// Replaces bad for filename chars with '_'
    /// </summary>
    public static string EscapeFileName(this string filename)
    {
        // Whitespace-only names return "" before the character replacement.
        if (string.IsNullOrWhiteSpace(filename))
            return string.Empty;

        char[] badchars = System.IO.Path.GetInvalidFileNameChars();
        return new string(filename
            .Select(c => badchars.Contains(c) ? '_' : c)
            .ToArray());
    }

    public static string? TrimStart(this string? str, string substring, bool ignoreCase = true)
    {
        if (str == null)
            return null;
        // Only one leading occurrence is removed: "abab" trimmed by "ab" gives "ab".
        if (str.StartsWith(substring, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal))
            return str.Substring(substring.Length);
        return str;
    }

    public static string GetMaxMessage(this Exception ex)
    {
        // An AggregateException is replaced by its first inner exception, so the wrapper's own
        // message is not shown.
        if (ex is AggregateException agEx)
            ex = agEx.InnerException ?? ex;

        var sb = new StringBuilder();

        // Messages are joined outermost first with "; ", stopping after 100 levels. For example, A
        // wrapping B gives "A; B".
        for (int i = 0; i < 100 && ex != null; ++i, ex = ex.InnerException)
        {
            if (sb.Length > 0)
                sb.Append("; ");

            sb.Append(ex.Message);
        }
        return sb.ToString();
    }
}
