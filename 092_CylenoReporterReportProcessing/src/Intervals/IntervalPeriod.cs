/*
 * The parsed form of an interval code: a count, a unit, and a direction that tells how the count
 * is anchored to a reference date.
 */
namespace Cyleno.Reporter.ReportProcessing.Intervals;

public readonly struct IntervalPeriod
{
    public IntervalPeriod(int interval, IntervalType intervalType, IntervalDirection intervalDirection)
    {
        Interval = interval;
        IntervalType = intervalType;
        IntervalDirection = intervalDirection;
    }

    public int Interval { get; }
    public IntervalType IntervalType { get;  }
    public IntervalDirection IntervalDirection { get; }
}
