namespace Cyleno.Reporter.SortAndFind.Abstractions.Enums
{
    /// <summary>
    /// How strings are compared. Each other name stands for one of the three comparisons.
    /// </summary>
    public enum Collation
    {
        /// <summary>
        ///     String comparison is executed in database using ordinal string sort order.
        /// </summary>
        Ordinal = 0,
        Default = Ordinal,
        None = Ordinal,
        NotSpecific = Ordinal,
        Invariant = Ordinal,
        CultureInvariant = Ordinal,

        /// <summary>
        ///     String comparison is executed in database using string sort order that ignores case.
        /// </summary>
        IgnoreCase = 1,
        CaseInsensitive = IgnoreCase,
        Ci = IgnoreCase,
        Insensitive = IgnoreCase,
        NoCase = IgnoreCase,
        OrdinalIgnoreCase = IgnoreCase,
        InvariantCultureIgnoreCase = IgnoreCase,

        /// <summary>
        ///     String comparison is executed in memory of application server.
        /// </summary>
        Lexicographic = 2,
        Contextual = Lexicographic,
        CurrentCulture = Lexicographic
    }
}
