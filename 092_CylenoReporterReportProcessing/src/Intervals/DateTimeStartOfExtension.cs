/*
 * Moves a date back to the first midnight of its week, month, quarter or year.
 */
using System;

namespace Cyleno.Reporter.ReportProcessing.Intervals;

public static class DateTimeStartOfExtension
{
    public static DateTime StartOfWeek(this DateTime date, DayOfWeek startOfWeek)
    {
        // E.g. a Sunday (0) with a Monday (1) start gives (7 + (0 - 1)) % 7 = 6 days back; adding
        // 7 keeps the remainder non-negative.
        int diff = (7 + (date.DayOfWeek - startOfWeek)) % 7;
        return date.AddDays(-1 * diff).Date;
    }

    public static DateTime StartOfMonth(this DateTime date)
    {
        return new DateTime(date.Year, date.Month, 1);
    }

    public static DateTime StartOfQuarter(this DateTime date)
    {
        // E.g. month 5: (5 + 2) / 3 = 2, then (2 - 1) * 3 + 1 = month 4.
        return new DateTime(date.Year, ((date.Month + 2) / 3 - 1) * 3 + 1, 1);
    }

    public static DateTime StartOfYear(this DateTime date)
    {
        return new DateTime(date.Year, 1, 1);
    }
}
