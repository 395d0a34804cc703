namespace Cyleno.Reporter.ReportProcessing.Intervals;

/// <summary>
/// Unit of an interval period. None is zero; names are parsed from the singular form
/// ("Days" -> Day) by IntervalPeriodConverter.
/// </summary>
public enum IntervalType
{
    None,
    Minute,
    Hour,
    Day,
    Week,
    Month,
    Quarter,
    Year
}
