/*
 * String helpers: null-aware checks and comparisons, SecureString conversion both ways, readable
 * generic type names, and turning simple HTML into plain text with line breaks.
 */
using System.Net;
using System.Security;
using System.Text.RegularExpressions;

namespace MelneRio.ServiceNow.Client;

internal static class StringExtensions
{
    private static readonly Regex HtmlNewLineRegex = new(@"\r?\n", RegexOptions.Compiled);
    private static readonly Regex HtmlNlTagRegex = new(@"<(br/?|ol|ul|/li)>", RegexOptions.Compiled);
    private static readonly Regex HtmlTagRegex = new(@"<.*?>", RegexOptions.Compiled);

    /// <summary>
    /// The func is not called for null or empty text. The result is then emptyValue, "" by default.
    /// </summary>
    public static string? IfNotEmpty(this string? text, Func<string, string> func, string emptyValue = "")
    {
        if (string.IsNullOrEmpty(text))
            return emptyValue;
        else
            return func(text);
    }

    /// <summary>
    /// Returns value unchanged when check is true, and defValue otherwise. The value itself is
    /// never checked.
    /// </summary>
    public static string? IfTrue(this string? value, bool check, string defValue = "") => check ? value : defValue;

    public static bool EqualsInv(this string? str1, string? str2, bool ignoreCase = true) =>
        string.Equals(str1, str2, ignoreCase ? StringComparison.InvariantCultureIgnoreCase : StringComparison.InvariantCulture);

    public static bool ContainsInv(this string? str1, string? str2, bool ignoreCase = true) =>
        (str1 ?? "").IndexOf(str2 ?? "", ignoreCase ? StringComparison.InvariantCultureIgnoreCase : StringComparison.InvariantCulture) != -1;

    public static bool EqualsOrdinal(this string? str1, string? str2, bool ignoreCase = true) =>
        string.Equals(str1, str2, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);

    public static bool NotEmpty(this string? str) => !string.IsNullOrEmpty(str);
    public static bool IsEmpty(this string? str) => string.IsNullOrEmpty(str);
    /// <summary>
    /// By default only null and "" become null. With whiteSpaceToNull, "  " also becomes null.
    /// </summary>
    public static string? EmptyToNull(this string? str, bool whiteSpaceToNull = false) =>
        whiteSpaceToNull ? string.IsNullOrWhiteSpace(str) ? null : str : string.IsNullOrEmpty(str) ? null : str;

    /// <summary>
    /// NetworkCredential.Password copies the secure content into an ordinary managed string.
    /// </summary>
    public static string? GetString(this SecureString? secureString) =>
        secureString != null ? new NetworkCredential(string.Empty, secureString).Password : null;

    public static SecureString ToSecureString(this string text)
    {
        SecureString ss = new SecureString();
        foreach (char c in text)
        {
            ss.AppendChar(c);
        }
        // Sealed after filling, so later AppendChar calls fail.
        ss.MakeReadOnly();
        return ss;
    }

    /// <summary>
    /// Removes the `n arity suffix and adds the arguments recursively. Dictionary&lt;string,
    /// int&gt; gives "Dictionary&lt;String, Int32&gt;", and int? gives "Int32?".
    /// </summary>
    public static string GetFormattedName(this Type type)
    {
        if (!type.IsGenericType) return type.Name;

        Type[] typeParameters = type.GetGenericArguments();
        int i = type.Name.IndexOf("`", StringComparison.Ordinal);
        string result = i >= 0 ? type.Name.Substring(0, i) : type.Name;

        if (typeParameters.Length > 0)
        {
            if (result.EqualsOrdinal("Nullable"))
                result = string.Join(", ", typeParameters.Select(GetFormattedName)) + "?";
            else
                result += "<" + string.Join(", ", typeParameters.Select(GetFormattedName)) + ">";
        }
        return result;
    }

    /// <summary>
    /// The order of steps matters: source line breaks are dropped first, so only br, ol, ul and
    /// &lt;/li&gt; produce line breaks, and then the other tags are removed.
    /// "&lt;ul&gt;&lt;li&gt;a&lt;/li&gt;&lt;/ul&gt;" gives "\r\n- a\r\n". Tag matching is
    /// case-sensitive, so "&lt;BR&gt;" is only removed, without a line break.
    /// </summary>
    public static string? RemoveHtmlTags(this string? str)
    {
        if (str == null) return null;
        str = str.Replace("<li>", "- ");
        str = HtmlNewLineRegex.Replace(str, string.Empty);
        str = HtmlNlTagRegex.Replace(str, "\r\n");
        str = HtmlTagRegex.Replace(str, string.Empty);
        return str;
    }
}
