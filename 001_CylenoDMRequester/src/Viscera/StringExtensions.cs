/*
 * Ordinal string helpers, one that ignores case and one that is case-sensitive.
 */
namespace Cyleno.DM.Requester.Viscera;

internal static class StringExtensions
{
    /// <summary>
    /// Ignores case, so "ID" equals "id", and two nulls count as equal.
    /// </summary>
    public static bool EqualsOrdinal(this string lhs, string rhs)
    {
        return string.Equals(lhs, rhs, StringComparison.OrdinalIgnoreCase);
    }
    /// <summary>
    /// Case-sensitive, so "Abc" does not start with "a".
    /// </summary>
    public static bool StartsWithOrdinal(this string lhs, string rhs)
    {
        return lhs.StartsWith(rhs, StringComparison.Ordinal);
    }
}
