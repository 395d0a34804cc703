/*
 * An immutable pair of start and end times; the constructor does not check their order.
 */
using System;

namespace Cyleno.Reporter.ReportProcessing.Intervals;

public readonly struct DateRange
{
    public DateRange(DateTime startDate, DateTime endDate)
    {
        StartDate = startDate;
        EndDate = endDate;
    }

    public DateTime StartDate { get; }
    public DateTime EndDate { get; }
}
