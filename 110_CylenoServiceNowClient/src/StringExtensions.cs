/*
 * Small helpers for strings that tolerate null, plus conversion between SecureString and plain
 * string.
 */
namespace Cyleno.ServiceNow.Client;

using System;
using System.Net;
using System.Security;

internal static class StringExtensions
{
    /// <summary>
    /// Null or empty text returns emptyValue without calling func; whitespace-only text is still
    /// passed to func.
    /// </summary>
    public static string IfNotEmpty(this string text, Func<string, string> func, string emptyValue = "")
    {
        if (string.IsNullOrEmpty(text))
        {
            return emptyValue;
        }

        return func(text);
    }

    /// <summary>
    /// The comparison follows the current thread culture, so results can differ between machines;
    /// ignoreCase defaults to true here and in EqualsOrdinal.
    /// </summary>
    public static bool EqualsInv(this string str1, string str2, bool ignoreCase = true)
    {
        return string.Equals(str1, str2, ignoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture);
    }

    public static bool EqualsOrdinal(this string str1, string str2, bool ignoreCase = true)
    {
        return string.Equals(str1, str2, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
    }

    public static bool NotEmpty(this string str)
    {
        return !string.IsNullOrEmpty(str);
    }

    public static bool IsEmpty(this string str)
    {
        return string.IsNullOrEmpty(str);
    }

    /// <summary>
    /// With whiteSpaceToNull, "  " becomes null; without it, only null and "" do.
    /// </summary>
    public static string? EmptyToNull(this string? str, bool whiteSpaceToNull = false)
    {
        return (whiteSpaceToNull ? string.IsNullOrWhiteSpace(str) : string.IsNullOrEmpty(str)) ? null : str;
    }
}

internal static class SecureStringExtensions
{
    public static string? GetString(this SecureString? secureString)
    {
        if (secureString == null)
        {
            return null;
        }

        // NetworkCredential returns the secure content as a regular managed string, so the
        // returned password is no longer protected in memory.
        var passwordNetworkCredential = new NetworkCredential(string.Empty, secureString);

        return passwordNetworkCredential.Password;
    }

    public static SecureString ToSecureString(this string text)
    {
        var secureString = new SecureString();

        foreach (char symbol in text)
        {
            secureString.AppendChar(symbol);
        }

        // After MakeReadOnly, any further AppendChar throws InvalidOperationException.
        secureString.MakeReadOnly();

        return secureString;
    }
}
