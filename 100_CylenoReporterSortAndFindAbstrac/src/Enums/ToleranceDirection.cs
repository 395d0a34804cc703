namespace Cyleno.Reporter.SortAndFind.Abstractions.Enums
{
    /// <summary>
    /// Side of the value that a tolerance widens. Midpoint, the default of a predicate, widens
    /// both sides, the value sitting in the middle of the band.
    /// </summary>
    public enum ToleranceDirection
    {
        None = 0,
        Up = 1,
        Down = 2,
        Both = 3,
        Midpoint = Both
    }
}
