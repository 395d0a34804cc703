/*
 * Turns compact interval codes such as "p2months" or "l7days", plus a fallback count, into a date
 * range relative to a creation date and into display text. ParseIntervalPeriod splits a code into
 * a direction prefix, an optional leading count and a unit name. The direction then picks one of
 * two range builders: Last and unprefixed codes get a rolling window from
 * ConvertIntervalToDateRange, while Past and Current get calendar-aligned ranges from
 * ConvertPeriodToDateRange. MakeIntervalDisplayValue and GetDateRange share this dispatch, and all
 * members are static, with only read-only tables as shared data.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Collections.Immutable;

namespace Cyleno.Reporter.ReportProcessing.Intervals;

public class IntervalPeriodConverter
{
    /// <summary>
    /// Unit names for a count of exactly 1, taken from the enum member names. As immutable
    /// dictionaries, mutating calls through the IDictionary interface throw NotSupportedException.
    /// </summary>
    private static readonly IDictionary<IntervalType, string> SingularDisplayNames =
        new Dictionary<IntervalType, string>
        {
            {IntervalType.Minute, nameof(IntervalType.Minute)},
            {IntervalType.Hour, nameof(IntervalType.Hour)},
            {IntervalType.Day, nameof(IntervalType.Day)},
            {IntervalType.Week, nameof(IntervalType.Week)},
            {IntervalType.Month, nameof(IntervalType.Month)},
            {IntervalType.Quarter, nameof(IntervalType.Quarter)},
            {IntervalType.Year, nameof(IntervalType.Year)}
        }.ToImmutableDictionary();

    /// <summary>
    /// Unit names for any count other than 1, including 0 and negative counts.
    /// </summary>
    private static readonly IDictionary<IntervalType, string> PluralDisplayNames =
        new Dictionary<IntervalType, string>
        {
            {IntervalType.Minute, "Minutes"},
            {IntervalType.Hour, "Hours"},
            {IntervalType.Day, "Days"},
            {IntervalType.Week, "Weeks"},
            {IntervalType.Month, "Months"},
            {IntervalType.Quarter, "Quarters"},
            {IntervalType.Year, "Years"}
        }.ToImmutableDictionary();

    /// <summary>
    /// Direction prefixes are compared after char.ToLower, so 'C', 'P' and 'L' work too. No unit
    /// name in the tables above starts with these letters, so an unprefixed code such as "days" is
    /// never misread as a direction.
    /// </summary>
    public const char CurrentIntervalPrefix = 'c';
    public const char PastIntervalPrefix = 'p';
    public const char LastIntervalPrefix = 'l';

    /// <summary>
    /// These words go before the count or unit in the display text; direction None gets no word.
    /// </summary>
    public const string PastIntervalDisplayPrefix = "Past";
    public const string LastIntervalDisplayPrefix = "Last";
    public const string CurrentIntervalDisplayPrefix = "Current";

    /// <summary>
    ///     Creates a human-readable string based on
    ///     <see cref="intervalValue" /> and <see cref="intervalPeriodValue" />.
    /// </summary>
    /// <param name="intervalValue">Interval in a current interval's period.</param>
    /// <param name="intervalPeriodValue">
    ///     Interval period in a format:
    ///     <see cref="CurrentIntervalPrefix" />|<see cref="PastIntervalPrefix" />|
    ///     <see cref="LastIntervalPrefix" />IntervalValue.
    /// </param>
    /// <param name="connector">Connector text between parts of the output string.</param>
    /// <param name="createDate">A creation date.</param>
    /// <param name="dateTimeFormatInfo">
    ///     A format info for DateTime
    ///     elements of the output string.
    /// </param>
    /// <param name="hideDateRange">
    ///     Determines whether the date range is hidden.
    /// </param>
    /// <returns>
    ///     A human-readable string presenting the interval and
    ///     the date-time range.
    /// </returns>
    public static string MakeIntervalDisplayValue(
        int intervalValue,
        string intervalPeriodValue,
        string connector,
        DateTime createDate,
        DateTimeFormatInfo dateTimeFormatInfo,
        bool hideDateRange = false)
    {
        // The range is computed even when hideDateRange is true, so a unit that the chosen builder
        // can't handle (Minute or Hour with Past or Current) throws here whatever the display
        // options.
        var intervalPeriod = ParseIntervalPeriod(intervalValue, intervalPeriodValue);
        var dateTimeRange = intervalPeriod.IntervalDirection switch
        {
            IntervalDirection.None => ConvertIntervalToDateRange(createDate, intervalPeriod),
            IntervalDirection.Last => ConvertIntervalToDateRange(createDate, intervalPeriod),
            IntervalDirection.Past => ConvertPeriodToDateRange(createDate, intervalPeriod),
            IntervalDirection.Current => ConvertPeriodToDateRange(createDate, intervalPeriod),
            _ => throw new ArgumentOutOfRangeException(nameof(intervalPeriod.IntervalDirection),
                intervalPeriod.IntervalDirection, @"Unknown interval direction")
        };

        // When the range is hidden, the empty string is still joined, so the result ends with a
        // trailing connector, e.g. "Last 3 days " with a space connector.
        string datetimeDisplayValue = hideDateRange ? string.Empty
            : MakeDateRangeDisplayValue(dateTimeRange, intervalPeriod, dateTimeFormatInfo);

        // A count of 1 picks the singular table and any other count the plural one; a unit found
        // in neither table raises InvalidOperationException.
        if (!(intervalPeriod.Interval == 1
                ? SingularDisplayNames.TryGetValue(intervalPeriod.IntervalType, out string intervalPeriodDisplayName)
                : PluralDisplayNames.TryGetValue(intervalPeriod.IntervalType, out intervalPeriodDisplayName)))
        {
            throw new InvalidOperationException(@"Unknown interval type.");
        }

        // With connector " ": "l3days" gives "Last 3 days (...)", "p1month" gives "Past month
        // (...)", "p2months" gives "Past 2 months (...)", and "cweek" with intervalValue 1 gives
        // "Current week (...)". Current never shows the count, and Past shows it only above 1; the
        // unit word is lower-cased using the current culture.
        return intervalPeriod.IntervalDirection switch
        {
            IntervalDirection.None =>
                string.Join(connector,
                    intervalPeriod.Interval,
                    intervalPeriodDisplayName.ToLower(),
                    datetimeDisplayValue),
            IntervalDirection.Last =>
                string.Join(connector,
                    LastIntervalDisplayPrefix,
                    intervalPeriod.Interval,
                    intervalPeriodDisplayName.ToLower(),
                    datetimeDisplayValue),
            IntervalDirection.Past =>
                intervalPeriod.Interval > 1
                    ? string.Join(connector,
                        PastIntervalDisplayPrefix,
                        intervalPeriod.Interval,
                        intervalPeriodDisplayName.ToLower(),
                        datetimeDisplayValue)
                    : string.Join(connector,
                        PastIntervalDisplayPrefix,
                        intervalPeriodDisplayName.ToLower(),
                        datetimeDisplayValue),
            IntervalDirection.Current =>
                string.Join(connector,
                    CurrentIntervalDisplayPrefix,
                    intervalPeriodDisplayName.ToLower(),
                    datetimeDisplayValue),
            _ => throw new ArgumentOutOfRangeException(nameof(intervalPeriod.IntervalDirection),
                intervalPeriod.IntervalDirection, @"Unknown interval direction value.")
        };

        // The unit decides how much of the range is printed. Minutes and hours show date and time,
        // with hours first cut to the whole hour; a single day shows only its start date; several
        // days show date and time; longer units show dates only.
        string MakeDateRangeDisplayValue(DateRange dateRange, IntervalPeriod intervalPeriod, DateTimeFormatInfo format)
        {
            switch (intervalPeriod.IntervalType)
            {
                case IntervalType.Minute:
                    return MakeShortDateTimeRange(dateRange, format.ShortDatePattern, format.ShortTimePattern);

                // Hour ranges are truncated here because RoundDate keeps the creation time's
                // minutes, e.g. an end of 11:30 is printed as 11:00.
                case IntervalType.Hour:
                    return MakeShortDateTimeRange(
                        new DateRange(
                            RoundToHours(dateRange.StartDate),
                            RoundToHours(dateRange.EndDate)),
                        format.ShortDatePattern, format.ShortTimePattern);

                case IntervalType.Day:
                    // With a count of 1, every builder gives a range inside one calendar day
                    // (midnight to 23:59:59), so only its start date is printed.
                    if (intervalPeriod.Interval == 1)
                    {
                        return $"({DateOnly.FromDateTime(dateRange.StartDate).ToString(format.ShortDatePattern, format)})";
                    }

                    return MakeShortDateTimeRange(dateRange, format.ShortDatePattern, format.ShortTimePattern);

                default:
                    return MakeShortDateRange(dateRange, format.ShortDatePattern);
            }
        }

        // Drops minutes, seconds and smaller parts; the result has DateTimeKind.Unspecified.
        DateTime RoundToHours(DateTime dateTime)
        {
            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, 0, 0);
        }

        // The culture comes from the enclosing method's dateTimeFormatInfo, the same object
        // MakeDateRangeDisplayValue receives as format.
        string MakeShortDateRange(DateRange dateRange, string shortDateFormat)
        {
            return $"({dateRange.StartDate.ToString(shortDateFormat, dateTimeFormatInfo)} - {dateRange.EndDate.ToString(shortDateFormat, dateTimeFormatInfo)})";
        }

        // Prints both ends as "date time" in the culture's short patterns, wrapped in parentheses.
        string MakeShortDateTimeRange(DateRange dateRange, string shortDateFormat, string shortTimeFormat)
        {
            return $"({dateRange.StartDate.ToString(shortDateFormat, dateTimeFormatInfo)} {dateRange.StartDate.ToString(shortTimeFormat, dateTimeFormatInfo)} - {dateRange.EndDate.ToString(shortDateFormat, dateTimeFormatInfo)} {dateRange.EndDate.ToString(shortTimeFormat, dateTimeFormatInfo)})";
        }
    }

    /// <summary>
    ///     Converts interval to a date-time range based on <see cref="createDate" />.
    /// </summary>
    /// <param name="createDate">
    ///     The date of the report creation
    ///     (Report Definition's `CreatedOn` value).
    /// </param>
    /// <param name="intervalValue">Interval value in a current interval's period.</param>
    /// <param name="intervalPeriodValue">
    ///     Interval period value in a format: [c|p|l{INTERVAL_VALUE}].
    /// </param>
    /// <returns>
    ///     A date-time range based on
    ///     <see cref="intervalValue" /> and <see cref="intervalPeriodValue" />
    ///     from <see cref="createDate" /> toward past.
    /// </returns>
    public static DateRange GetDateRange(DateTime createDate, int intervalValue, string intervalPeriodValue)
    {
        // Uses the same direction dispatch as MakeIntervalDisplayValue, without any formatting.
        var intervalPeriod = ParseIntervalPeriod(intervalValue, intervalPeriodValue);
        switch (intervalPeriod.IntervalDirection)
        {
            case IntervalDirection.None:
            case IntervalDirection.Last:
                return ConvertIntervalToDateRange(createDate, intervalPeriod);

            case IntervalDirection.Past:
            case IntervalDirection.Current:
                return ConvertPeriodToDateRange(createDate, intervalPeriod);

            default:
                throw new ArgumentOutOfRangeException(nameof(intervalPeriod.IntervalDirection),
                    intervalPeriod.IntervalDirection,
                    @"Unknown interval direction");
        }
    }

    /// <summary>
    /// Builds a rolling window counted back from RoundDate's result. Minute and Hour windows end at
    /// that time itself. For Day and longer units it is the next midnight: the start is that
    /// midnight minus the count, and the end moves back one second to 23:59:59 on the creation day.
    /// E.g. created at 14:00 on the 15th, "l3days" gives midnight of the 13th through 23:59:59 on
    /// the 15th, and "l1month" starts at midnight of the 16th one month earlier.
    /// </summary>
    private static DateRange ConvertIntervalToDateRange(DateTime createDate, IntervalPeriod intervalPeriod)
    {
        DateTime startDate;
        var roundCreateDate = RoundDate(createDate, intervalPeriod.IntervalType);

        switch (intervalPeriod.IntervalType)
        {
            case IntervalType.Minute:
                startDate = roundCreateDate.AddMinutes(-intervalPeriod.Interval);
                break;
            case IntervalType.Hour:
                startDate = roundCreateDate.AddHours(-intervalPeriod.Interval);
                break;
            case IntervalType.Day:
                startDate = roundCreateDate.AddDays(-intervalPeriod.Interval);
                roundCreateDate = roundCreateDate.AddSeconds(-1); //anyday ex. 01.01.2022 00:00:00 -> 31.12.2021 23:59:59 
                break;
            case IntervalType.Week:
                startDate = roundCreateDate.AddWeeks(-intervalPeriod.Interval);
                roundCreateDate = roundCreateDate.AddSeconds(-1);
                break;
            case IntervalType.Month:
                startDate = roundCreateDate.AddMonths(-intervalPeriod.Interval);
                roundCreateDate = roundCreateDate.AddSeconds(-1); //anyday ex. 01.01.2022 00:00:00 -> 31.12.2021 23:59:59
                break;
            case IntervalType.Quarter:
                startDate = roundCreateDate.AddQuarters(-intervalPeriod.Interval);
                roundCreateDate = roundCreateDate.AddSeconds(-1); //anyday ex. 01.01.2022 00:00:00 -> 31.12.2021 23:59:59
                break;
            case IntervalType.Year:
                startDate = roundCreateDate.AddYears(-intervalPeriod.Interval);
                roundCreateDate = roundCreateDate.AddSeconds(-1);
                break;
            // IntervalType.None, which comes from an unrecognised unit name, lands here.
            default:
                throw new ArgumentOutOfRangeException(nameof(intervalPeriod.IntervalType),
                    intervalPeriod.IntervalType,
                    @"Unknown interval type");
        }

        return new DateRange(startDate, roundCreateDate);
    }

    /// <summary>
    /// Gives the end point for rolling windows. Minute and Hour keep the full creation time but
    /// step one unit forward once the next smaller field passes 4: for minutes 10:30:45 becomes
    /// 10:31:45 while 10:30:03 stays 10:30:03, and for hours 10:30 becomes 11:30. Every other unit
    /// returns the midnight that starts the following day.
    /// </summary>
    private static DateTime RoundDate(DateTime dateTime, IntervalType intervalType)
    {
        DateTime result;
        var dateOnly = dateTime.Date;

        switch (intervalType)
        {
            case IntervalType.Minute:
                if (dateTime.Second > 4)
                {
                    result = dateOnly.AddMinutes((dateTime - dateOnly).TotalMinutes + 1);
                }
                else
                {
                    result = dateOnly.AddMinutes((dateTime - dateOnly).TotalMinutes);
                }

                break;
            case IntervalType.Hour:
                if (dateTime.Minute > 4)
                {
                    result = dateOnly.AddHours((dateTime - dateOnly).TotalHours + 1);
                }
                else
                {
                    result = dateOnly.AddHours((dateTime - dateOnly).TotalHours);
                }

                break;
            default:
                result = dateOnly.AddDays(1);
                break;
        }

        return result;
    }

    /// <summary>
    /// Builds calendar-aligned ranges. The start of the unit holding the creation date (the day
    /// itself, its Monday, or the first day of its month, quarter or year) moves back countBack - 1
    /// units, and the range then spans Interval whole units, ending one second before the next
    /// boundary. Minute and Hour are not handled and throw.
    /// </summary>
    private static DateRange ConvertPeriodToDateRange(DateTime createDate, IntervalPeriod intervalPeriod)
    {
        DateTime startDate, endDate;
        var createDateOnly = createDate.Date;
        var directionPeriod = GetDirectionPeriod(intervalPeriod.IntervalDirection);
        // Current gives countBack = Interval, so the range ends with the unit holding the creation
        // date; Past adds one, so it ends just before that unit. E.g. on any day in March,
        // "c1month" spans all of March, "p2months" runs from January 1 to the last second of
        // February, and "p3days" covers the three days before the creation day.
        var countBack = intervalPeriod.Interval + directionPeriod;
        var countPeriod = intervalPeriod.Interval;

        switch (intervalPeriod.IntervalType)
        {
            case IntervalType.Day:
                startDate = createDateOnly.AddDays(1 - countBack);
                endDate = startDate.AddDays(countPeriod).AddSeconds(-1);
                break;
            case IntervalType.Week:
                // Weeks start on Monday, so "p1week" on any weekday gives the previous Monday
                // 00:00 through Sunday 23:59:59.
                startDate = createDateOnly.StartOfWeek(DayOfWeek.Monday).AddWeeks(1 - countBack);
                endDate = startDate.AddWeeks(countPeriod).AddSeconds(-1);
                break;
            case IntervalType.Month:
                startDate = createDateOnly.StartOfMonth().AddMonths(1 - countBack);
                endDate = startDate.AddMonths(countPeriod).AddSeconds(-1);
                break;
            case IntervalType.Quarter:
                // E.g. created in May, StartOfQuarter gives April 1, and "p1quarter" moves back to
                // January 1, ending at the last second of March.
                startDate = createDateOnly.StartOfQuarter().AddQuarters(1 - countBack);
                endDate = startDate.AddQuarters(countPeriod).AddSeconds(-1);
                break;
            case IntervalType.Year:
                startDate = createDateOnly.StartOfYear().AddYears(1 - countBack);
                endDate = startDate.AddYears(countPeriod).AddSeconds(-1);
                break;
            default:
                throw new ArgumentOutOfRangeException(nameof(intervalPeriod.IntervalType),
                    intervalPeriod.IntervalType,
                    @"Unexpected interval type");
        }

        return new DateRange(startDate, endDate);
    }

    /// <summary>
    /// Gives the extra units to step back: Past skips the unit holding the creation date and
    /// Current keeps it. The other directions never reach this method and map to 0.
    /// </summary>
    private static int GetDirectionPeriod(IntervalDirection intervalDirection)
    {
        return intervalDirection switch
        {
            IntervalDirection.Past => 1,
            IntervalDirection.Current => 0,
            _ => 0
        };
    }

    /// <summary>
    /// Splits a code into direction, count and unit. A leading c, p or l in any case sets the
    /// direction and is removed; otherwise the whole code is read with direction None. If the
    /// remainder starts with a digit, the leading digits give the count and intervalValue is
    /// ignored; otherwise intervalValue is the count. E.g. "P12Months" gives Past, 12, Month;
    /// "lweek" with intervalValue 4 gives Last, 4, Week; "7days" gives None, 7, Day.
    /// </summary>
    private static IntervalPeriod ParseIntervalPeriod(int intervalValue, string intervalPeriodValue)
    {
        // A null code throws ArgumentNullException, and an empty or whitespace-only code throws
        // ArgumentException, before span[0] is read.
        ArgumentException.ThrowIfNullOrWhiteSpace(intervalPeriodValue, nameof(intervalPeriodValue));

        var span = intervalPeriodValue.AsSpan();
        return char.ToLower(span[0]) switch
        {
            CurrentIntervalPrefix =>
                MakeIntervalPeriod(span[1..], intervalValue, IntervalDirection.Current),
            PastIntervalPrefix =>
                MakeIntervalPeriod(span[1..], intervalValue, IntervalDirection.Past),
            LastIntervalPrefix =>
                MakeIntervalPeriod(span[1..], intervalValue, IntervalDirection.Last),
            _ =>
                MakeIntervalPeriod(span, intervalValue, IntervalDirection.None)
        };

        // The source must hold at least one character; a bare prefix such as "p" leaves it empty,
        // and indexing it throws IndexOutOfRangeException.
        IntervalPeriod MakeIntervalPeriod(ReadOnlySpan<char> source, int g, IntervalDirection direction)
        {
            return !char.IsNumber(source[0])
                ? new IntervalPeriod(g, ParseIntervalTypeValue(source), direction)
                : new IntervalPeriod(LocalFeedNumberStr(source, out int index), ParseIntervalTypeValue(source[index..]), direction);
        }

        // Every trailing lower-case 's' is trimmed, so "days" and "Days" become "day" and "Day"
        // before a case-insensitive enum match, but "DAYS" keeps its 'S' and fails. An unknown
        // name yields IntervalType.None, which the range builders reject.
        IntervalType ParseIntervalTypeValue(ReadOnlySpan<char> source)
        {
            return Enum.TryParse(source.TrimEnd('s'), true, out IntervalType val) ? val : IntervalType.None;
        }
    }

    /// <summary>
    /// Reads the run of leading numeric characters as a decimal number and reports in index how
    /// many were consumed, so the caller can slice off the unit. The result is at least 1: "0days"
    /// gives 1 with index 1, and a source with no leading digit gives 1 with index 0.
    /// </summary>
    internal static int LocalFeedNumberStr(ReadOnlySpan<char> source, out int index)
    {
        int number;
        index = 0;
        number = 0;

        foreach (var c in source)
        {
            if (!char.IsNumber(c))
            {
                break;
            }

            index++;
            number *= 10;
            number += (int)char.GetNumericValue(c);
        }

        return Math.Max(number, 1);
    }
}
