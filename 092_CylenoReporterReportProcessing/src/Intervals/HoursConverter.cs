/*
 * Formats a pair of hour strings as "start connector end" using the culture's short time pattern.
 * Each part is read as an invariant "hh:mm" value or, failing that, as a whole number of hours;
 * null, empty or any other text throws ArgumentException.
 */
using System;
using System.Globalization;

namespace Cyleno.Reporter.ReportProcessing.Intervals;

public static class HoursConverter
{
    public static string MakeHoursDisplayValue(string fromValue, string toValue, string connector, DateTimeFormatInfo dateTimeFormat)
    {
        var startTime = TimeOnly.FromTimeSpan(ParseHoursIntervalPart(fromValue));
        var endTime = TimeOnly.FromTimeSpan(ParseHoursIntervalPart(toValue));

        return $"{startTime.ToString(dateTimeFormat.ShortTimePattern)} {connector} {endTime.ToString(dateTimeFormat.ShortTimePattern)}";
    }

    private static TimeSpan ParseHoursIntervalPart(string input)
    {
        ArgumentException.ThrowIfNullOrEmpty(input, nameof(input));

        if (TimeSpan.TryParseExact(
                input,
                @"hh\:mm",
                CultureInfo.InvariantCulture,
                TimeSpanStyles.None,
                out TimeSpan res)
           )
        {
            return res;
        }

        // E.g. "8" gives 08:00. This path accepts any integer, but TimeOnly.FromTimeSpan in the
        // caller throws for negative values or for 24 and above.
        if (int.TryParse(input, out int hours))
        {
            return TimeSpan.FromHours(hours);
        }

        throw new ArgumentException("Unexpected time format: \"" + input + "\"");
    }
}
