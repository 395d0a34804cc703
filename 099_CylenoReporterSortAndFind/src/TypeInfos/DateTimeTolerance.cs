namespace Cyleno.Reporter.SortAndFind.TypeInfos;

/// <summary>
/// Unit of a DateTime tolerance, ranked from the widest (Year = 1) to the narrowest (Second = 6).
/// </summary>
public enum DateTimeTolerance
{
    /// <summary>
    /// None is the first member and therefore the default value.
    /// </summary>
    None,
    Year,
    Month,
    Day,
    Hour,
    Minute,
    Second
}
