namespace Cyleno.Reporter.SortAndFind.Abstractions.Enums
{
    /// <summary>
    /// Operation of a filter node: And to OrElse combine the items of an aggregate, the rest
    /// compare a predicate's property. The names after a member with "=" are other names for it.
    /// </summary>
    public enum Operation
    {
        None = 0,
        NotAvailable = None,
        And,
        Or,
        Xor,
        Not,
        AndAlso,
        OrElse,
        Equals,
        Equal = Equals,
        Eq = Equals,
        EQ = Equals,
        NotEquals,
        NotEqual = NotEquals,
        LessThen,
        LessThan = LessThen,
        LessThenOrEqual,
        LessThanOrEqual = LessThenOrEqual,
        LessThanOrEquals = LessThenOrEqual,
        GreaterThen,
        GreaterThan = GreaterThen,
        GreaterThenOrEqual,
        GreaterThanOrEqual = GreaterThenOrEqual,
        GreaterThanOrEquals = GreaterThenOrEqual,
        In,
        Like,
        Begins,
        Ends,
        Contains,
        Subset,
        Superset,
        IsNull,
        IsNotNull,
        IsEmpty,
        IsNotEmpty,
        IsNullOrEmpty,
        IsNotNullOrEmpty
    }
}
