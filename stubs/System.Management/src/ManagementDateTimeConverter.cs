// Stand-in for Windows WMI (System.Management) used on Linux, backed by a repository file: DMTF date and interval text.
using System;
using System.Globalization;

namespace System.Management;

public static class ManagementDateTimeConverter
{
    /// <summary>
    /// "yyyymmddHHMMSS.mmmmmmsUUU": the time at UUU minutes from UTC, given back as this machine's local time. A field
    /// of asterisks keeps its lowest value; an asterisk offset leaves the time as written.
    /// </summary>
    public static DateTime ToDateTime(string dmtfDate)
    {
        if (dmtfDate == null || dmtfDate.Length != 25)
            throw new ArgumentOutOfRangeException(nameof(dmtfDate));
        int year, month, day, hour, minute, second, microseconds, offset = 0;
        try
        {
            year = Field(dmtfDate, 0, 4, DateTime.MinValue.Year);
            month = Field(dmtfDate, 4, 2, 1);
            day = Field(dmtfDate, 6, 2, 1);
            hour = Field(dmtfDate, 8, 2, 0);
            minute = Field(dmtfDate, 10, 2, 0);
            second = Field(dmtfDate, 12, 2, 0);
            microseconds = Field(dmtfDate, 15, 6, 0);
            if (dmtfDate.Substring(22, 3) != "***")
                offset = int.Parse(dmtfDate.Substring(21, 4), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
        }
        catch (FormatException)
        {
            throw new ArgumentOutOfRangeException(nameof(dmtfDate));
        }
        if (microseconds < 0)
            throw new ArgumentOutOfRangeException(nameof(dmtfDate));
        var result = new DateTime(year, month, day, hour, minute, second).AddTicks(microseconds * 10L);
        if (dmtfDate.Substring(22, 3) == "***")
            return result;
        var localOffset = (long)TimeZoneInfo.Local.GetUtcOffset(result).TotalMinutes;
        return result.AddMinutes(localOffset - offset);
    }

    /// <summary>"ddddddddHHMMSS.mmmmmm:000": days, hours, minutes, seconds and microseconds.</summary>
    public static TimeSpan ToTimeSpan(string dmtfTimespan)
    {
        if (dmtfTimespan == null || dmtfTimespan.Length != 25 || dmtfTimespan.Substring(21, 4) != ":000")
            throw new ArgumentOutOfRangeException(nameof(dmtfTimespan));
        try
        {
            var span = new TimeSpan(Field(dmtfTimespan, 0, 8, -1), Field(dmtfTimespan, 8, 2, -1),
                Field(dmtfTimespan, 10, 2, -1), Field(dmtfTimespan, 12, 2, -1));
            var microseconds = Field(dmtfTimespan, 15, 6, -1);
            if (span < TimeSpan.Zero || microseconds < 0)
                throw new ArgumentOutOfRangeException(nameof(dmtfTimespan));
            return span + TimeSpan.FromTicks(microseconds * 10L);
        }
        catch (FormatException)
        {
            throw new ArgumentOutOfRangeException(nameof(dmtfTimespan));
        }
    }

    private static int Field(string text, int start, int length, int wildcard)
    {
        var part = text.Substring(start, length);
        return part == new string('*', length) ? wildcard : int.Parse(part, NumberStyles.None, CultureInfo.InvariantCulture);
    }
}
