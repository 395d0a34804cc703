/*
 * Adds weeks as multiples of seven days and quarters as multiples of three months; negative counts
 * move backward.
 */
using System;

namespace Cyleno.Reporter.ReportProcessing.Intervals;

public static class DateTimeAddExtension
{
    public static DateTime AddWeeks(this DateTime date, int weeks)
    {
        return date.AddDays(weeks * 7);
    }

    public static DateTime AddQuarters(this DateTime date, int quarters)
    {
        return date.AddMonths(quarters * 3);
    }
}
