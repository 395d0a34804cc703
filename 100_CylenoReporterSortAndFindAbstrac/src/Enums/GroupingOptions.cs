namespace Cyleno.Reporter.SortAndFind.Abstractions.Enums
{
    /// <summary>
    /// How a grouped date/time value is cut before grouping; Default groups by the value as it is.
    /// </summary>
    public enum GroupingOptions
    {
        Default,
        Year,
        Month,
        Day,
        Date,
        Hour,
        Minute,
        Second,
        TimeOfDay
    }
}
