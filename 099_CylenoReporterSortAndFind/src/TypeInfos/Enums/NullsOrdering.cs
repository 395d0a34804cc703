namespace Cyleno.Reporter.SortAndFind.TypeInfos.Enums;

public enum NullsOrdering
{
    /// <summary>
    /// NullsFirst is the first member and therefore the default value.
    /// </summary>
    NullsFirst,
    NullsLast
}
