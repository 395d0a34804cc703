namespace Cyleno.Reporter.SortAndFind.Abstractions.Enums
{
    /// <summary>
    /// Sort order for a sort-and-find query. None is zero, so an unset direction skips the key.
    /// Asc and Desc are other names for the same values.
    /// </summary>
    public enum Direction
    {
        None = 0,
        Ascending = 1,
        Asc = Ascending,
        Descending = 2,
        Desc = Descending
    }
}
