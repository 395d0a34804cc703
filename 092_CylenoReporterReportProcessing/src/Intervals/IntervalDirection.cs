namespace Cyleno.Reporter.ReportProcessing.Intervals;

/// <summary>
/// None is zero, the value of an unassigned direction.
/// </summary>
public enum IntervalDirection
{
    None,

    /// <summary>
    /// Last days/months...
    /// </summary>
    Last,

    /// <summary>
    /// Past days/months...
    /// </summary>
    Past,

    /// <summary>
    /// Current day/month...
    /// </summary>
    Current,
}
