namespace Cyleno.Reporter.SortAndFind.Abstractions.Enums
{
    /// <summary>
    /// Aggregation function over grouped rows; each name is the Enumerable method it calls.
    /// </summary>
    public enum Aggregation
    {
        Count,
        LongCount,
        Sum,
        Average,
        Min,
        Max
    }
}
